/*
 * Pairs an optional player id with an optional game id.
 */
using System;

namespace Common
{
    public class PlayerAndGame
    {
        public Guid? PlayerId { get; set; }
        public Guid? GameId { get; set; }
    }
}
