// Stand-in for the maker's ApiClient: GET requests under the settings' BaseUrl, read as JSON.
using System.Globalization;
using Aldavo.Labs.Abstractions.ApiClient.Configuration;
using Aldavo.Labs.Services.Serializer.JsonSerializer;

namespace Aldavo.Labs.Abstractions.ApiClient;

public abstract class ApiClient<TSettings> where TSettings : ApiClientSettings
{
    private readonly HttpClient _httpClient;
    private readonly IJsonSerializer _jsonSerializer;

    protected ApiClient(TSettings settings, HttpClient httpClient, IJsonSerializer jsonSerializer)
    {
        httpClient.BaseAddress = new Uri(settings.BaseUrl.TrimEnd('/') + "/");
        _httpClient = httpClient;
        _jsonSerializer = jsonSerializer;
    }

    protected ApiRequest Get(string path) => new(_httpClient, _jsonSerializer, path);
}

public class ApiRequest(HttpClient httpClient, IJsonSerializer jsonSerializer, string path)
{
    private readonly List<string> _query = new();

    public ApiRequest AddQuery(string name, object? value)
    {
        if (value is null)
            return this;

        var text = value is DateTime time
            ? time.ToUniversalTime().ToString("o")
            : Convert.ToString(value, CultureInfo.InvariantCulture)!;

        _query.Add($"{Uri.EscapeDataString(name)}={Uri.EscapeDataString(text)}");

        return this;
    }

    public async Task<ApiResponse> SendAsync(CancellationToken cancellationToken = default)
    {
        var uri = _query.Count == 0 ? path : $"{path}?{string.Join('&', _query)}";
        return new ApiResponse(await httpClient.GetAsync(uri, cancellationToken), jsonSerializer);
    }
}

public class ApiResponse(HttpResponseMessage message, IJsonSerializer jsonSerializer)
{
    public void EnsureSuccessStatusCode() => message.EnsureSuccessStatusCode();

    public async Task<T?> ReadAsJsonAsync<T>() => jsonSerializer.Deserialize<T>(await message.Content.ReadAsStringAsync());
}
