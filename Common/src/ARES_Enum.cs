/*
 * Shared enumerations for asset kinds, player ranks, map shapes, QR commands, marker kinds and
 * client platforms. AssetType and PlayerLevel values travel as numbers in the strings built by
 * TrackRecord and ShortTrackRecord, so changing a number breaks parsing of strings already
 * produced.
 */
namespace Common
{
    /// <summary>
    /// Numbers 4 to 10 are unused; Enum.Parse still accepts them, and TrackRecord.Decompress then
    /// throws through its default case.
    /// </summary>
    public enum AssetType
    {
        PlayerInGame = 0,
        PlayerHit = 1,
        PlayerNeedMedic = 2,
        PlayerNeedSupport = 3,
        FriendlyPOI = 11,
        EnemyPOI = 12,
        MapAnnotation = 13,
        Objective = 14,
        AttackOrder = 15,
        DefendOrder = 16,
        /// <summary>
        /// TrackRecord.Compress has no branch for Props or NotYetDefined and throws for both.
        /// </summary>
        Props = 17,
        NotYetDefined = 99
    }

    public enum PlayerLevel
    {
        Soldier = 0,
        SquadLeader = 1,
        PlatoonLeader = 2,
        CompanyLeader = 3,
        General = 4,
        GameMaster = 5
    }

    public enum AresMapShapeType
    {
        Polygon = 0,
        Polyline = 1,
        Marker = 2,
        Circle = 3,
        CustomImage = 4,
        MarkerCustomImage = 5
    }

    public enum MarkerCustomImageType
    {
        SouthWest, //down left
        NorthEast  //top right
    }

    /// <summary>
    /// Members before ERROR take implicit values from 0, ending with ControlATT as 16, so inserting
    /// one mid-list renumbers those after it.
    /// </summary>
    public enum QrCommands
    {
        JoinSquad,
        JoinPlatoon,
        JoinCompany,
        JoinTeam,
        JoinGame,
        SetMedic,
        SetReferee,
        ShowEvent,
        RejoinSquad,
        RejoinPlatoon,
        RejoinCompany,
        Money,
        AddCompanyLeader,
        AddPlatoonLeader,
        AddSquadLeader,
        JoinProps,
        ControlATT,
        ERROR = -1,
    }

    public enum PropCommand
    {
        TeamDomination
    }

    public enum MarkerType
    {
        Objective,
        Label
    }

    public enum PlatformType
    {
        Unknown,
        Ios_Development,
        Ios_Production,
        Android_Development,
        Android_Production,
        Web
    }
}
