// Stand-in for the Nabu.Data package.
using System.Text.Json;

namespace Nabu.Data;

public interface IDao
{
    List<object> Table<T>();

    Task TransactionBegin(CancellationToken cancellationToken);

    Task TransactionCommit(CancellationToken cancellationToken);

    Task TransactionRollback(CancellationToken cancellationToken);
}

public class MemoryDao(string? file = null) : IDao
{
    Dictionary<string, List<object>> _tables = new();
    Dictionary<string, List<object>>? _copy;

    public List<object> Table<T>()
    {
        _tables.TryAdd(typeof(T).Name, new());
        return _tables[typeof(T).Name];
    }

    public Task TransactionBegin(CancellationToken cancellationToken)
    {
        _copy = _tables.ToDictionary(table => table.Key, table => table.Value.ToList());
        return Task.CompletedTask;
    }

    public async Task TransactionCommit(CancellationToken cancellationToken)
    {
        _copy = null;
        if (file != null)
            await File.WriteAllTextAsync(file, JsonSerializer.Serialize(_tables, new JsonSerializerOptions { WriteIndented = true }), cancellationToken);
    }

    public Task TransactionRollback(CancellationToken cancellationToken)
    {
        _tables = _copy!;
        _copy = null;
        return Task.CompletedTask;
    }
}
