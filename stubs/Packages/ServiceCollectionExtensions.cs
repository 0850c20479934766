// Stand-in for the maker's registration helpers: settings bound and validated from configuration,
// and API clients registered as typed HttpClients.
using System.ComponentModel.DataAnnotations;
using System.Reflection;
using Aldavo.Labs.Abstractions.ApiClient;
using Aldavo.Labs.Abstractions.ApiClient.Configuration;
using Aldavo.Labs.AspNetCore.ConfigurationBuilder.Attributes;
using Aldavo.Labs.Services.Serializer.JsonSerializer;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;

namespace Aldavo.Labs.AspNetCore.ConfigurationBuilder;

public static class ServiceCollectionExtensions
{
    public static IServiceCollection RegisterConfigurationFor<T>(this IServiceCollection services) where T : class, new()
    {
        var attribute = typeof(T).GetCustomAttribute<FromConfigurationAttribute>()!;

        return services.AddSingleton(provider =>
        {
            var section = provider.GetRequiredService<IConfiguration>().GetSection(attribute.Section);
            if (!section.Exists() && !attribute.Optional)
                throw new InvalidOperationException($"The configuration section \"{attribute.Section}\" is missing.");

            var settings = section.Get<T>() ?? new T();
            Validator.ValidateObject(settings, new ValidationContext(settings), validateAllProperties: true);
            return settings;
        });
    }

    public static IServiceCollection AddApiClient<TClient, TSettings>(
        this IServiceCollection services, Action<TSettings, HttpClient> configureClient
    )
        where TClient : ApiClient<TSettings>
        where TSettings : ApiClientSettings
    {
        services.TryAddSingleton<IJsonSerializer, JsonSerializer>();
        services.AddHttpClient<TClient>((provider, client) => configureClient(provider.GetRequiredService<TSettings>(), client));
        return services;
    }
}
