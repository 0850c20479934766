// Stand-in for the maker's ApiClientSettings: the base address every API client's settings carry.
using System.ComponentModel.DataAnnotations;

namespace Aldavo.Labs.Abstractions.ApiClient.Configuration;

public class ApiClientSettings
{
    [Required]
    public string BaseUrl { get; set; } = string.Empty;
}
