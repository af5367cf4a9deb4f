/*
 * Defines the data that moves when a player or props joins a game. The request classes name the
 * player, game, level and platform, and one of them can also name a sponsor and a group to create.
 * The response reports the squad, team, platoon and company the player ended up in, each as an
 * optional id with its name, together with game settings such as asset lifespan, location refresh
 * period, medics, referees and map. PlayerJoin records one membership with start and end times,
 * and the last class bundles a response with full game info.
 */
using System;

namespace Common
{
    /// <summary>
    /// A stored membership of a player in a game, with optional unit ids at each of the four
    /// levels, medic and referee roles and an active flag.
    /// </summary>
    public class PlayerJoin
    {
        public Guid PlayerId { get; set; }
        public Guid GameId { get; set; }
        public Guid? TeamId { get; set; }
        public Guid? CompanyId { get; set; }
        public Guid? SquadId { get; set; }
        public Guid? PlatoonId { get; set; }
        public PlayerLevel Level { get; set; }
        public DateTime StartTimestamp { get; set; }
        /// <summary>
        /// Stays null until an end time is set, while StartTimestamp always has a value.
        /// </summary>
        public DateTime? EndTimestamp { get; set; }
        public bool IsMedic { get; set; }
        public bool IsReferee { get; set; }
        public PlatformType PlatformType { get; set; }
        public bool IsActive { get; set; }
    }

    /// <summary>
    /// A join request made through a sponsor, with a group name and a flag asking for that group to
    /// be created.
    /// </summary>
    public class PlayerJoinRequest
    {
        public Guid PlayerId { get; set; }
        public Guid SponsorId { get; set; }
        public Guid GameId { get; set; }
        public PlayerLevel Level { get; set; }
        public PlatformType PlatformType { get; set; }
        public string GroupName { get; set; }
        public bool CreateGroup { get; set; }
    }

    public class PropsJoinRequest
    {
        public Guid PropsId { get; set; }
        public Guid GameId { get; set; }
    }

    public class GeneralJoinRequest
    {
        public Guid PlayerId { get; set; }
        public Guid GameId { get; set; }
        public Guid TeamId { get; set; }
        public PlatformType PlatformType { get; set; }
    }

    /// <summary>
    /// Asks to add a player as a commander of the given group at a level and on a platform.
    /// </summary>
    public class AddCommanderRequest
    {
        public Guid PlayerId { get; set; }
        public Guid GameId { get; set; }
        public Guid GroupId { get; set; }
        public PlayerLevel Level { get; set; }
        public PlatformType PlatformType { get; set; }
    }

    public class PlayerJoinResponse
    {
        /// <summary>
        /// Each of the four unit ids is nullable and stored beside its name, so the response can
        /// leave any level unassigned.
        /// </summary>
        public Guid? SquadId { get; set; }
        public string SquadName { get; set; }
        public Guid? TeamId { get; set; }
        public string TeamName { get; set; }
        public Guid? PlatoonId { get; set; }
        public string PlatoonName { get; set; }
        public Guid? CompanyId { get; set; }
        public string CompanyName { get; set; }
        public Guid GameId { get; set; }
        public string GameName { get; set; }
        public int AssetLifespan { get; set; }
        public int RefreshLocationPeriod { get; set; }
        public bool HaveMedics { get; set; }
        public bool HaveReferees { get; set; }
        public Guid? MapId { get; set; }
        public bool IsQuickGame { get; set; }
        public Guid CreatorGameId { get; set; }
    }

    public class PlayerJoinResponseAndGameInfo
    {
        public PlayerJoinResponse PlayerJoinResponse { get; set; }
        public GameInfo GameInfo { get; set; }
    }
}
