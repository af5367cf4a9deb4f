/*
 * Gathers one player's statistics for an event: distance, duration, burned calories, first and
 * last location, the players to replay and the points per team.
 */
using System;
using System.Collections.Generic;

namespace Common
{
    public class EventStatisticsForPlayer
    {
        public GameInfoShort GameInfoShort { get; set; }
        public double DistanceInKm { get; set; }
        public int PeriodInMinutes { get; set; }
        public int BurnedCalories { get; set; }
        public List<PointsStatistics> PointsStatistics { get; set; }
        public LatLng FirstLocation { get; set; }
        public LatLng LastLocation { get; set; }
        public List<PlayerForReplay> Players { get; set; }
    }



    /// <summary>
    /// One team's points total with its name and color, plus a nested list of points for individual
    /// players.
    /// </summary>
    public class PointsStatistics
    {
        public Guid TeamId { get; set; }
        public string TeamName { get; set; }
        public int Points { get; set; }
        public string Color { get; set; }
        public List<UserPointsStatistics> PlayersPoints { get; set; }
    }

    /// <summary>
    /// Points for a single player, shown by nickname.
    /// </summary>
    public class UserPointsStatistics
    {
        public Guid PlayerId { get; set; }
        public string Nickname { get; set; }
        public int Points { get; set; }
    }
}
