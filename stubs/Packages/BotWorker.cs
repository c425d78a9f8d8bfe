// Stand-in for the BotWorker package.
using BotWorker.Models.Dto;
using BotWorker.Nabu;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace BotWorker;

public class BotWorker<T>(IServiceProvider provider, ILogger<BotWorker<T>> logger) : BackgroundService where T : TimeSpanBotService
{
    BotRunDto _run = new();

    protected override async Task ExecuteAsync(CancellationToken stoppingToken)
    {
        while (!stoppingToken.IsCancellationRequested)
        {
            using var scope = provider.CreateScope();
            var bot = scope.ServiceProvider.GetRequiredService<T>();
            await Task.Delay(bot.InitilWaitingTime, stoppingToken);
            bot.Run = _run;
            var start = DateTime.UtcNow;
            try
            {
                await bot.Execute(stoppingToken);
                _run.LastSucces = start;
            }
            catch (Exception exception)
            {
                logger.LogError(exception, "Run of {Bot} failed", bot.DisplayName);
            }
        }
    }
}
