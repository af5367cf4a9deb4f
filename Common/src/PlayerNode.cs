namespace Common
{
    /// <summary>
    /// A player as a leaf of the command tree (CommandNode.Commanders and Soldiers).
    /// </summary>
    public class PlayerNode
    {
    }
}
