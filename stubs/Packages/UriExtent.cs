// Stand-in for the Hydra package.
namespace Hydra.Uri.Extents;

public static class UriExtent
{
    public static System.Uri Combine(this System.Uri uri, bool escape, params string[] segments)
    {
        var path = string.Join("/", segments.Select(segment => escape ? System.Uri.EscapeDataString(segment) : segment));
        return new System.Uri(uri, uri.AbsolutePath.TrimEnd('/') + "/" + path);
    }
}
