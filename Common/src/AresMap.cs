/*
 * Holds a named map with its creator id, a timestamp and an untyped list of shapes.
 */
using System;
using System.Collections.Generic;

namespace Common
{
    public class AresMap
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public Guid CreatorId { get; set; }
        public DateTime Timestamp { get; set; }
        public List<Object> Shapes { get; set; }
    }
}
