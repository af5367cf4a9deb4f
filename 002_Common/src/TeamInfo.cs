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
        /// "&lt;guid&gt;,Red,red".
        /// </summary>
        public string CompressToShort()
        {
            return $"{Id},{Name},{Color}";
        }
        /// <summary>
        /// Reverses CompressToShort and restores only Id, Name and Color; the other fields keep
        /// their defaults.
        /// </summary>
        public static TeamInfo DecompressShort(string compress)
        {
            var parts = compress.Split(',');
            // A comma inside the name or color gives more than three parts, so this throws.
            if (parts.Length != 3)
            {
                throw new Exception("Invalid compressed TeamInfo");
            }
            // Guid.Parse throws a FormatException when the first part is not a valid id.
            return new TeamInfo { Id = Guid.Parse(parts[0]), Name = parts[1], Color = parts[2] };
        }
    }
}
