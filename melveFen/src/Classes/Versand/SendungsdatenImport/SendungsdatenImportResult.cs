/*
 * Holds one imported shipment row for display in a list. SendungsdatenImportReader fills the ID,
 * date, tracking number and info, and links a Lieferschein or Versand it finds for the ID. Status
 * is worked out again on every read from cId and those links, so it changes as soon as a link is
 * set. Fehlercode, cStatus and Success all derive from Status.
 */
namespace melveFen.Classes.Versand.SendungsdatenImport
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.Remoting;
    using System.Text.RegularExpressions;
    using eus4fsUra60Dryv9b2;
    using prireTec;
    using prireTec.Attributes;
    using prireTec.classes.solsaTec;
    using prireTec.Reflection;

    [VirtualMemberAttribute]
    public class SendungsdatenImportResult : cylatroObjectTable
    {
        /// <summary>
        /// The column that the result list sorts by, descending: the rows with errors first.
        /// </summary>
        public const string ColOrder = nameof(Fehlercode);

        [DisplayName("Status")]
        public int Fehlercode
        {
            get
            {
                // Codes follow the enum order: Ok is 0, FehlerUngueltigeIdSpalte is 1 and
                // FehlerIdNichtGefunden is 2, so a descending sort lists unfound IDs first.
                return (int)Status;
            }
        }

        /// <summary>
        /// Whether the row can be imported; the result list colours each row by it.
        /// </summary>
        [DisplayName("Erfolg")]
        public bool Success
        {
            get { return Status == ResultStatus.Ok; }
        }

        [DisplayName("ID")]
        public string cId { get; set; }

        [DisplayName("Versanddatum")]
        public DateTime? dVersandDatum { get; set; }

        [DisplayName("Tracking-Nummer")]
        public string cTrackingNummer { get; set; }

        // Lieferschein-Nr
        [DisplayName("Lieferschein-Nr.")]
        public string cLieferscheinNr
        {
            get
            {
                // Returns an empty string, not null, when no Lieferschein is linked, even if the
                // row is linked to a Versand.
                return oLieferschein != null ? oLieferschein.cLieferscheinNr : "";
            }
        }

        [DisplayName("Versandinformationen")]
        public string cVersandInfo { get; set; }

        [DisplayName("Status")]
        public string cStatus
        {
            get
            {
                return Fehlercode.GetDisplayName<ResultStatus>();
            }
        }

        [Browsable(false)]
        public ResultStatus Status
        {
            get
            {
                // The format check comes first, so an ID that fails the pattern reports code 1
                // even if a link was set. A null cId would make Regex.IsMatch throw, but the
                // reader's GetValue never yields null.
                if (!Regex.IsMatch(cId, eSTtrkpk2xnMmkLUTv.eHJNYN113(1248744)))
                {
                    return ResultStatus.FehlerUngueltigeIdSpalte;
                }

                // Either link is enough, so a row matched only to a Versand still counts as Ok.
                if (oLieferschein == null && oVersand == null)
                {
                    return ResultStatus.FehlerIdNichtGefunden;
                }

                return ResultStatus.Ok;
            }
        }

        [Browsable(false)]
        public cylatroLieferschein oLieferschein { get; set; }

        [Browsable(false)]
        public cylatroVersand oVersand { get; set; }

        /// <summary>
        /// The order of the members fixes the numbers exposed through Fehlercode, so new members
        /// belong at the end.
        /// </summary>
        public enum ResultStatus
        {
            [Description("in Ordnung")]
            Ok,

            [Description("ID-Spalte hat ungültiges Format")]
            FehlerUngueltigeIdSpalte,

            [Description("Lieferschein nicht in der Datenbank gefunden")]
            FehlerIdNichtGefunden
        }
    }
}
