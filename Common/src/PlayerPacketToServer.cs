/*
 * Carries a player's update to the server: position, battery level, asset type, a POI list, the
 * game id, a flag that forces a full send, and the ids of blocked teams.
 */
using System;
using System.Collections.Generic;

namespace Common
{
    public class PlayerPacketToServer
    {
        public Guid PlayerId { get; set; }
        public double Longitude { get; set; }
        public double Latitude { get; set; }
        public double BatteryLevel { get; set; }
        public AssetType Type { get; set; }
        public List<POI> POIs { get; set; }
        public Guid GameId { get; set; }
        public bool ForceFullSend { get; set; }
        public List<Guid> BlockedTeams { get; set; }
    }
}
