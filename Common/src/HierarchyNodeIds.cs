/*
 * Holds optional team, company, platoon and squad ids as public fields.
 */
using System;

namespace Common
{
    public class HierarchyNodeIds
    {
        public Guid? TeamId;
        public Guid? CompanyId;
        public Guid? PlatoonId;
        public Guid? SquadId;
    }
}
