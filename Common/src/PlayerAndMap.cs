/*
 * Pairs an optional player id with an optional map id.
 */
using System;

namespace Common
{
    public class PlayerAndMap
    {
        public Guid? PlayerId { get; set; }
        public Guid? MapId { get; set; }
    }
}
