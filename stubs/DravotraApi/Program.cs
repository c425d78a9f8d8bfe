// Stand-in for the Dravotra API: serves the rows of the --Data file changed since the ticks asked for.
using System.Text.Json.Nodes;

DravotraApi.Build(args).Run();

public static class DravotraApi
{
    public static WebApplication Build(string[] args)
    {
        var app = WebApplication.CreateBuilder(args).Build();
        app.MapGet("api/SynchronisationDravotra/GetTdbServiceAgenceInfos/{ticks?}", (HttpRequest request, long? ticks) =>
        {
            if (request.Headers["ApiUser"] != app.Configuration["Token"])
                return Results.Unauthorized();
            var rows = JsonNode.Parse(File.ReadAllText(app.Configuration["Data"]!))!.AsArray();
            return Results.Json(rows.Where(row => row!["Modified"]!.GetValue<DateTime>().Ticks > (ticks ?? 0)));
        });
        return app;
    }
}
