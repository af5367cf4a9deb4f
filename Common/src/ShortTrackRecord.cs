/*
 * Converts a position record to and from a five-field comma-separated string: Id, latitude,
 * longitude, AssetType number and PlayerLevel number. Numbers are written and read with the
 * invariant culture, so decimals always use a dot and never add a comma.
 */
using System;
using System.Globalization;

namespace Common
{
    /// <summary>
    /// Used for server to client transfer
    /// </summary>
    public class ShortTrackRecord
    {
        public System.Guid Id { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public AssetType Type { get; set; }
        public PlayerLevel Level { get; set; }

        /// <summary>
        /// Example: latitude 45.5, longitude 9.25, PlayerHit and SquadLeader give
        /// "&lt;Id&gt;,45.5,9.25,1,1".
        /// </summary>
        public string Compress()
        {
            return FormattableString.Invariant($"{Id},{Latitude},{Longitude},{(int)Type},{(int)Level}");
        }

        /// <summary>
        /// Rejects any string that does not split into exactly five fields; bad Guid or number text
        /// throws from the Parse calls.
        /// </summary>
        public static ShortTrackRecord Decompress(string compress)
        {
            string[] parts = compress.Split(',');
            if (parts.Length != 5)
                throw new Exception("Invalid compressed ShortTrackRecord");

            return new ShortTrackRecord
            {
                Id = System.Guid.Parse(parts[0]),
                Latitude = double.Parse(parts[1], CultureInfo.InvariantCulture),
                Longitude = double.Parse(parts[2], CultureInfo.InvariantCulture),
                Type = (AssetType)Enum.Parse(typeof(AssetType), parts[3]),
                Level = (PlayerLevel)Enum.Parse(typeof(PlayerLevel), parts[4])
            };
        }

        /// <summary>
        /// Only the five encoded fields are copied; Label is set to empty and IsActive to true, and
        /// every other field keeps its default.
        /// </summary>
        public static TrackRecord DecompressToTrackRecord(string compress)
        {
            ShortTrackRecord shortTrackRecord = Decompress(compress);
            return new TrackRecord
            {
                Id = shortTrackRecord.Id,
                Type = shortTrackRecord.Type,
                Latitude = shortTrackRecord.Latitude,
                Longitude = shortTrackRecord.Longitude,
                Level = shortTrackRecord.Level,
                Label = "",
                IsActive = true
            };
        }
    }
}
