/*
 * Filter for device queries; GetDevicesAsync turns each set value into query parameters.
 */
namespace Aldavo.Labs.Clients.Traccar.Models.Requests;

[PublicAPI]
public class TraccarDeviceRequest
{
    public int? UserId { get; set; }

    public IEnumerable<int> Id { get; set; } = Array.Empty<int>();

    public IEnumerable<string> UniqueId { get; set; } = Array.Empty<string>();
}
