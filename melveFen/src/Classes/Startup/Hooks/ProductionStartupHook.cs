/*
 * Run does no work itself; when invoked, the returned action resolves IPpsMainService and blocks
 * on RefreshAsync until it completes.
 */
using System;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Pps.Core.Contracts.Services;
using CYLATRO.Shared.Threading;

namespace melveFen.Classes.Startup.Hooks;

internal class ProductionStartupHook : IStartupHook
{
   public bool StartWithWorker => true;

   public Action Run()
   {
      return () => this.GetDependencyResolver().GetInstance<IPpsMainService>().RefreshAsync().RunSync();
   }

   public int SortOrder => 100;
}
