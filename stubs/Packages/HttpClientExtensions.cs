// Stand-in for the maker's HttpClient helper that sets basic authentication.
using System.Net.Http.Headers;
using System.Text;

namespace Aldavo.Labs.Abstractions;

public static class HttpClientExtensions
{
    public static void AddBasicAuthenticationHeader(this HttpClient client, string username, string password)
        => client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue(
            "Basic", Convert.ToBase64String(Encoding.UTF8.GetBytes($"{username}:{password}"))
        );
}
