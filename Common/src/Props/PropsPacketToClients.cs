/*
 * Flat prop view: kind, team colour, position, visibility, bomb status and countdown, carrying
 * both the prop Id and a separate AssetId.
 */
using System;

namespace Common.Props
{
    public class PropsPacketToClients
    {
        public PropsTypes Type { get; set; }
        public string TeamColor { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public System.Guid Id { get; set; }
        public System.Guid AssetId { get; set; }
        public bool IsVisible { get; set; }
        public BombStatus BombStatus { get; set; }
        public int SecondsTillDetonate { get; set; }
    }
}
