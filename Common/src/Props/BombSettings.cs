/*
 * Configuration and live state of a bomb-style prop: mode, status, timer and countdown, attacking
 * and defending teams with points for detonation and defusal, key codes with a keyboard cooldown,
 * and the team colours allowed to see it. Through IPropSettings it fits
 * PropSettingsAndType.Settings.
 */
using System.Collections.Generic;

namespace Common.Props
{
    public class BombSettings : IPropSettings
    {
        public bool EnableGPS { get; set; }
        public BombStatus BombStatus { get; set; }

        public Team AttackTeam { get; set; }
        public Team DefendTeam { get; set; }
        public int PointsForDetonate { get; set; }
        public int PointsForDefuse { get; set; }
        public int PushDataToServerInSeconds { get; set; }
        public bool IsVisible { get; set; }
        public BombMode BombMode { get; set; }

        public List<KeyCode> KeyCodes { get; set; }

        public int BombTimerInSeconds { get; set; }
        public int KeyboardCooldownInSeconds { get; set; }
        public bool WasEverArmed { get; set; }
        public int SecondsTillDetonate { get; set; }

        public List<string> VisibilityAsTeamsColors { get; set; }
    }
}
