namespace Common
{
    /// <summary>
    /// A game's summary, as listed by date and in a player's event statistics.
    /// </summary>
    public class GameInfoShort
    {
    }
}
