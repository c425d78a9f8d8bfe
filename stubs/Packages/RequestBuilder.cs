// Stand-in for the Hydra package.
namespace Hydra.Http;

public class RequestBuilder
{
    HttpRequestMessage _request = new();

    public static RequestBuilder Create() => new();

    public RequestBuilder SetUrl(string url)
    {
        _request.RequestUri = new(url);
        return this;
    }

    public RequestBuilder SetHeaders(Dictionary<string, string> headers)
    {
        foreach (var header in headers)
            _request.Headers.Add(header.Key, header.Value);
        return this;
    }

    public HttpRequestMessage Build() => _request;
}
