// Stand-in for the maker's JSON serializer, handing on to Newtonsoft.Json.
using Newtonsoft.Json;

namespace Aldavo.Labs.Services.Serializer.JsonSerializer;

public interface IJsonSerializer
{
    T? Deserialize<T>(string json);
}

public class JsonSerializer : IJsonSerializer
{
    public T? Deserialize<T>(string json) => JsonConvert.DeserializeObject<T>(json);
}
