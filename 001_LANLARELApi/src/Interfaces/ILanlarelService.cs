/*
 * Contract for running a named stored procedure described by an spParam.
 */
using LANLAREL.Core.Params;

namespace LANLAREL.Api.Interfaces
{
    public interface ILanlarelService
    {
        void ExecuteSp(spParam spParam);
    }
}
