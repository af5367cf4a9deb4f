/*
 * Keeps counters under one id for full and short packets sent, packets received and notifications
 * sent.
 */
using System;

namespace Common
{
    public class GameCounters
    {
        public Guid Id { get; set; }
        public long FullSentPackets { get; set; }
        public long ShortSentPackets { get; set; }
        public long ReceivedPackets { get; set; }
        public long SentNotifications { get; set; }
    }
}
