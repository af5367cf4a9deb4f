/*
 * Bundles a prop kind with its settings, which can be any IPropSettings such as BombSettings or
 * DominationSettings, optionally under a prop Guid; SoldProps records a device's model, sale time
 * and whether it may connect.
 */
namespace Common.Props
{
    public class PropSettingsAndTypeAndId
    {
        public System.Guid Id { get; set; }
        public PropSettingsAndType PropSettingsAndType { get; set; }
    }

    public class PropSettingsAndType
    {
        public PropsTypes Type { get; set; }
        public IPropSettings Settings { get; set; }
    }

    public class SoldProps
    {
        public System.Guid Id { get; set; }
        public System.DateTime SoldOn { get; set; }
        public bool AllowConnection { get; set; }
        public PropsModels Model { get; set; }
    }
}
