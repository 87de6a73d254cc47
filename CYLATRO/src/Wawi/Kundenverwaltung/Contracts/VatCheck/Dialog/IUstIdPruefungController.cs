/*
 * Pairs an async UstidPruefen call with the view model that shows its state.
 */
using System.Threading.Tasks;

namespace CYLATRO.Wawi.Kundenverwaltung.Contracts.VatCheck.Dialog
{
   public interface IUstIdPruefungController
   {
      Task UstidPruefen();
      IUstidPruefungViewModel UstidPruefungViewModel { get; }
   }
}
