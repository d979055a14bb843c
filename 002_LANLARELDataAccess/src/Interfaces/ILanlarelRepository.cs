/*
 * Repository over Organization entities exchanged as LanlarelDto, adding ExecuteSp, which takes an
 * spParam.
 */
using LANLAREL.Core.Dto;
using LANLAREL.DataAccess.DataModel;

namespace LANLAREL.DataAccess.Interfaces
{
    public interface ILanlarelRepository : IBaseRepository<Organization, LanlarelDto>
    {
        void ExecuteSp(Core.Params.spParam spDto);
    }
}
