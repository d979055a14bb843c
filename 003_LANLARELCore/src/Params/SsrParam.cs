/*
 * Report filter carrying company and group id strings and a from_date and to_date pair; nothing
 * here validates them.
 */
using System;

namespace LANLAREL.Core.Params
{
    public class SsrParam
    {
        /// <summary>
        /// Comma-separated ids.
        /// </summary>
        public string comp_ids { get; set; }
        public string group_ids { get; set; }
        public DateTime from_date { get; set; }
        public DateTime to_date { get; set; }
    }
}
