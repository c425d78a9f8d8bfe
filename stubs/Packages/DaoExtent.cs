// Stand-in for the Nabu.Data package.
namespace Nabu.Data.Extents;

public static class DaoExtent
{
    public static Task DeleteAsync<T>(this IDao dao, Func<T, bool> predicate)
    {
        dao.Table<T>().RemoveAll(entity => predicate((T)entity));
        return Task.CompletedTask;
    }

    public static Task AddAsync<T>(this IDao dao, IEnumerable<T> entities)
    {
        dao.Table<T>().AddRange(entities.Cast<object>());
        return Task.CompletedTask;
    }
}
