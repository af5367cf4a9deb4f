/*
 * Names a player, a game and a money item by id.
 */
using System;

namespace Common
{
    public class PlayerAndGameAndMoney
    {
        public Guid PlayerId { get; set; }
        public Guid GameId { get; set; }
        public Guid MoneyId { get; set; }
    }
}
