/*
 * Records points gained in a game, linking a source id to a team, a player and a timestamp.
 */
using System;

namespace Common
{
    public class PointsRecord
    {
        public Guid SourceId { get; set; }
        public Guid GameId { get; set; }
        public Guid TeamId { get; set; }
        public Guid PlayerId { get; set; }
        public DateTime Timestamp { get; set; }
        public int Points { get; set; }
    }
}
