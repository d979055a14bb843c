using LANLAREL.Core.Params;
using LANLAREL.DataAccess.Context;

namespace LANLAREL.Api.Interfaces
{
    public interface ILanlarelService
    {
        void ExecuteSp(spParam spParam);
    }
}
