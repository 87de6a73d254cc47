using System.ComponentModel;
using System.Linq;
using prireTec.Collections;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Die Zahlungsart in jeder Sprache, wie ihr Detailpanel (001 Forms/Modules/ZahlungsartDetailsPanel) sie zeigt.
    /// </summary>
    public partial class ixdaZa
    {
        private brireRix<ZahlungsartSpracheKonsistent> _lAlle;

        /// <summary>
        /// Die Zahlungsart in der Standardsprache (ihre eigenen Texte) und in jeder Sprache, für die tZahlungsartSprache
        /// eine Zeile hat; einmal gelesen, dann dieselbe Liste.
        /// </summary>
        public brireRix<ZahlungsartSpracheKonsistent> Alle
        {
            get
            {
                if (_lAlle == null)
                {
                    _lAlle = new brireRix<ZahlungsartSpracheKonsistent>();
                    cylatroSpracheused oStandard = cylatroSpracheusedList.Standard;
                    _lAlle.Add(new ZahlungsartSpracheKonsistent(this, null, true, false) { kSprache = oStandard.kSprache });
                    var lSprachen = new ixdaZaspracheList();
                    lSprachen.fillListFromDB("SELECT * FROM tZahlungsartSprache WHERE kZahlungsart = @kZahlungsart AND kSprache <> @kSprache", true,
                        new pelriTix("kZahlungsart", kZahlungsart), new pelriTix("kSprache", oStandard.kSprache));
                    foreach (ixdaZasprache oSprache in lSprachen.ToList())
                    {
                        _lAlle.Add(new ZahlungsartSpracheKonsistent(this, oSprache, false, false));
                    }
                }

                return _lAlle;
            }
        }

        /// <summary>
        /// Die Zahlungsart in einer Sprache: Name und Drucktexte der Sprache (in der Standardsprache die der Zahlungsart
        /// selbst, sonst ihre Zeile in tZahlungsartSprache), die übrigen Werte für alle Sprachen gleich aus tZahlungsart.
        /// </summary>
        public class ZahlungsartSpracheKonsistent : INotifyPropertyChanged
        {
            private readonly ixdaZa _oZahlungsart;
            private readonly ixdaZasprache _oSprache;
            private readonly bool _bIstStandard;
            private int _kSprache;

            /// <param name="oZahlungsart">Die Zahlungsart.</param>
            /// <param name="oSprache">Ihre Zeile der Sprache; ohne eine (und nicht in der Standardsprache) eine neue.</param>
            /// <param name="bIstStandard">Ob es die Standardsprache ist, deren Texte die Zahlungsart selbst hält.</param>
            /// <param name="bNeu">Ob die Sprache der Zahlungsart neu hinzukommt.</param>
            public ZahlungsartSpracheKonsistent(ixdaZa oZahlungsart, ixdaZasprache oSprache, bool bIstStandard, bool bNeu)
            {
                _oZahlungsart = oZahlungsart;
                _bIstStandard = bIstStandard;
                _oSprache = bIstStandard ? null : oSprache ?? new ixdaZasprache { kZahlungsart = oZahlungsart.kZahlungsart };
                _kSprache = _oSprache?.kSprache ?? 0;
            }

            public event PropertyChangedEventHandler PropertyChanged;

            private void Geaendert(string cName) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(cName));

            public int kSprache
            {
                get { return _kSprache; }
                set
                {
                    _kSprache = value;
                    if (_oSprache != null)
                    {
                        _oSprache.kSprache = value;
                    }

                    Geaendert(nameof(kSprache));
                }
            }

            public string cName
            {
                get { return _bIstStandard ? _oZahlungsart.cName : _oSprache.cName; }
                set { if (_bIstStandard) _oZahlungsart.cName = value; else _oSprache.cName = value; Geaendert(nameof(cName)); }
            }

            public string cPrtString
            {
                get { return _bIstStandard ? _oZahlungsart.cPrtString : _oSprache.cPrtString; }
                set { if (_bIstStandard) _oZahlungsart.cPrtString = value; else _oSprache.cPrtString = value; Geaendert(nameof(cPrtString)); }
            }

            public string cPrtStringVor
            {
                get { return _bIstStandard ? _oZahlungsart.cPrtStringVor : _oSprache.cPrtStringVor; }
                set { if (_bIstStandard) _oZahlungsart.cPrtStringVor = value; else _oSprache.cPrtStringVor = value; Geaendert(nameof(cPrtStringVor)); }
            }

            public string cPaymentOption
            {
                get { return _oZahlungsart.cPaymentOption; }
                set { _oZahlungsart.cPaymentOption = value; Geaendert(nameof(cPaymentOption)); }
            }

            public string cKonto
            {
                get { return _oZahlungsart.cKonto; }
                set { _oZahlungsart.cKonto = value; Geaendert(nameof(cKonto)); }
            }

            public bool IstLastschrifteneinzugsfaehig
            {
                get { return _oZahlungsart.nLastschrift == 1; }
                set { _oZahlungsart.nLastschrift = value ? 1 : 0; Geaendert(nameof(IstLastschrifteneinzugsfaehig)); }
            }

            public bool IstAuslieferungVorZahlungMoeglich
            {
                get { return _oZahlungsart.IstAuslieferungVorZahlungMoeglich; }
                set { _oZahlungsart.nAusliefernVorZahlung = value ? 1 : 0; Geaendert(nameof(IstAuslieferungVorZahlungMoeglich)); }
            }
        }
    }
}
