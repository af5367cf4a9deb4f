/*
 * Enumerations for prop devices: bomb states, command kinds, prop kinds, bomb modes and device
 * models. BombMode numbers its first five members 0 to 4 implicitly and the rest 11 to 14, and
 * BombModeTextAndIcon keys its table by member names.
 */
namespace Common.Props
{
    public enum BombStatus
    {
        Disabled,
        Armed,
        ArmedStep1,
        ArmedStep2,
        Defused,
        Destroyed,
        Exploded,
        DefuseInProgress
    }

    public enum AttCommandType
    {
        SetActiveTeam,
        SetBombStatus,
        SetVisibility
    }

    public enum PropsTypes
    {
        FieldDomination,
        Bomb,
        Vip
    }

    public enum BombMode
    {
        K1ArmSameDefuse,
        BothKArmAndDefuse,
        K1ArmK2Defuse,
        KeyboardOneCode,
        KeyboardTwoCodes,
        Vehicle = 11,
        Vip = 12,
        Bomb = 13,
        Missile = 14
    }

    public enum PropsModels
    {
        atb_v1,
        tk905
    }
}
