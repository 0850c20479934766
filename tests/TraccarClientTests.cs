/*
 * Integration tests that start the stub tracking server once per test class on a free local port.
 * Each test then builds a TraccarClient from in-memory configuration through AddTraccarClient and
 * checks device listing, position queries, the last-position choice and settings validation
 * against tracking-data.json.
 */
using System.ComponentModel.DataAnnotations;
using Aldavo.GeoData.Abstractions.Contracts;
using Aldavo.Labs.Clients.Traccar.Models.Requests;
using Aldavo.Labs.Clients.Traccar.Parsers.CanBus;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using TrackingServer;

namespace Aldavo.Labs.Clients.Traccar.Tests;

public sealed class TrackingServerFixture : IAsyncLifetime
{
    /// <summary>
    /// Port 0 lets the system pick a free port; Urls reports the port actually bound only after
    /// StartAsync, so Url is read only once InitializeAsync has run.
    /// </summary>
    private readonly WebApplication _server = Server.Build(["--urls", "http://127.0.0.1:0"]);

    public string Url => _server.Urls.First();

    public Task InitializeAsync() => _server.StartAsync();

    public async Task DisposeAsync() => await _server.DisposeAsync();
}

public class TraccarClientTests(TrackingServerFixture server) : IClassFixture<TrackingServerFixture>
{
    private const string Van = "356307042441013";
    private const string DisabledCar = "356307042441039";

    private class Parser : CanBusParser;

    /// <summary>
    /// The defaults give working credentials. A test can pass a wrong password, or a section other
    /// than the TraccarClient one that AddTraccarClient reads, to break the settings.
    /// </summary>
    private TraccarClient Client(string password = "secret", string section = "TraccarClient")
        => new ServiceCollection()
            .AddSingleton<IConfiguration>(new ConfigurationBuilder()
                .AddInMemoryCollection(new Dictionary<string, string?>
                {
                    [$"{section}:BaseUrl"] = server.Url,
                    [$"{section}:Username"] = "admin",
                    [$"{section}:Password"] = password,
                })
                .Build())
            .AddTraccarClient()
            .BuildServiceProvider()
            .GetRequiredService<TraccarClient>();

    [Fact]
    public async Task Devices_are_listed_filtered_and_found_by_imei()
    {
        var client = Client();

        Assert.Equal([1, 2, 3], (await client.GetDevicesAsync()).Select(d => d.Id));
        Assert.Equal([1, 3], (await client.GetDevicesAsync(new TraccarDeviceRequest { Id = [1, 3] })).Select(d => d.Id));

        IGeoDevice device = (await client.GetDeviceAsync(Van))!;
        // The IGeoDevice view gives the IMEI as both Identifier and FollowCode.
        Assert.Equal((Van, Van, "TELTONIKA"), (device.Identifier, device.FollowCode, device.Source));
        // An unknown IMEI yields null rather than an exception.
        Assert.Null(await client.GetDeviceAsync("000"));
    }

    [Fact]
    public async Task Positions_are_read_in_a_time_range_and_by_id()
    {
        var client = Client();
        var from = new DateTime(2026, 12, 1, 8, 30, 0, DateTimeKind.Utc);

        // The window runs from 08:30 to 09:30 UTC, and the server's bounds are inclusive; within
        // it, the Van has positions 2 and 3.
        Assert.Equal([2, 3], (await client.GetPositionsAsync(Van, from, from.AddHours(1))).Select(p => p.Id));
        // An unknown IMEI gives an empty list, not an error.
        Assert.Empty(await client.GetPositionsAsync("000", from, from.AddHours(1)));
        Assert.Equal(4, Assert.Single(await client.GetPositionsAsync(new TraccarPositionRequest { Id = 4 })).Id);
    }

    [Fact]
    public async Task Last_position_is_the_latest_fix_of_an_enabled_device()
    {
        var client = Client();

        var last = await client.GetLastPositionAsync(Van);
        Assert.Equal(3, last!.Id);
        // Attribute values arrive as strings, so the digital input reads "true", not a boolean.
        Assert.Equal("true", last.Attributes[new Parser().DigitalInput1]);
        // The disabled car yields null.
        Assert.Null(await client.GetLastPositionAsync(DisabledCar));
    }

    [Fact]
    public async Task Registration_validates_settings_and_authenticates()
    {
        // Validation runs when the client is resolved, so an empty password throws inside Client()
        // before any request is sent.
        Assert.Throws<ValidationException>(() => Client(password: ""));
        Assert.Contains("TraccarClient", Assert.Throws<InvalidOperationException>(() => Client(section: "Other")).Message);
        // A wrong password passes validation, but the server's 401 surfaces as
        // HttpRequestException on the first request.
        await Assert.ThrowsAsync<HttpRequestException>(() => Client(password: "wrong").GetDevicesAsync());
    }
}
