/*
 * Runs a named stored procedure and loads its rows into the caller's ResultSet, on top of the
 * BaseRepository typed over Organization and LanlarelDto.
 */
using LANLAREL.Core.Dto;
using LANLAREL.DataAccess.DataModel;
using LANLAREL.DataAccess.Interfaces;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Data.SqlClient;

namespace LANLAREL.DataAccess.Repositories
{
    public class LanlarelRepository: BaseRepository<Organization, LanlarelDto>, ILanlarelRepository
    {
        /// <summary>
        /// Call the stored procedure defined in the base system
        /// .</summary>
        /// <param name="spDto">Contains Sp Params and Sp Name</param>
        public void ExecuteSp(Core.Params.spParam spDto)
        {
            // Clearing first keeps rows from an earlier call out of this result.
            spDto.ResultSet.Clear();
            using (var connection = Connection.Database.Connection)
            {
                // The connection may already be open, so it is opened only when it is not.
                if (connection.State != ConnectionState.Open)
                {
                    connection.Open();
                }
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = spDto.SpName;
                    command.CommandType = CommandType.StoredProcedure;
                    // SpParams must be a Dictionary<string, object>; any other type fails this
                    // cast with InvalidCastException, and each key becomes a parameter name as
                    // given.
                    foreach (KeyValuePair<string, object> entry in (Dictionary<string, object>)spDto.SpParams)
                    {
                        SqlParameter p = new SqlParameter(entry.Key, entry.Value);
                        command.Parameters.Add(p);
                    }

                    using (var dr = command.ExecuteReader())
                    {
                        spDto.ResultSet.Load(dr, LoadOption.OverwriteChanges);
                    }
                }
                connection.Close();
            }
        }

    }
}
