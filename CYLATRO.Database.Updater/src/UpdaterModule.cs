/*
 * Registers the SQL updater services with the type registrar when the module is configured.
 */
using CYLATRO.Framework.Database.SqlUpdater;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Infrastructure.Modularity;

namespace CYLATRO.Database.Updater;

public class UpdaterModule : CoreModuleBase
{
	public override void Configure(ITypeRegistrar typeRegistrar)
	{
		typeRegistrar.AddSqlUpdater();
	}
}
