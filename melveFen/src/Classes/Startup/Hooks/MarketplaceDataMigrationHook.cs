/*
 * Resolves the marketplace data migration service and runs it synchronously inside Run. Nothing
 * here catches its exceptions, so a failure leaves Run as an exception.
 */
using System;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Sync.Contracts;

namespace melveFen.Classes.Startup.Hooks;
public class MarketplaceDataMigrationHook : IStartupHook
{
   public bool StartWithWorker => false;
   
   public Action Run()
   {
      var resolver = this.GetInstanceResolver();
      var service = resolver.GetInstance<IMarketplaceDataMigrationService>();
      service.Run();
      
      return () => { };
   }
   public int SortOrder => Int32.MaxValue;
}
