/*
 * Maps VCS Lite and VCS booking-data view models to IAmazonBuchungsdatenFailed objects, using a
 * private implementation. Both overloads copy the same fields. They differ in how position
 * identifiers are passed and in which error-code property is set; the other one keeps its default
 * value. The Select runs lazily, so the input list is read only when the result is enumerated.
 */
using CYLATRO.Data.Contracts.TransferObjects.Amazon.Buchungsdaten;
using CYLATRO.Wawi.Amazon.Contracts.BuchungsdatenKorrekturWizard;
using melveFen.Forms.Marktplatzverwaltung.AmazonBuchungsdaten.Models;

namespace melveFen.ControllerClasses.Amazon {
    internal static class AmazonBuchungsdatenService {
        public static IEnumerable<IAmazonBuchungsdatenFailed> GetFailed(List<VcsLiteBuchungsdatenViewModel> vcsLiteBuchungsdatenViewModels) {
            // Each position identifier is cast to long to fit the constructor. VcsFehlercode is
            // never set here and stays at its default.
            return vcsLiteBuchungsdatenViewModels.Select(entity => new BuchungsdatenFailed(entity.OrderIdList, entity.PositionIdentifier.Select(item => (long)item)) {
                Identifier = entity.Identifier,
                Bezug = entity.OriginalVatInvoiceNumber,
                Error = entity.MeldungMitFehlerCode,
                Documenttype = (int)entity.DocumentType,
                Brutto = entity.SummeBrutto,
                Currency = entity.Currency,
                VcsLiteFehlercode = entity.VcsLiteFehlercode,
                FehlgeschlagenAnzahl = entity.FehlgeschlagenAnzahl
            });
        }

        public static IEnumerable<IAmazonBuchungsdatenFailed> GetFailed(List<VcsBuchungsdatenViewModel> vcsBuchungsdatenViewModels) {
            // Position identifiers go in unchanged. VcsLiteFehlercode stays at its default.
            return vcsBuchungsdatenViewModels.Select(entity => new BuchungsdatenFailed(entity.OrderIdList, entity.PositionIdentifier) {
                Identifier = entity.Identifier,
                Bezug = entity.OriginalVatInvoiceNumber,
                Error = entity.MeldungMitFehlerCode,
                Documenttype = (int)entity.DocumentType,
                Brutto = entity.SummeBrutto,
                Currency = entity.Currency,
                VcsFehlercode = entity.VcsFehlercode,
                FehlgeschlagenAnzahl = entity.FehlgeschlagenAnzahl
            });
        }

        /// <summary>
        /// The two lists are get-only and created empty, so each object keeps the same list
        /// instances and only their contents change.
        /// </summary>
        private class BuchungsdatenFailed : IAmazonBuchungsdatenFailed {
            public List<long> PositionIdentifier { get; } = [];
            public List<string> OrderIdList { get; } = [];

            /// <summary>
            /// AddRange copies the elements, so later changes to the source sequences do not affect
            /// this object. A null argument throws ArgumentNullException.
            /// </summary>
            public BuchungsdatenFailed(IEnumerable<string> orderIdList, IEnumerable<long> positionIdentifier) {
                OrderIdList.AddRange(orderIdList);
                PositionIdentifier.AddRange(positionIdentifier);
            }

            public string Identifier { get; set; }
            public string Bezug { get; set; }
            public string Error { get; set; }
            public int FehlgeschlagenAnzahl { get; set; }
            public decimal Brutto { get; set; }
            public string Currency { get; set; }
            public int Documenttype { get; set; }
            public VcsFehlercode VcsFehlercode { get; set; }
            public VcsLiteFehlercode VcsLiteFehlercode { get; set; }
        }
    }
}
