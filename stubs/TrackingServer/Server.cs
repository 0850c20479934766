// Stand-in for the GPS tracking server: basic authentication, then devices and positions filtered
// from tracking-data.json as the request asks.
using System.Text;
using System.Text.Json.Nodes;

namespace TrackingServer;

public static class Server
{
    public static void Main(string[] args) => Build(args).Run();

    public static WebApplication Build(string[] args)
    {
        var app = WebApplication.Create(args);
        var data = JsonNode.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "tracking-data.json")))!;
        var credentials = Convert.ToBase64String(Encoding.UTF8.GetBytes($"{data["username"]}:{data["password"]}"));

        app.Use(async (context, next) =>
        {
            if (context.Request.Headers.Authorization == $"Basic {credentials}")
                await next();
            else
                context.Response.StatusCode = StatusCodes.Status401Unauthorized;
        });

        app.MapGet("/api/devices", (int? userId, int[] id, string[] uniqueId) => data["devices"]!.AsArray().Where(device =>
            (userId is null || Value<int>(device, "userId") == userId)
            && (id.Length == 0 || id.Contains(Value<int>(device, "id")))
            && (uniqueId.Length == 0 || uniqueId.Contains(Value<string>(device, "uniqueId")))));

        // With no filters this stub returns every stored position, while Traccar returns only each
        // device's last known position.
        app.MapGet("/api/positions", (int? id, int? deviceId, DateTimeOffset? from, DateTimeOffset? to) =>
            data["positions"]!.AsArray().Where(position =>
                (id is null || Value<int>(position, "id") == id)
                && (deviceId is null || Value<int>(position, "deviceId") == deviceId)
                && (from is null || Value<DateTimeOffset>(position, "fixTime") >= from)
                && (to is null || Value<DateTimeOffset>(position, "fixTime") <= to)));

        return app;
    }

    private static T Value<T>(JsonNode? item, string name) => item![name]!.GetValue<T>();
}
