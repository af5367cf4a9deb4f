/*
 * A code tied to a team colour, with flags for reuse and prior use and an integer value.
 */
namespace Common.Props
{
    public class KeyCode
    {
        public string TeamColor { get; set; }
        public string Code { get; set; }
        public bool CanBeReused { get; set; }
        public bool WasUsed { get; set; }
        public int Value { get; set; }

        public KeyCode()
        {
        }
    }
}
