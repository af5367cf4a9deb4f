namespace Common
{
    /// <summary>
    /// A point of interest carried by a player's position report.
    /// </summary>
    public class POI
    {
    }
}
