/*
 * Checks whether ExistsFehlerhafteEinzweckgutscheinEinloesung reports a problem and, if so,
 * returns an action that shows an error message box. The service query runs inside Run, while the
 * message box appears only when the returned action is invoked; that action captures the resolver.
 * When nothing is found, the returned action does nothing.
 */
using melveFen.Classes.Startup.Resources;

using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.Dialog;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using CYLATRO.Wawi.VoucherCloud.Core.Contracts.Features.EinzweckgutscheinEinloesungKorrektur;

namespace melveFen.Classes.Startup.Hooks;

internal sealed class FehlerhafteVoucherEinloesungenCheck : IStartupHook
{
   public bool StartWithWorker
      => false;

   public int SortOrder
      => Int32.MaxValue;

   public Action Run()
   {
      var resolver = this.GetDependencyResolver();
      var service = resolver.GetInstance<IEinzweckgutscheinEinloesungKorrekturService>();

      if (service.ExistsFehlerhafteEinzweckgutscheinEinloesung() is false)
      {
         return () => { };
      }

      return () =>
             {
                var messageBox = resolver.GetInstance<IMessageWindowService>();
                var closeButton = new DialogCommandViewModel(CYLATRO.Wawi.Contracts.Properties.Resources.CommonButton_Schließen,
                                                             null,
                                                             false,
                                                             true);
                // A single close command is the only choice offered in the message box.
                var commands = new List<IDialogCommandViewModel>
                               {
                                  closeButton
                               };

                // Environment.NewLine is passed as format argument {0} of the resource text, so
                // the text decides where its line breaks go.
                messageBox.ShowCustomMessage(string.Format(StartupResources.Wawi_Startup_FehlerhafteVoucherEinloesungenCheck_Messagebox_Text, Environment.NewLine),
                                             StartupResources.Wawi_Startup_FehlerhafteVoucherEinloesungenCheck_Messagebox_Caption,
                                             commands,
                                             MessageBoxIcon.Error);
             };
   }
}
