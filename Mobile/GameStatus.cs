using System;
using Common;

namespace Mobile
{
    /// <summary>
    /// Who is signed in, and the game they joined.
    /// </summary>
    public class GameStatus
    {
        public Guid PlayerId { get; set; }
        public string Nickname { get; set; }
        /// <summary>
        /// The join reply; null until the player joins a game.
        /// </summary>
        public PlayerJoinResponse PlayerJoinResponse { get; set; }
    }
}
