/*
 * Wraps a single static StructureMap container. It scans the Api and DataAccess assemblies, so
 * each interface resolves to its conventionally named class, for example ISetupService to
 * SetupService, with constructor dependencies filled from the same scan.
 */
using LANLAREL.Core.Enums;
using LANLAREL.Core.Models;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;

namespace LANLAREL.Api
{
    public class StructureMap
    {
        private static readonly global::StructureMap.Container _container = new global::StructureMap.Container();

        public static void ConfigureStructureMap()
        {
            _container.Configure(config =>
            {
                config.Scan(scan =>
                {
                    scan.Assembly("LANLAREL.Api");
                    scan.Assembly("LANLAREL.DataAccess");

                    scan.WithDefaultConventions();
                });
            });
        }

        public static T GetInstance<T>(string key = null)
        {
            // A key selects a named instance. Without a key, the default instance for T is
            // returned.
            return key == null ? _container.GetInstance<T>() : _container.GetInstance<T>(key);
        }
    }
}
