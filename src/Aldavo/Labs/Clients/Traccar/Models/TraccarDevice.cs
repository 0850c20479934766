/*
 * Device record read from the api/devices JSON and exposed through the geo-device contract, where
 * both Identifier and FollowCode return UniqueId, which TraccarClient also matches against the
 * IMEI it is given.
 */
using Aldavo.GeoData.Abstractions;
using Aldavo.GeoData.Abstractions.Contracts;

namespace Aldavo.Labs.Clients.Traccar.Models;

[PublicAPI]
public class TraccarDevice : IGeoDevice
{
    public const string StatusOffline = "offline";

    public const string StatusOnline = "online";

    /// <summary>
    /// Matches the IMEI lookup key, since GetDeviceAsync filters on uniqueId.
    /// </summary>
    public string Identifier => UniqueId;

    public string FollowCode => UniqueId;

    /// <summary>
    /// Fixed source tag, the same for every device whatever its data.
    /// </summary>
    public string Source => "TELTONIKA";

    public int Id { get; set; }

    public bool Disabled { get; set; }

    public string Name { get; set; } = string.Empty;

    public string UniqueId { get; set; } = string.Empty;

    public string Status { get; set; } = string.Empty;

    public DateTime LastUpdate { get; set; }

    public int PositionId { get; set; }

    public int GroupId { get; set; }

    public string Phone { get; set; } = string.Empty;

    public string Model { get; set; } = string.Empty;

    public string Contact { get; set; } = string.Empty;

    public string? Category { get; set; }

    public IEnumerable<int> GeofenceIds { get; set; } = Array.Empty<int>();

    public Dictionary<string, string> Attributes { get; set; } = new();
}
