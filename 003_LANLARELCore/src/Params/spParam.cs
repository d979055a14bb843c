using System.Collections.Generic;
using System.Data;

namespace LANLAREL.Core.Params
{
    /// <summary>
    /// A stored procedure call: its name, its parameters and the table its result is loaded into.
    /// </summary>
    public class spParam
    {
        public string SpName { get; set; }
        public object SpParams { get; set; } = new Dictionary<string, object>();
        public DataTable ResultSet { get; } = new DataTable();
    }
}
