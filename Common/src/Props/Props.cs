/*
 * Stored record of a prop device: Id, owner, kind, model, name, position, team colour, visibility,
 * bomb status and countdown. Timestamp and GameId are nullable, so a prop may exist with no game
 * or time set.
 */
using System;

namespace Common.Props
{
    public class Props
    {
        public System.Guid Id { get; set; }
        public System.Nullable<System.DateTime> Timestamp { get; set; }
        public PropsTypes Type { get; set; }
        public bool IsActive { get; set; }
        public System.Nullable<System.Guid> GameId { get; set; }
        public string TeamColor { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public System.Guid OwnerId { get; set; }
        public String Name { get; set; }
        public bool IsVisible { get; set; }
        public BombStatus BombStatus { get; set; }
        public int SecondsTillDetonate { get; set; }
        public PropsModels Model { get; set; }
    }
}
