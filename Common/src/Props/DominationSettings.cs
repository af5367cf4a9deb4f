/*
 * Configuration of a field domination prop: seconds to conquer and to return to neutral, active
 * team number, points per minute, competing teams, respawn timer and window, key codes and visible
 * team colours, plus GPS and visibility flags. Through IPropSettings it fits
 * PropSettingsAndType.Settings.
 */
using System.Collections.Generic;

namespace Common.Props
{
    public class DominationSettings : IPropSettings
    {
        public bool EnableGPS { get; set; }
        public int PeriodToConquerInSeconds { get; set; }
        public int PeriodToNeutralInSeconds { get; set; }
        public int ActiveTeam { get; set; }
        public int PointsPerMinute { get; set; }
        public List<Team> Teams { get; set; }
        public int PushDataToServerInSeconds { get; set; }
        public bool IsVisible { get; set; }
        public bool IsRespawn { get; set; }
        public int RespawnTimerInMinutes { get; set; }
        public int RespawnWindowInSeconds { get; set; }
        public List<KeyCode> KeyCodes { get; set; }
        public List<string> VisibilityAsTeamsColors { get; set; }
    }
}
