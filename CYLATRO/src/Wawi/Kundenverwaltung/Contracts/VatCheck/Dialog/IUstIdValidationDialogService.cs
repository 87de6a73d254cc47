/*
 * Runs an asynchronous VAT id check for a KundeKey from landDtoFirma, the typed address, the id
 * string and kundeFirma, and reports through the passed view model.
 */
using System.Threading.Tasks;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.CommonSelectors;
using CYLATRO.Wawi.Editors.Core.Contracts.TransferObjects;

namespace CYLATRO.Wawi.Kundenverwaltung.Contracts.VatCheck.Dialog
{
   public interface IUstIdValidationDialogService
   {
      Task Validate(IUstidPruefungViewModel viewModel, KundeKey kundeKey, LandDto landDtoFirma, ITypisierteAdresse adresse, string ustId, FirmaKey kundeFirma);
   }
}
