/*
 * Pairs a Props record with a status string and a timestamp.
 */
using System;

namespace Common.Props
{
    public class PropsAndStatus
    {
        public Props Props { get; set; }
        public string Status { get; set; }
        public System.DateTime LastTimestamp { get; set; }
    }
}
