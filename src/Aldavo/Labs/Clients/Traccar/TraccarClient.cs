/*
 * Typed HTTP client for the device and position endpoints. Device queries build a GET on
 * api/devices with optional repeated filters; the IMEI-based helpers first resolve the device
 * through the uniqueId filter, then query api/positions by its numeric Id. A non-success response
 * throws from EnsureSuccessStatusCode, and a null JSON body becomes an empty sequence.
 */
using Aldavo.Labs.Abstractions.ApiClient;
using Aldavo.Labs.Clients.Traccar.Configuration;
using Aldavo.Labs.Clients.Traccar.Models;
using Aldavo.Labs.Clients.Traccar.Models.Requests;
using Aldavo.Labs.Services.Serializer.JsonSerializer;

namespace Aldavo.Labs.Clients.Traccar;

public class TraccarClient : ApiClient<TraccarClientSettings>
{
    public TraccarClient(TraccarClientSettings options, HttpClient httpClient, IJsonSerializer jsonSerializer)
        : base(options, httpClient, jsonSerializer)
    {
    }

    /// <summary>
    /// Returns the first match of a uniqueId filter, or null when no device has that IMEI.
    /// </summary>
    public async Task<TraccarDevice?> GetDeviceAsync(string deviceImei, CancellationToken cancellationToken = default)
        => (await GetDevicesAsync(new TraccarDeviceRequest { UniqueId = new[] { deviceImei } }, cancellationToken))
            .FirstOrDefault();

    public Task<IEnumerable<TraccarDevice>> GetDevicesAsync(CancellationToken cancellationToken = default)
        => GetDevicesAsync(new TraccarDeviceRequest(), cancellationToken);

    public async Task<IEnumerable<TraccarDevice>> GetDevicesAsync(
        TraccarDeviceRequest deviceFilters, CancellationToken cancellationToken = default
    )
    {
        var request = Get("api/devices");

        if (deviceFilters.UserId.HasValue)
            request.AddQuery("userId", deviceFilters.UserId.Value);

        // Each id and uniqueId becomes its own repeated query key, for example Id {3, 7} gives
        // id=3 and id=7; empty collections add nothing.
        foreach (var id in deviceFilters.Id)
            request.AddQuery("id", id);

        foreach (var uniqueId in deviceFilters.UniqueId)
            request.AddQuery("uniqueId", uniqueId);

        var response = await request.SendAsync(cancellationToken);

        response.EnsureSuccessStatusCode();

        return await response.ReadAsJsonAsync<IEnumerable<TraccarDevice>>() ?? Array.Empty<TraccarDevice>();
    }

    public async Task<IEnumerable<TraccarPosition>> GetPositionsAsync(
        string      deviceImei,
        DateTime    from,
        DateTime    to,
        CancellationToken cancellationToken = default
    )
    {
        // An unknown IMEI yields an empty result rather than an error.
        var device = await GetDeviceAsync(deviceImei, cancellationToken);

        if (device is null)
            return Array.Empty<TraccarPosition>();

        return await GetPositionsAsync(
            new TraccarPositionRequest { DeviceId = device.Id, From = from, To = to },
            cancellationToken
        );
    }

    public async Task<IEnumerable<TraccarPosition>> GetPositionsAsync(
        TraccarPositionRequest positionFilters,
        CancellationToken cancellationToken = default
    )
    {
        // All four filters are added on every call, whatever their values.
        var request = Get("api/positions")
            .AddQuery("id", positionFilters.Id)
            .AddQuery("deviceId", positionFilters.DeviceId)
            .AddQuery("from", positionFilters.From)
            .AddQuery("to", positionFilters.To);

        var response = await request.SendAsync(cancellationToken);

        response.EnsureSuccessStatusCode();

        return await response.ReadAsJsonAsync<IEnumerable<TraccarPosition>>() ?? Array.Empty<TraccarPosition>();
    }

    public async Task<TraccarPosition?> GetLastPositionAsync(string deviceImei, CancellationToken cancellationToken = default)
    {
        var device = await GetDeviceAsync(deviceImei, cancellationToken);

        // Disabled devices give null here, while the IMEI overload of GetPositionsAsync still
        // queries them.
        if (device is null || device.Disabled)
            return null;

        return await GetLastPositionAsync(device, cancellationToken);
    }

    public async Task<TraccarPosition?> GetLastPositionAsync(
        TraccarDevice device, CancellationToken cancellationToken = default
    )
    {
        var positions = await GetPositionsAsync(
            new TraccarPositionRequest { DeviceId = device.Id },
            cancellationToken
        );

        // Picks the position with the latest FixTime from the device's position result; MaxBy
        // returns null when the list is empty.
        return positions.MaxBy(p => p.FixTime);
    }
}
