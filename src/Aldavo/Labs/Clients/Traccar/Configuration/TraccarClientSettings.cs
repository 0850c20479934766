/*
 * Binds the required TraccarClient configuration section onto the shared API client settings,
 * adding basic-auth credentials that must be present and non-empty; Startup passes them to the
 * HTTP client.
 */
using System.ComponentModel.DataAnnotations;
using Aldavo.Labs.Abstractions.ApiClient.Configuration;
using Aldavo.Labs.AspNetCore.ConfigurationBuilder.Attributes;
using Aldavo.Labs.Utilities.Validators;

namespace Aldavo.Labs.Clients.Traccar.Configuration;

[FromConfiguration("TraccarClient", Optional = false)]
public class TraccarClientSettings : ApiClientSettings
{
    [Required]
    [NotEmptyString]
    public string Username { get; set; } = string.Empty;

    [Required]
    [NotEmptyString]
    public string Password { get; set; } = string.Empty;
}
