using System;
using System.ComponentModel;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Die Spalten einer Währung, die ihre Verwaltung zeigt; jeder gesetzte Wert wird der gebundenen Oberfläche gemeldet.
    /// </summary>
    public partial class cylatroWaehrung : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>Das Zeichen der Währung in HTML (cNameHTML).</summary>
        public string cNameHTML
        {
            get { return get("cNameHTML", true); }
            set { set("cNameHTML", value); }
        }

        public string cTrennzeichenCent
        {
            get { return get("cTrennzeichenCent", true); }
            set { set("cTrennzeichenCent", value); }
        }

        public string cTrennzeichenTausend
        {
            get { return get("cTrennzeichenTausend", true); }
            set { set("cTrennzeichenTausend", value); }
        }

        /// <summary>Wann der Umrechnungsfaktor zuletzt aktualisiert wurde.</summary>
        public DateTime dAktualisiert
        {
            get { return getDate("dAktualisiert"); }
            set { set("dAktualisiert", value); }
        }

        /// <summary>Das Zeichen steht vor dem Betrag (nVorBetrag).</summary>
        public bool VorBetrag
        {
            get { return getInt("nVorBetrag") == 1; }
            set { set("nVorBetrag", value ? 1 : 0); }
        }

        /// <summary>Die Standardwährung (nStandard), deren Faktor 1 ist.</summary>
        public bool IstStandard
        {
            get { return getInt("nStandard") == 1; }
            set { set("nStandard", value ? 1 : 0); }
        }

        protected override void OnMemberChanged(string cName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(cName == "nStandard" ? nameof(IstStandard) : cName == "nVorBetrag" ? nameof(VorBetrag) : cName));
        }
    }
}
