// Stand-in for the Hydra package.
using System.Net.Http.Json;

namespace Hydra.Http.Extents;

public static class HttpResponseMessageExtent
{
    public static Task<T?> ReadJsonContent<T>(this HttpResponseMessage response)
        => response.EnsureSuccessStatusCode().Content.ReadFromJsonAsync<T>();
}
