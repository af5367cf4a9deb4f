/*
 * Records a platoon in a game with its name, creation timestamp, creator id and an active flag.
 */
using System;

namespace Common
{
    public class PlatoonInfo
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public DateTime Timestamp { get; set; }
        public bool IsActive { get; set; }
        public Guid CreatorId { get; set; }
        public Guid GameId { get; set; }
    }
}
