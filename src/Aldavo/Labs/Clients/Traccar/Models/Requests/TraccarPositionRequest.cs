namespace Aldavo.Labs.Clients.Traccar.Models.Requests;

[PublicAPI]
public class TraccarPositionRequest
{
    /// <summary>
    /// Every filter is optional; an unset one adds nothing to the query.
    /// </summary>
    public int? Id { get; set; }

    public int? DeviceId { get; set; }

    public DateTime? From { get; set; }

    public DateTime? To { get; set; }
}
