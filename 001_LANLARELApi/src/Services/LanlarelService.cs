/*
 * Thin pass-through to the repository. The repository runs the procedure named in the spParam, and
 * callers read the rows from that same object's ResultSet afterwards.
 */
using LANLAREL.Api.Interfaces;
using LANLAREL.Core.Params;
using LANLAREL.DataAccess.Interfaces;

namespace LANLAREL.Api.Services
{
    public class LanlarelService : ILanlarelService
    {
        private readonly ILanlarelRepository _lanlarelRepository;

        public LanlarelService(ILanlarelRepository lanlarelRepository)
        {
            _lanlarelRepository = lanlarelRepository;
        }

        public void ExecuteSp(spParam spDto)
        {
            _lanlarelRepository.ExecuteSp(spDto);
        }
    }
}
