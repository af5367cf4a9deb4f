namespace Common
{
    /// <summary>
    /// The full details of a game, sent beside the join reply.
    /// </summary>
    public class GameInfo
    {
    }
}
