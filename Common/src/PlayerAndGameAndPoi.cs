/*
 * Names a player, a game and a Poi by id.
 */
using System;

namespace Common
{
    public class PlayerAndGameAndPoi
    {
        public Guid PlayerId { get; set; }
        public Guid GameId { get; set; }
        public Guid PoiId { get; set; }
    }
}
