/*
 * Contract for the VAT id check dialog. Initialize receives the address view model and the
 * KundeKey, GetStatus and GetResultMessage expose the result, and CloseCommand closes the dialog.
 * The dialog is disposable, so its owner must dispose it.
 */
using System;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Infrastructure.Shared;
using CYLATRO.Mvvm.Controller;
using CYLATRO.Wawi.Contracts.Windows.Dialog;

namespace CYLATRO.Wawi.Kundenverwaltung.Contracts.VatCheck.Dialog
{
   public interface IUstIdPruefungDialogController:IDialogController, IController, IDisposable, ICloseAware
   {
      UstidPruefungStatus GetStatus();
      string GetResultMessage();
      void Initialize(IUstidPruefungAdressDataViewModel adresse, KundeKey kundeKey);
      WindowSettings DefaultWindowSettings { get; }
      IDialogCommandViewModel CloseCommand { get; }
   }
}
