/*
 * Packet shapes for a prop's state: the base packet holds Id, kind, position, team colour and
 * visibility; FieldDominationPacket adds the team list and BombPacket adds status, countdown and
 * the two sides. Team, with name, points, colour and enabled flag, is shared with the settings
 * classes.
 */
using System.Collections.Generic;

namespace Common.Props
{
    public class PropsPacket
    {
        public System.Guid Id { get; set; }
        public PropsTypes Type { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public string TeamColor { get; set; }
        public bool IsVisible { get; set; }
    }

    public class FieldDominationPacket : PropsPacket
    {
        public List<Team> Teams { get; set; }
    }

    public class BombPacket : PropsPacket
    {
        public BombStatus BombStatus { get; set; }
        public int SecondsTillDetonate { get; set; }
        public Team AttackTeam { get; set; }
        public Team DefendTeam { get; set; }
    }

    public class Team
    {
        public string Name { get; set; }
        public int Points { get; set; }
        public string Color { get; set; }
        public bool IsEnabled { get; set; }
    }
}
