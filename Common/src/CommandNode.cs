/*
 * Builds a command tree in which each node at a player level lists its commanders and soldiers,
 * holds its child nodes and links back up to its parent.
 */
using System;
using System.Collections.Generic;

namespace Common
{
    public class CommandNode
    {
        public Guid Id { get; set; }
        public PlayerLevel Level { get; set; }
        public string Name { get; set; }//Team name, Squad name etcetera.
        public List<PlayerNode> Commanders { get; set; }
        public List<PlayerNode> Soldiers { get; set; }
        public List<CommandNode> SubNodes { get; set; }
        public CommandNode UpperNode { get; set; }
    }
}
