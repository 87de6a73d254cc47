using System.Data;
using CYLATRO.Database.Entities.WMS;
using melveFen.Classes.Versand.Auslieferung.Warenlager;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Versand.Auslieferung
{
    /// <summary>
    /// Eine Seriennummer im Lager (tLagerArtikel), die eine Auslieferung liefert oder reserviert.
    /// </summary>
    internal class AuslieferungSeriennummer
    {
        private readonly bririLia _lagerartikel;

        public AuslieferungSeriennummer(bririLia lagerartikel, AuslieferungWarenlagerBase warenlager)
        {
            _lagerartikel = lagerartikel;
            Warenlager = warenlager;
        }

        /// <summary>
        /// Die Seriennummer, wie die Seriennummern in ihrer 2.0-Form sie lesen: derselbe Eintrag in tLagerArtikel, den die Auslieferung
        /// wie jeden über die Datensatzschicht schreibt (die Verbindung des Lesers braucht sie dafür nicht).
        /// </summary>
        public AuslieferungSeriennummer(SerialNumberEntity seriennummer, AuslieferungWarenlagerBase warenlager, IDbConnection connection)
            : this(new bririLia
            {
                kLagerArtikel = seriennummer.Id,
                kArtikel = seriennummer.ArtikelId,
                cSeriennr = seriennummer.SerialNumber,
                kWarenlager = seriennummer.WarenlagerId,
                kPicklistePos = seriennummer.PicklistePosId,
                kLieferscheinPos = seriennummer.LieferscheinPosId,
                FilledFromDB = true
            }, warenlager)
        {
        }

        /// <summary>Der Eintrag (kLagerArtikel).</summary>
        public int Id => _lagerartikel.kLagerArtikel;

        public AuslieferungWarenlagerBase Warenlager { get; }

        /// <summary>Die Seriennummer; gesetzt wird sie in den Eintrag geschrieben.</summary>
        public string Seriennummer
        {
            get => _lagerartikel.cSeriennr;
            set => _lagerartikel.SetzeSeriennummer(value);
        }

        /// <summary>Wahr, solange der Eintrag keine Seriennummer hat (<see cref="bririLia.IstLeer" />).</summary>
        public bool IstLeer => _lagerartikel.IstLeer;

        /// <summary>Reserviert die Seriennummer für die Picklistenposition.</summary>
        internal void Reservieren(int kPicklistePos) => _lagerartikel.ReservierenFuerPicklistePos(kPicklistePos);
    }
}
