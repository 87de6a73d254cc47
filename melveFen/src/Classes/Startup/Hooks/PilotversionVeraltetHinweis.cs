/*
 * Shows the warning inside Run, not in the returned action, when the executing assembly's file was
 * last written before midnight 56 days ago.
 */
using System.IO;
using System.Reflection;

using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;

namespace melveFen.Classes.Startup.Hooks
{
   /// <summary>
   /// Warns at the start when the program is an outdated pilot version.
   /// </summary>
   internal class PilotversionVeraltetHinweis : IStartupHook
   {
      /// <summary>
      /// This property has no initializer, so it stays false.
      /// </summary>
      public bool StartWithWorker { get; }
      public int SortOrder { get; } = Int32.MaxValue;

      public Action Run()
      {
         var f = new FileInfo(Assembly.GetExecutingAssembly().Location);
         // A file written at any time 57 days ago is older than the cut-off and triggers the
         // warning; one written at noon 56 days ago is not.
         if (f.LastWriteTime < DateTime.Today.AddDays(-56))
         {
            DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage("Bitte installieren Sie zeitnah eine neue Version.", "Sie verwenden eine veraltete Pilotversion von CYLATRO-Wawi.", MessageBoxButton.Ok, MessageBoxIcon.Error);
         }
         return () => { };
      }
   }
}
