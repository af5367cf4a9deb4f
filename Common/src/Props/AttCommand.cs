/*
 * A command for the prop with this Id: CommandType plus fields for an active team number, a bomb
 * status and visible team colours.
 */
using System.Collections.Generic;

namespace Common.Props
{
    public class AttCommand
    {
        public System.Guid Id { get; set; }
        public AttCommandType CommandType { get; set; }
        public int ActiveTeam { get; set; }
        public BombStatus BombStatus { get; set; }
        public List<string> VisibilityAsTeamsColors { get; set; }
    }
}
