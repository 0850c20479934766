/*
 * Command-line demo: the arguments become the configuration, from which the Traccar client is
 * resolved through dependency injection. It then prints every device, the positions of the device
 * named by imei between from and to, and that device's last position with its first digital input.
 */
using Aldavo.Labs.Clients.Traccar;
using Aldavo.Labs.Clients.Traccar.Parsers.CanBus;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

var configuration = new ConfigurationBuilder().AddCommandLine(args).Build();
var client = new ServiceCollection()
    .AddSingleton<IConfiguration>(configuration)
    .AddTraccarClient()
    .BuildServiceProvider()
    .GetRequiredService<TraccarClient>();

foreach (var device in await client.GetDevicesAsync())
    Console.WriteLine($"device {device.Id} {device.Name}: {device.Identifier} {device.Source} {device.Status} disabled={device.Disabled}");

var imei = configuration["imei"]!;
var positions = await client.GetPositionsAsync(imei, configuration.GetValue<DateTime>("from"), configuration.GetValue<DateTime>("to"));
foreach (var position in positions)
    Console.WriteLine($"position {position.Id} at {position.FixTime:u}: {position.Latitude}, {position.Longitude}");

var last = await client.GetLastPositionAsync(imei);
var input = new ExampleCanBusParser().DigitalInput1;
Console.WriteLine(last is null
    ? $"no last position for {imei}"
    : $"last position {last.Id} at {last.FixTime:u}, {input}={last.Attributes.GetValueOrDefault(input)}");

internal class ExampleCanBusParser : CanBusParser;
