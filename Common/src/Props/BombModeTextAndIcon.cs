/*
 * Maps each supported pair of BombMode and BombStatus to the text, icon and colour a client shows
 * and to the action that moves the prop on. The key is the mode name and status name joined by one
 * space; the entry's NextStatus with the same mode gives the next key, so following it forms a
 * cycle. Bomb and Missile run Disabled, Armed, Defused, back to Disabled, with Exploded also
 * leading to Disabled; Vehicle and Vip run Disabled, Exploded, Disabled.
 */
using System.Collections.Generic;

namespace Common.Props
{
    public class BombModeTextAndIcon
    {
        /// <summary>
        /// Only Bomb, Missile, Vehicle and Vip have entries, and only for the listed statuses; a
        /// key such as "Bomb ArmedStep1" or "Vehicle Armed" is absent, so the indexer throws
        /// KeyNotFoundException and TryGetValue returns false.
        /// </summary>
        public static Dictionary<string, BombModeTextAndIcon> BombStats = new Dictionary<string, BombModeTextAndIcon>()
        {
            //Bomb
            { BombMode.Bomb.ToString() +" "+ BombStatus.Disabled.ToString(),
                new BombModeTextAndIcon(){ StatusLabel = "Bomb in standby", NextStatusLabel="Arm bomb", ImageName="bomb", ImageColor="LightGray" ,OnlyForGM=false,NextStatus= BombStatus.Armed}},
            {BombMode.Bomb.ToString() +" "+  BombStatus.Armed.ToString(),
                 new BombModeTextAndIcon(){  StatusLabel = "Bomb armed", NextStatusLabel="Defuse bomb", ImageName="bomb",  ImageColor="Red" ,OnlyForGM=false,NextStatus= BombStatus.Defused}},
            {BombMode.Bomb.ToString() +" "+  BombStatus.Defused.ToString(),
                 new BombModeTextAndIcon(){  StatusLabel = "Bomb defused", NextStatusLabel="Reset bomb", ImageName="bomb",  ImageColor="Black" ,OnlyForGM=true,NextStatus= BombStatus.Disabled}},
            {BombMode.Bomb.ToString() +" "+ BombStatus.Exploded.ToString(),
                 new BombModeTextAndIcon(){  StatusLabel = "Bomb exploded", NextStatusLabel="Reset bomb", ImageName="bomb",  ImageColor="Violet" ,OnlyForGM=true,NextStatus= BombStatus.Disabled}},

                //Missile
            {BombMode.Missile.ToString() +" "+  BombStatus.Disabled.ToString(),
                new BombModeTextAndIcon(){ StatusLabel = "Missile in standby",  NextStatusLabel="Launch missile", ImageName="rocket", ImageColor="LightGray" ,OnlyForGM=false,NextStatus= BombStatus.Armed}},
            {BombMode.Missile.ToString() +" "+  BombStatus.Armed.ToString(),
                 new BombModeTextAndIcon(){  StatusLabel = "Missile launched",  NextStatusLabel="Disable missile", ImageName="rocket", ImageColor="Red" ,OnlyForGM=false,NextStatus= BombStatus.Defused}},
            {BombMode.Missile.ToString() +" "+  BombStatus.Defused.ToString(),
                 new BombModeTextAndIcon(){  StatusLabel = "Missile disabled",  NextStatusLabel="Reset missile", ImageName="rocket", ImageColor="Black" ,OnlyForGM=true,NextStatus= BombStatus.Disabled}},
            {BombMode.Missile.ToString() +" "+ BombStatus.Exploded.ToString(),
                 new BombModeTextAndIcon(){  StatusLabel = "Missile target destroyed", NextStatusLabel="Reset missile", ImageName="rocket", ImageColor="Violet",OnlyForGM=true,NextStatus= BombStatus.Disabled}},
                
                //Vehicle
            {BombMode.Vehicle.ToString() +" "+  BombStatus.Disabled.ToString(),
                new BombModeTextAndIcon(){ StatusLabel = "Vehicle running",  NextStatusLabel="Destroy vehicle", ImageName="tank", ImageColor="Red" ,OnlyForGM=false,NextStatus= BombStatus.Exploded}},
            {BombMode.Vehicle.ToString() +" "+ BombStatus.Exploded.ToString(),
                 new BombModeTextAndIcon(){  StatusLabel = "Vehicle destroyed", NextStatusLabel="Reset vehicle", ImageName="tank", ImageColor="Violet",OnlyForGM=true,NextStatus= BombStatus.Disabled}},
                
                //Vip
            {BombMode.Vip.ToString() +" "+  BombStatus.Disabled.ToString(),
                new BombModeTextAndIcon(){ StatusLabel = "VIP alive",  NextStatusLabel="Kill VIP", ImageName="vip", ImageColor="Red" ,OnlyForGM=false,NextStatus= BombStatus.Exploded}},
            {BombMode.Vip.ToString() +" "+ BombStatus.Exploded.ToString(),
                 new BombModeTextAndIcon(){  StatusLabel = "VIP killed", NextStatusLabel="Reset VIP", ImageName="vip", ImageColor="Violet",OnlyForGM=true,NextStatus= BombStatus.Disabled}}
        };
        public string StatusLabel { get; set; }
        public string NextStatusLabel { get; set; }
        /// <summary>
        /// Worked step: from key "Missile Armed" the action is "Disable missile" and NextStatus is
        /// Defused, giving the next key "Missile Defused".
        /// </summary>
        public BombStatus NextStatus { get; set; }
        public string ImageName { get; set; }
        /// <summary>
        /// A colour name such as LightGray, Red, Black or Violet; each status uses the same colour
        /// across modes, except the Vehicle and Vip Disabled entries, which are Red rather than
        /// LightGray.
        /// </summary>
        public string ImageColor { get; set; }
        /// <summary>
        /// True on every entry whose NextStatus is Disabled, that is each reset step, and false on
        /// all the others.
        /// </summary>
        public bool OnlyForGM { get; set; }

        public BombModeTextAndIcon()
        {
        }
    }
}
