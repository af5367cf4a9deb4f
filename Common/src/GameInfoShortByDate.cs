/*
 * Groups short game summaries under a year and a month, both held as strings.
 */
using System.Collections.Generic;

namespace Common
{
    public class GameInfoShortByDate
    {
        public string Year { get; set; }
        public string Month { get; set; }
        public List<GameInfoShort> Games { get; set; }
    }
}
