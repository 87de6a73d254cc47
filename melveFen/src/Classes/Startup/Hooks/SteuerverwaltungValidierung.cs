/*
 * Shows one of two dialogs inside Run, chosen by a numeric boolean option read from the database,
 * and in every case returns an action that does nothing.
 */
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Steuern.Contracts.SteuereinstellungenHabenBeispieldaten;
using CYLATRO.Wawi.Steuern.Contracts.Steuervalidierung;

using System.Diagnostics;

using Option = prireTec.classes.solsaTec.cylatroOptionsList.Keys;

namespace melveFen.Classes.Startup.Hooks;
internal class SteuerverwaltungValidierung : IStartupHook
{
   public bool StartWithWorker => false;

   public int SortOrder => Int32.MaxValue;

   public Action Run()
   {
      try
      {
         // When the option is set, only the ISteuereinstellungenHabenBeispieldatenDialogService
         // dialog is shown and ShowMeldungen is skipped.
         if (prireTec.classes.solsaTec.cylatroOptionsList.GetFromDbBoolNumeric(Option.Wawi_SteuerverwaltungAktiv_BeispieldatenGeladen))
         {
            var steuereinstellungenHabenBeispieldatenDialogService =
               this.GetDependencyResolver()
                   .GetInstance<ISteuereinstellungenHabenBeispieldatenDialogService>();
            steuereinstellungenHabenBeispieldatenDialogService.ShowDialog();
            return () => { };
         }

         var steuervalidierungDialogService =
            this.GetDependencyResolver()
                .GetInstance<ISteuervalidierungDialogService>();
         steuervalidierungDialogService.ShowMeldungen();
      }
      catch (Exception ex)
      {
         // A failure while reading the option or showing a dialog is only written to the trace, so
         // Run still returns normally.
         Trace.WriteLine($"[StartupHook] [{nameof(SteuerverwaltungValidierung)}] Fehler: {ex}");
      }

      return () => { };
   }
}
