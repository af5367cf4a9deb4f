/*
 * Pairs optional player and game ids with a platform type field.
 */
using System;

namespace Common
{
    public class PlayerAndGameAndPlatformType
    {
        public Guid? PlayerId { get; set; }
        public Guid? GameId { get; set; }
        public PlatformType PlatformType;
    }
}
