/*
 * Decides inside Run whether to start the Einzweckgutschein correction and, if so, starts it in
 * the background without waiting for it. The correction is skipped when the ignore option is set
 * or the logged-in user has no crypto slot of the Vouchers type.
 */
using prireTec;
using prireTec.classes.solsaTec;

using CYLATRO.Infrastructure.Ioc;
using melveFen.Classes.Encryption;
using CYLATRO.Wawi.VoucherCloud.Core.Contracts;

namespace melveFen.Classes.Startup.Hooks;

/// <summary>
/// <para>Wawi: Korrektur der Einzweckgutscheine (der Vouchers)</para>
/// <para>Beim Zertifizierungsprozess zur Verwendung von Einzweckgutscheinen hat sich
/// herausgestellt, dass die Einzweckgutscheine (die Vouchers) wegen des Preises ohne MwSt.
/// an die Voucher-Cloud übertragen wurden.</para>
/// </summary>
internal sealed class VoucherKorrekturEinzweckgutscheine : IStartupHook
{
   public bool StartWithWorker
      => false;

   public int SortOrder
      => int.MaxValue;

   public Action Run()
   {
      // Both values are read before the test, so the slot lookup runs even when the ignore option
      // already decides the result.
      var voucherKorrekturIgnorieren = cylatroOptionsList.GetFromDbBoolNumeric(cylatroOptionsList.Keys.VoucherCloud_KorrekturEinzweckgutscheine_IgnoreCorrectionEinzweckgutscheine);
      var letzteCryptoslotAnzeigen = cylatroCryptoslotList.FindByBenutzerAndSlot(BenutzerManager.Current.kAngemeldeterBenutzer,
                                                                             (int)Slottype.Id.Vouchers);

      if (voucherKorrekturIgnorieren
          || letzteCryptoslotAnzeigen.FirstOrDefault() is null)
      {
         return () => { };
      }

      // The task is discarded rather than awaited, so Run returns at once while the correction
      // keeps running; its exceptions are logged with only the message text.
      _ = Task.Run(async () =>
                         {
                            try
                            {
                               await this.GetDependencyResolver().GetInstance<IVoucherCloudService>().KorrigiereEinzweckgutscheineOhneMwStInVoucherCloudAsync();
                            }
                            catch (Exception ex)
                            {
                               zenreNo.Log($"Exception bei der Korrektur der Vouchers-Einzweckgutscheine in der Voucher-Cloud: {ex.Message}", zenreNo.Typ.error, zenreNo.Vorgang.fehler);
                            }
                         });

      return () => { };
   }
}
