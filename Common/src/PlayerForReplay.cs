/*
 * Describes a player for replay by id, nickname, squad name, level and display color.
 */
using System;

namespace Common
{
    public class PlayerForReplay
    {
        public Guid PlayerId { get; set; }
        public string Nickname { get; set; }
        public string Squad { get; set; }
        public PlayerLevel Level { get; set; }
        public string Color { get; set; }
    }
}
