namespace Mobile
{
    /// <summary>
    /// The app's shared state.
    /// </summary>
    public class App
    {
        /// <summary>
        /// The signed-in player and the game joined, created once for the app's life.
        /// </summary>
        public static GameStatus GameStatus { get; } = new GameStatus();
    }
}
