// Stand-in for the BotWorker package.
namespace BotWorker.Models.Dto;

public class BotRunDto
{
    public DateTime LastSucces { get; set; }
}
