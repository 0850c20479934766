/*
 * Registers the settings from configuration first, then adds the typed TraccarClient, whose setup
 * callback attaches a basic authentication header built from the configured username and password.
 */
using Microsoft.Extensions.DependencyInjection;
using Aldavo.Labs.Abstractions;
using Aldavo.Labs.Abstractions.ApiClient;
using Aldavo.Labs.AspNetCore.ConfigurationBuilder;
using Aldavo.Labs.Clients.Traccar.Configuration;

namespace Aldavo.Labs.Clients.Traccar;

[PublicAPI]
public static class Startup
{
    public static IServiceCollection AddTraccarClient(this IServiceCollection services)
    {
        services.RegisterConfigurationFor<TraccarClientSettings>();

        return services.AddApiClient<TraccarClient, TraccarClientSettings>(
            (settings, client) => client.AddBasicAuthenticationHeader(settings.Username, settings.Password)
        );
    }
}
