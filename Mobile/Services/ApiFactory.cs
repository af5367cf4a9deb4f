using System;
using System.Net.Http;
using System.Net.Http.Json;
using System.Threading.Tasks;
using Common;

namespace Mobile.Services
{
    /// <summary>
    /// Calls to the game server: JSON over HTTP, each answered with an ApiResult.
    /// </summary>
    public static class ApiFactory
    {
        private static readonly HttpClient client = new HttpClient();

        /// <summary>
        /// The game server's address, such as "http://127.0.0.1:5080"; set when the app starts.
        /// </summary>
        public static string ServerAddress { get; set; }

        /// <summary>
        /// Sends a diagnostic line with the signed-in player's nickname.
        /// </summary>
        public static Task SendDebugMessage(string message)
        {
            return Post("api/debug", new DebugMessage { Nickname = App.GameStatus.Nickname, Message = message });
        }

        /// <summary>
        /// Sends one position report.
        /// </summary>
        public static Task SendPlayerPacket(PlayerPacketToServer packet)
        {
            return Post("api/location", packet);
        }

        /// <summary>
        /// Throws when the server cannot be reached, fails, or answers with an error.
        /// </summary>
        private static async Task Post<T>(string route, T body)
        {
            var response = await client.PostAsJsonAsync(ServerAddress.TrimEnd('/') + "/" + route, body);
            response.EnsureSuccessStatusCode();
            var result = await response.Content.ReadFromJsonAsync<ApiResult<object>>();
            if (result.HasError)
                throw new Exception(result.ErrorMessage);
        }
    }
}
