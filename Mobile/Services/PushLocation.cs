using System;
using System.Threading.Tasks;
using Common;
using Xamarin.Essentials;

namespace Mobile.Services
{
    /// <summary>
    /// Sends the device's position and battery level to the game joined.
    /// </summary>
    public static class PushLocation
    {
        /// <summary>
        /// Sends nothing before a join. A failed send throws, except from the location service,
        /// whose pass is an async lambda where a throw would end the app: there it is reported as a
        /// debug message.
        /// </summary>
        public static async Task Send(bool forceFullSend, bool fromService)
        {
            var join = App.GameStatus.PlayerJoinResponse;
            if (join == null)
                return;
            try
            {
                var location = await Geolocation.GetLastKnownLocationAsync();
                if (location == null)
                    throw new Exception("No known position");
                await ApiFactory.SendPlayerPacket(new PlayerPacketToServer
                {
                    PlayerId = App.GameStatus.PlayerId,
                    GameId = join.GameId,
                    Latitude = location.Latitude,
                    Longitude = location.Longitude,
                    BatteryLevel = Battery.ChargeLevel,
                    ForceFullSend = forceFullSend
                });
            }
            catch (Exception ex) when (fromService)
            {
                _ = ApiFactory.SendDebugMessage("PushLocation failed: " + ex.Message);
            }
        }
    }
}
