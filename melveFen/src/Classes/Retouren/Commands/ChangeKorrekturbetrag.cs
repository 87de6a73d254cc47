using prireTec.classes.Models.Retouren.ValueObjects;

namespace melveFen.Classes.Retouren.Commands
{
    /// <summary>	A command to change what the credit note of a return corrects: an amount, shipping costs, whole bills of materials. </summary>
    public class ChangeKorrekturbetrag : RetoureServiceCommand
    {
        public ChangeKorrekturbetrag(RetoureId retoureId, decimal korrekturBetrag, string kommentar, bool versandkostenErstatten,
            bool stuecklisteKomplettGutschreiben)
            : base(retoureId)
        {
            KorrekturBetrag = korrekturBetrag;
            Kommentar = kommentar;
            VersandkostenErstatten = versandkostenErstatten;
            StuecklisteKomplettGutschreiben = stuecklisteKomplettGutschreiben;
        }

        public decimal KorrekturBetrag { get; }

        public string Kommentar { get; }

        public bool VersandkostenErstatten { get; }

        public bool StuecklisteKomplettGutschreiben { get; }
    }
}
