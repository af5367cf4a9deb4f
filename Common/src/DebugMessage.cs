/*
 * Pairs a nickname with a free-text debug message.
 */
namespace Common
{
    public class DebugMessage
    {
        public string Nickname { get; set; }
        public string Message { get; set; }
    }
}
