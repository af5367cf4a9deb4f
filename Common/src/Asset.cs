/*
 * Describes an asset in a game, with a type, an optional creator, a player level, an active flag
 * and display data such as label, description, icon and fill color.
 */
using System;

namespace Common
{
    public class Asset
    {
        public Guid Id { get; set; }
        public AssetType Type { get; set; }
        public Guid? CreatorId { get; set; }
        public Guid GameId { get; set; }
        public PlayerLevel Level { get; set; }
        public string Label { get; set; }
        public bool IsActive { get; set; }
        public string Description { get; set; }
        public string IconName { get; set; }
        public string FillColor { get; set; }
    }
}
