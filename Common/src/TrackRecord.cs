/*
 * Encodes a tracked asset as a comma-separated string whose field layout depends on its AssetType,
 * and parses such strings back into a new TrackRecord. Field 0 is always the Id and field 1 the
 * AssetType number, so Decompress reads the type first and picks the layout from it. Free text has
 * commas replaced with '|' on the way out and restored on the way in, keeping field positions
 * fixed. Numbers use the invariant culture. Timestamp, GameId and LastFullSendTimestamp are never
 * encoded, so a decoded record has them at their defaults.
 */
using System;
using System.Globalization;

namespace Common
{
    public class TrackRecord
    {
        public System.Guid Id { get; set; }
        public AssetType Type { get; set; }
        public System.DateTime Timestamp { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }

        public System.Nullable<System.Guid> CreatorId { get; set; } //unit id or order creator
        public System.Guid GameId { get; set; }
        public PlayerLevel Level { get; set; }
        public string Label { get; set; }
        /// <summary>
        /// Decompress sets IsActive to true for every type it decodes; Compress never writes it.
        /// </summary>
        public bool IsActive { get; set; }
        public System.Nullable<System.Guid> SquadId { get; set; }
        public string SquadName { get; set; }
        public System.Nullable<System.Guid> TeamId { get; set; }
        public string TeamName { get; set; }
        public System.Nullable<System.Guid> PlatoonId { get; set; }
        public string PlatoonName { get; set; }
        public System.Nullable<System.Guid> CompanyId { get; set; }
        public string CompanyName { get; set; }
        public System.DateTime LastFullSendTimestamp { get; set; }

        //orders and map components
        public string Description { get; set; }
        public string IconName { get; set; }
        public string FillColor { get; set; }

        /// <summary>
        /// Stands in for commas inside text fields. Example: Label "Alpha, north" is written as
        /// "Alpha| north" and read back as "Alpha, north"; text that already held '|' comes back
        /// with a comma in that place.
        /// </summary>
        private const char commaReplacement = '|';

        /// <summary>
        /// Builds the string for the current Type; the layout chosen here must match, field for
        /// field, the branch Decompress picks for the same type.
        /// </summary>
        public string Compress()
        {
            switch (Type)
            {
                case AssetType.PlayerInGame:
                case AssetType.PlayerHit:
                case AssetType.PlayerNeedMedic:
                case AssetType.PlayerNeedSupport:
                    // Player records use 14 fields: Id, type, latitude, longitude, Level as a
                    // number, Label, then id and name pairs for squad, platoon, company and team.
                    // A null id or name becomes an empty field.
                    string squadIdStr = SquadId == null ? "" : SquadId.ToString();
                    string squadNameStr = SquadName == null ? "" : SquadName.Replace(',', commaReplacement);
                    string platoonIdStr = PlatoonId == null ? "" : PlatoonId.ToString();
                    string companyNameStr = CompanyName == null ? "" : CompanyName.Replace(',', commaReplacement);
                    string companyIdStr = CompanyId == null ? "" : CompanyId.ToString();
                    string platoonNameStr = PlatoonName == null ? "" : PlatoonName.Replace(',', commaReplacement);
                    string teamIdStr = TeamId == null ? "" : TeamId.ToString();
                    string teamNameStr = TeamName == null ? "" : TeamName.Replace(',', commaReplacement);
                    // The pair order in this string, not the order of the variables above, fixes
                    // the positions 6 to 13 that Decompress reads. A null Label also becomes an
                    // empty field through the null-conditional call.
                    return FormattableString.Invariant($"{Id},{(int)Type},{Latitude},{Longitude},{(int)Level},{Label?.Replace(',', commaReplacement)},{squadIdStr},{squadNameStr},{platoonIdStr},{platoonNameStr},{companyIdStr},{companyNameStr},{teamIdStr},{teamNameStr}");
                // POI and order records use six fields and drop Label, Description, the unit names
                // and the colour.
                case AssetType.FriendlyPOI:
                case AssetType.EnemyPOI:
                case AssetType.AttackOrder:
                case AssetType.DefendOrder:
                    // Level is written here as its enum name rather than its number. Enum.Parse
                    // accepts either form. A null CreatorId gives an empty field, which Decompress
                    // reads back as null.
                    return FormattableString.Invariant($"{Id},{(int)Type},{Latitude},{Longitude},{CreatorId},{Level}");
                case AssetType.MapAnnotation:
                    // Nine fields: Id, type, position, Label, Description, Level name, FillColor,
                    // CreatorId. Label, Description and FillColor are dereferenced without null
                    // checks, so each must be set before Compress is called or a
                    // NullReferenceException is thrown.
                    return FormattableString.Invariant($"{Id},{(int)Type},{Latitude},{Longitude},{Label.Replace(',', commaReplacement)},{Description.Replace(',', commaReplacement)},{Level},{FillColor.Replace(',', commaReplacement)},{CreatorId}");
                case AssetType.Objective:
                    // The default colour is stored on this object, so Compress changes FillColor
                    // as a side effect; its commas are written as '|'.
                    if (FillColor == null)
                        FillColor = "rgba(247,88,29,1)";
                    // Ten fields, with IconName at 7, CreatorId at 8 and FillColor at 9. IconName
                    // is written without comma replacement, so it must contain no comma, and Label
                    // and Description must be non-null.
                    return FormattableString.Invariant($"{Id},{(int)Type},{Latitude},{Longitude},{Label.Replace(',', commaReplacement)},{Description.Replace(',', commaReplacement)},{Level},{IconName},{CreatorId},{FillColor.Replace(',', commaReplacement)}");

                default:
                    // Props, NotYetDefined or any number with no member ends here and throws.
                    throw new Exception("Cannot compress TrackRecord");
            }
        }

        /// <summary>
        /// Splits on every comma, so the field count depends on text having been escaped by
        /// Compress. The only upfront check is for at least four fields; each branch then indexes
        /// its own positions, and a string too short for its layout throws
        /// IndexOutOfRangeException, except in the Objective branch, which checks its lengths.
        /// </summary>
        public static TrackRecord Decompress(string compress)
        {
            string[] parts = compress.Split(',');
            if (parts.Length < 4)
                throw new Exception("Invalid compressed TrackRecord");

            // Enum.Parse accepts the number Compress writes and also a member name; a number with
            // no matching member still parses and then falls to the default case.
            AssetType type = (AssetType)Enum.Parse(typeof(AssetType), parts[1]);
            switch (type)
            {
                case AssetType.PlayerInGame:
                case AssetType.PlayerHit:
                case AssetType.PlayerNeedMedic:
                case AssetType.PlayerNeedSupport:
                    Nullable<System.Guid> squadId = null;
                    Nullable<System.Guid> platoonId = null;
                    Nullable<System.Guid> companyId = null;
                    Nullable<System.Guid> teamId = null;
                    string squadName = null;
                    string platoonName = null;
                    string companyName = null;
                    string teamName = null;
                    // Empty id and name fields leave those values null, so nulls written by
                    // Compress come back as null.
                    if (parts[6] != "")
                        squadId = System.Guid.Parse(parts[6]);
                    if (parts[8] != "")
                        platoonId = System.Guid.Parse(parts[8]);
                    if (parts[10] != "")
                        companyId = System.Guid.Parse(parts[10]);
                    if (parts[12] != "")
                        teamId = System.Guid.Parse(parts[12]);
                    if (parts[7] != "")
                        squadName = parts[7].Replace(commaReplacement, ',');
                    if (parts[9] != "")
                        platoonName = parts[9].Replace(commaReplacement, ',');
                    if (parts[11] != "")
                        companyName = parts[11].Replace(commaReplacement, ',');
                    if (parts[13] != "")
                        teamName = parts[13].Replace(commaReplacement, ',');

                    // Level is read from its numeric form here. Label has no emptiness check, so a
                    // null Label written by Compress returns as an empty string, not null.
                    return new TrackRecord
                    {
                        Id = System.Guid.Parse(parts[0]),
                        Type = type,
                        Latitude = double.Parse(parts[2], CultureInfo.InvariantCulture),
                        Longitude = double.Parse(parts[3], CultureInfo.InvariantCulture),
                        Level = (PlayerLevel)Enum.Parse(typeof(PlayerLevel), parts[4]),
                        Label = parts[5].Replace(commaReplacement, ','),
                        IsActive = true,
                        SquadId = squadId,
                        PlatoonId = platoonId,
                        CompanyId = companyId,
                        TeamId = teamId,
                        SquadName = squadName,
                        PlatoonName = platoonName,
                        CompanyName = companyName,
                        TeamName = teamName
                    };

                case AssetType.FriendlyPOI:
                case AssetType.EnemyPOI:
                case AssetType.AttackOrder:
                case AssetType.DefendOrder:
                    // Label is set to empty because this layout does not carry it; Description,
                    // IconName, FillColor and the unit fields stay null.
                    return new TrackRecord
                    {
                        Id = System.Guid.Parse(parts[0]),
                        Type = type,
                        Latitude = double.Parse(parts[2], CultureInfo.InvariantCulture),
                        Longitude = double.Parse(parts[3], CultureInfo.InvariantCulture),
                        CreatorId = parts[4] == "" ? null : (System.Guid?)System.Guid.Parse(parts[4]),
                        Label = "",
                        Level = (PlayerLevel)Enum.Parse(typeof(PlayerLevel), parts[5]),
                        IsActive = true
                    };
                case AssetType.MapAnnotation:
                    // Eight fields means no CreatorId, which is left null. Any other length is
                    // read as the nine-field layout Compress writes: a shorter string throws
                    // IndexOutOfRangeException, and fields past the ninth are ignored.
                    if (parts.Length == 8)
                    {
                        return new TrackRecord
                        {
                            Id = System.Guid.Parse(parts[0]),
                            Type = type,
                            Latitude = double.Parse(parts[2], CultureInfo.InvariantCulture),
                            Longitude = double.Parse(parts[3], CultureInfo.InvariantCulture),
                            Label = parts[4].Replace(commaReplacement, ','),
                            IsActive = true,
                            Description = parts[5].Replace(commaReplacement, ','),
                            Level = (PlayerLevel)Enum.Parse(typeof(PlayerLevel), parts[6]),
                            FillColor = parts[7].Replace(commaReplacement, ',')
                        };
                    }
                    else
                    {
                        return new TrackRecord
                        {
                            Id = System.Guid.Parse(parts[0]),
                            Type = type,
                            Latitude = double.Parse(parts[2], CultureInfo.InvariantCulture),
                            Longitude = double.Parse(parts[3], CultureInfo.InvariantCulture),
                            Label = parts[4].Replace(commaReplacement, ','),
                            IsActive = true,
                            Description = parts[5].Replace(commaReplacement, ','),
                            Level = (PlayerLevel)Enum.Parse(typeof(PlayerLevel), parts[6]),
                            FillColor = parts[7].Replace(commaReplacement, ','),
                            CreatorId = parts[8] == "" ? null : (System.Guid?)System.Guid.Parse(parts[8])
                        };
                    }
                case AssetType.Objective:
                    // Accepts eight fields (IconName, no CreatorId or FillColor), nine (adds
                    // CreatorId) or ten (adds FillColor, the layout Compress writes); FillColor
                    // stays null in the shorter forms, and any other length throws.
                    if (parts.Length == 8)
                    {
                        return new TrackRecord
                        {
                            Id = System.Guid.Parse(parts[0]),
                            Type = type,
                            Latitude = double.Parse(parts[2], CultureInfo.InvariantCulture),
                            Longitude = double.Parse(parts[3], CultureInfo.InvariantCulture),
                            Label = parts[4].Replace(commaReplacement, ','),
                            IsActive = true,
                            Description = parts[5].Replace(commaReplacement, ','),
                            Level = (PlayerLevel)Enum.Parse(typeof(PlayerLevel), parts[6]),
                            IconName = parts[7]
                        };
                    }
                    else if (parts.Length == 9)
                    {
                        return new TrackRecord
                        {
                            Id = System.Guid.Parse(parts[0]),
                            Type = type,
                            Latitude = double.Parse(parts[2], CultureInfo.InvariantCulture),
                            Longitude = double.Parse(parts[3], CultureInfo.InvariantCulture),
                            Label = parts[4].Replace(commaReplacement, ','),
                            IsActive = true,
                            Description = parts[5].Replace(commaReplacement, ','),
                            Level = (PlayerLevel)Enum.Parse(typeof(PlayerLevel), parts[6]),
                            IconName = parts[7],
                            CreatorId = parts[8] == "" ? null : (System.Guid?)System.Guid.Parse(parts[8])
                        };
                    }
                    else if (parts.Length == 10)
                    {
                        // Example: the FillColor field "rgba(247|88|29|1)" is read back as
                        // "rgba(247,88,29,1)".
                        return new TrackRecord
                        {
                            Id = System.Guid.Parse(parts[0]),
                            Type = type,
                            Latitude = double.Parse(parts[2], CultureInfo.InvariantCulture),
                            Longitude = double.Parse(parts[3], CultureInfo.InvariantCulture),
                            Label = parts[4].Replace(commaReplacement, ','),
                            IsActive = true,
                            Description = parts[5].Replace(commaReplacement, ','),
                            Level = (PlayerLevel)Enum.Parse(typeof(PlayerLevel), parts[6]),
                            IconName = parts[7],
                            CreatorId = parts[8] == "" ? null : (System.Guid?)System.Guid.Parse(parts[8]),
                            FillColor = parts[9].Replace(commaReplacement, ',')
                        };
                    }
                    else
                        throw new Exception("Cannot decompress TrackRecord");
                // Reached for Props, NotYetDefined or a number with no AssetType member.
                default:
                    throw new Exception("Cannot decompress TrackRecord");
            }

        }
    }
}
