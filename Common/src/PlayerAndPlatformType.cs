/*
 * Pairs a player id with a platform type, both as public fields.
 */
using System;

namespace Common
{
    public class PlayerAndPlatformType
    {
        public Guid PlayerId;
        public PlatformType PlatformType;
    }
}
