// Stand-in for the BotWorker package.
using BotWorker.Abstractions.IServices;
using BotWorker.Models.Dto;

namespace BotWorker.Nabu;

public abstract class TimeSpanBotService : IBotService
{
    protected internal abstract TimeSpan InitilWaitingTime { get; }

    public abstract string DisplayName { get; }

    public BotRunDto Run { get; set; } = new();

    public abstract Task Execute(CancellationToken stoppingToken);

    protected Task<DateTime> GetLastSucces() => Task.FromResult(Run.LastSucces);
}
