namespace prireTec.classes.solsaTec.Verkauf
{
    /// <summary>
    /// Was zu jedem Auftrag (Verkauf.tAuftrag) gehört: ob er schreibgeschützt ist und ob seine Rechnung extern erstellt wurde.
    /// </summary>
    public class cylatroAuftragBase : cylatroObject
    {
        /// <summary>Ob der Auftrag nur gelesen werden darf (nIstReadOnly); Nein ist 0.</summary>
        public enum ReadOnlyTyp
        {
            Nein = 0,

            /// <summary>Schreibgeschützt, weil die Rechnung gesperrt ist (extern erstellt: 013's ReadOnlyType.InvoicedExternally, 1).</summary>
            IstInvoiceLocked = 1,

            /// <summary>Schreibgeschützt, wie die SCX-Auftragsanlage Aufträge mit extern erstellter Rechnung anlegt (013's ReadOnlyType.ChangesForbidden, 2; die Zahl ist gewählt).</summary>
            ReadOnly = 2
        }

        /// <summary>Ob die Rechnung des Auftrags außerhalb der Wawi erstellt wurde (nIstExterneRechnung); Nein ist 0.</summary>
        public enum ExterneRechnungTyp
        {
            Nein = 0,

            /// <summary>Nur die Rechnung wird extern erstellt, die übrige Ausgabe in der Wawi (013's ExternalSalesInvoiceType.NoInvoice, 2).</summary>
            JaNurRechnungExtern = 2,

            /// <summary>Rechnung und Ausgabe extern, wie die SCX-Auftragsanlage es setzt (013's ExternalSalesInvoiceType.NoInvoiceNoOutput, 1; die Zahl ist gewählt).</summary>
            ReadOnly = 1
        }

        public cylatroAuftragBase(string cTabelle, params string[] aPrimaerschluessel)
            : base(cTabelle, aPrimaerschluessel)
        {
        }

        /// <summary>
        /// Ein Auftrag, der nur seinen Schlüssel hält: <see cref="cylatroObject.updateInDB"/> schreibt danach nur die Werte,
        /// die gesetzt werden (so gibt die Verkaufsverwaltung Aufträge zur eigenen Rechnung frei).
        /// </summary>
        public static cylatroAuftrag CreateForUpdate(int kAuftrag)
        {
            var oAuftrag = new cylatroAuftrag();
            oAuftrag.kAuftrag = kAuftrag;
            oAuftrag.FilledFromDB = true;
            return oAuftrag;
        }
    }
}
