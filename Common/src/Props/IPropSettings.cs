/*
 * The one member BombSettings and DominationSettings share, letting PropSettingsAndType.Settings
 * hold either.
 */
using System.Collections.Generic;

namespace Common.Props
{
    public interface IPropSettings
    {
        List<string> VisibilityAsTeamsColors { get; set; }
    }
}
