/*
 * ResetStatus, SetError, SetSuccess and SetInvalid are the calls through which a check reports its
 * result, and Status reads that result back.
 */
using System;
using CYLATRO.Mvvm.Command;

namespace CYLATRO.Wawi.Kundenverwaltung.Contracts.VatCheck.Dialog
{
   public interface IUstidPruefungViewModel
   {
      CommandBase Command { get; }
      bool IsBusy { get; set; }
      void ResetStatus();
      void SetError(string message);
      void SetSuccess(DateTime? validationDate);
      void SetInvalid();
      UstidPruefungStatus Status { get; }
   }
}
