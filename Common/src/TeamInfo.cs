using System;

namespace Common
{
    /// <summary>
    /// A team, the top level of the hierarchy, scoped to one game.
    /// </summary>
    public class TeamInfo
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public string Color { get; set; }
        public DateTime Timestamp { get; set; }
        public bool IsActive { get; set; }
        public Guid CreatorId { get; set; }
        public Guid GameId { get; set; }
        /// <summary>
        /// Compact form "id,name,color"; for example a team named Red with color red becomes
        /// "&lt;guid&gt;,Red,red". A comma in the name or color is written as '|'.
        /// </summary>
        public string CompressToShort()
        {
            return $"{Id},{Name?.Replace(',', '|')},{Color?.Replace(',', '|')}";
        }
        /// <summary>
        /// Reverses CompressToShort and restores only Id, Name and Color; the other fields keep
        /// their defaults.
        /// </summary>
        public static TeamInfo DecompressShort(string compress)
        {
            var parts = compress.Split(',');
            // Commas inside the name and color are written as '|', so any other count is a bad text.
            if (parts.Length != 3)
            {
                throw new Exception("Invalid compressed TeamInfo");
            }
            // Guid.Parse throws a FormatException when the first part is not a valid id.
            return new TeamInfo { Id = Guid.Parse(parts[0]), Name = parts[1].Replace('|', ','), Color = parts[2].Replace('|', ',') };
        }
    }
}
