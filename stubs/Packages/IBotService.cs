// Stand-in for the BotWorker package.
namespace BotWorker.Abstractions.IServices;

public interface IBotService
{
    string DisplayName { get; }

    Task Execute(CancellationToken stoppingToken);
}
