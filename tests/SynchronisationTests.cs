using Dravotra.Synchronisation.Abstractions.Models.Entities;
using Dravotra.Synchronisation.Tools.Extents;
using Dravotra.Synchronisation.Tools.Services.Bots;
using Microsoft.Extensions.DependencyInjection;
using Nabu.Data;
using Xunit;

namespace Tests;

public class SynchronisationTests
{
    /// <summary>
    /// xUnit creates a new instance of the class for each test, so every test starts with an empty
    /// store. The same instance is registered as the bot's IDao, so rows seeded here are the ones
    /// the bot works on.
    /// </summary>
    MemoryDao _dao = new();

    async Task Sync(string token, DateTime lastSucces, params string[] rows)
    {
        var data = Path.GetTempFileName();
        File.WriteAllText(data, "[" + string.Join(",", rows) + "]");
        // Port 0 lets the server pick a free port, so api.Urls.First() holds the real address only
        // after StartAsync. The API always expects the token "secret", and await using stops it
        // when Sync ends, even when Execute throws.
        await using var api = DravotraApi.Build(["--urls", "http://127.0.0.1:0", "--Token", "secret", "--Data", data]);
        await api.StartAsync();
        var bot = new ServiceCollection().AddSingleton<IDao>(_dao)
            .RegisterSynchronisationDravotraServices(api.Urls.First(), token)
            .BuildServiceProvider().GetRequiredService<SynchronisationDravotraBotService>();
        // LastSucces is set just before Execute, since it is what the bot reads to decide which
        // rows to ask for.
        bot.Run.LastSucces = lastSucces;
        await bot.Execute(CancellationToken.None);
    }

    /// <summary>
    /// With $$, double braces interpolate and single braces stay literal JSON. IdService 2 and
    /// IdAgence 3 are fixed, so IdTdb 4 is expected to be stored as "423". Modified uses the
    /// round-trip "O" format so the API can parse it back.
    /// </summary>
    static string Row(int idTdb, string name, DateTime modified)
        => $$"""{"IdTdb":{{idTdb}},"IdService":2,"IdAgence":3,"NameTdb":"{{name}}","Modified":"{{modified:O}}"}""";

    void Store(string id, string name) => _dao.Table<TdbServiceAgenceEntity>().Add(new TdbServiceAgenceEntity { Id = id, NameTdb = name });

    /// <summary>
    /// Sorting makes the comparison independent of the order in which rows sit in the table.
    /// </summary>
    string Stored()
        => string.Join(",", _dao.Table<TdbServiceAgenceEntity>().Cast<TdbServiceAgenceEntity>().Select(entity => $"{entity.Id}={entity.NameTdb}").Order());

    [Fact]
    public async Task FirstRunOfTheDayReplacesEveryRow()
    {
        // The API never serves row 999, so its absence afterwards shows that the first run
        // replaced the table instead of merging into it.
        Store("999", "old");
        await Sync("secret", DateTime.MinValue, Row(1, "a", DateTime.UtcNow), Row(4, "b", DateTime.UtcNow));
        Assert.Equal("123=a,423=b", Stored());
    }

    [Fact]
    public async Task LaterRunReplacesOrAddsOnlyTheChangedRows()
    {
        Store("123", "stored");
        Store("423", "stored");
        var now = DateTime.UtcNow;
        // Rows 1 and 7 are modified an hour after LastSucces and row 4 an hour before it. Only 1
        // and 7 should arrive: 123 is replaced, 723 is added, and 423 keeps "stored".
        await Sync("secret", now, Row(1, "changed", now.AddHours(1)), Row(4, "unchanged", now.AddHours(-1)), Row(7, "added", now.AddHours(1)));
        Assert.Equal("123=changed,423=stored,723=added", Stored());
    }

    [Fact]
    public async Task FailedReadOrWriteThrowsAndKeepsTheStoredRows()
    {
        Store("123", "stored");
        // With a wrong token the API answers 401, the read throws HttpRequestException, and the
        // stored row must survive.
        await Assert.ThrowsAsync<HttpRequestException>(() => Sync("wrong", DateTime.MinValue, Row(1, "a", DateTime.UtcNow)));
        Assert.Equal("123=stored", Stored());
        // An int in the entity table cannot be cast to TdbServiceAgenceEntity, so the test expects
        // a full run over this table to fail with InvalidCastException.
        _dao.Table<TdbServiceAgenceEntity>().Add(0);
        await Assert.ThrowsAsync<InvalidCastException>(() => Sync("secret", DateTime.MinValue));
    }
}
