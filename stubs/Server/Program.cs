// Stand-in for the game server: it takes the position reports and debug messages that the app's
// ApiFactory posts, prints one line for each, and answers an ApiResult. Start it with
// --urls http://127.0.0.1:5080 (or any other loopback address).
using System;
using Common;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.Logging;

var builder = WebApplication.CreateBuilder(args);
builder.Logging.AddFilter("Microsoft.AspNetCore", LogLevel.Warning);
var app = builder.Build();

app.MapPost("/api/location", (PlayerPacketToServer packet) =>
{
    Console.WriteLine(FormattableString.Invariant(
        $"location: player {packet.PlayerId}, game {packet.GameId}, latitude {packet.Latitude}, longitude {packet.Longitude}, battery {packet.BatteryLevel}, ForceFullSend {packet.ForceFullSend}"));
    if (packet.PlayerId == Guid.Empty || packet.GameId == Guid.Empty)
        return new ApiResult<object> { HasError = true, ErrorMessage = "A position needs a player and a game" };
    return new ApiResult<object>();
});

app.MapPost("/api/debug", (DebugMessage message) =>
{
    Console.WriteLine($"debug: {message.Nickname}: {message.Message}");
    return new ApiResult<object>();
});

app.Run();
