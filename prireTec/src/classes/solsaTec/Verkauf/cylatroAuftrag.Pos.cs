namespace prireTec.classes.solsaTec.Verkauf
{
    /// <summary>
    /// Der Shop, der Kunde und die Rechnungsadresse eines Auftrags, wie die Bestandskorrektur der POS-Aufträge sie liest (in keiner
    /// Datei, aus ihren Aufrufen geschrieben).
    /// </summary>
    public partial class cylatroAuftrag
    {
        /// <summary>Der Shop des Auftrags (tShop über <see cref="kShop"/>).</summary>
        public drameTor Shop => new drameTor(kShop ?? 0);

        /// <summary>Der Kunde des Auftrags (tKunde); ein leerer, wenn der Auftrag keinen hat.</summary>
        public cylatroKunde Kunde => new cylatroKunde(kKunde ?? 0);

        /// <summary>Die Rechnungsadresse des Auftrags (Verkauf.tAuftragAdresse, nTyp 1); leer, wenn er keine hat.</summary>
        public cylatroAuftragadresse Rechnungsadresse
        {
            get
            {
                var oAdresse = new cylatroAuftragadresse();
                oAdresse.fillFromDB(kAuftrag, (int)CYLATRO.Wawi.Editors.Core.Contracts.TransferObjects.AdressTyp.Rechnungsadresse);
                return oAdresse;
            }
        }
    }
}
