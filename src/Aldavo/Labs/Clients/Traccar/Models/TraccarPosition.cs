/*
 * One tracked fix: time, coordinates and free-form string attributes, which start empty rather
 * than null.
 */
namespace Aldavo.Labs.Clients.Traccar.Models;

[PublicAPI]
public class TraccarPosition
{
    public int Id { get; set; }

    public int DeviceId { get; set; }

    public DateTime FixTime { get; set; }

    public double Latitude { get; set; }

    public double Longitude { get; set; }

    public Dictionary<string, string> Attributes { get; set; } = new();
}
