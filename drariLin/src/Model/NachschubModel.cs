/*
 * Holds one row of data as properties, each backed by its own private field and routed through the
 * Get and Set helpers inherited from prireTec.cylatroObject. Quantities are doubles, keys and
 * flags are ints, identifying texts are strings and dErstellt is a DateTime. Nothing in the class
 * computes, checks or links values. The quantity fields stay independent of one another, so any
 * relation between them is up to the code that fills the object. Two read-only properties at the
 * end expose OffeneMenge and Bestellungen under a second name.
 */
using System;

namespace drariLin.Model
{
    public class NachschubModel : prireTec.cylatroObject
    {
        double _Bestellungen;
        double _OffeneMenge;
        string _cArtNr;
        string _cArtName;
        string _cBarcode;
        string _cHAN;
        string _cISBN;
        System.DateTime _dErstellt;
        double _fBenoetigteMenge;
        double _fFehlendeMengeImPickbereich;
        double _fMenge;
        /// <summary>
        /// Both backing fields share one declaration. Each still belongs to its own property,
        /// fMengeImPickbereich and fMengeMax.
        /// </summary>
        double _fMengeImPickbereich, _fMengeMax;
        int _kArtikel;
        int _kWarenLagerPlatz;
        int _nBild;
        int _nCharge;
        int _nMHD;
        int _nRow;
        int _nSort;

        /// <summary>
        /// Every property here follows one pattern. The getter hands its backing field to
        /// Get&lt;T&gt;, and the setter passes the field by ref, so Set can replace the field
        /// itself. A new property needs both a field and this pair of calls.
        /// </summary>
        public int kArtikel
        {
            get { return Get<int>(_kArtikel); }
            set { Set(ref _kArtikel, value); }
        }

        public string cArtNr
        {
            get { return Get<string>(_cArtNr); }
            set { Set(ref _cArtNr, value); }
        }

        public string cArtName
        {
            get { return Get<string>(_cArtName); }
            set { Set(ref _cArtName, value); }
        }

        public string cBarcode
        {
            get { return Get<string>(_cBarcode); }
            set { Set(ref _cBarcode, value); }
        }

        public string cHAN
        {
            get { return Get<string>(_cHAN); }
            set { Set(ref _cHAN, value); }
        }

        public string cISBN
        {
            get { return Get<string>(_cISBN); }
            set { Set(ref _cISBN, value); }
        }

        /// <summary>
        /// The backing field is declared after the property. Field order inside a class has no
        /// effect on C#, so this works the same as the fields declared at the top.
        /// </summary>
        public string cASIN
        {
            get { return Get<string>(_cASIN); }
            set { Set(ref _cASIN, value); }
        }
        string _cASIN;

        public string cUPC
        {
            get { return Get<string>(_cUPC); }
            set { Set(ref _cUPC, value); }
        }
        string _cUPC;

        public int nCharge
        {
            get { return Get<int>(_nCharge); }
            set { Set(ref _nCharge, value); }
        }

        public int nMHD
        {
            get { return Get<int>(_nMHD); }
            set { Set(ref _nMHD, value); }
        }

        public int kWarenLagerPlatz
        {
            get { return Get<int>(_kWarenLagerPlatz); }
            set { Set(ref _kWarenLagerPlatz, value); }
        }

        public double fBenoetigteMenge
        {
            get { return Get<double>(_fBenoetigteMenge); }
            set { Set(ref _fBenoetigteMenge, value); }
        }

        public double fMenge
        {
            get { return Get<double>(_fMenge); }
            set { Set(ref _fMenge, value); }
        }

        /// <summary>
        /// Like cASIN and cUPC, this property's backing field is declared just below it rather than
        /// with the other fields.
        /// </summary>
        public string cWarenlagerPlatz
        {
            get { return Get<string>(_cWarenlagerPlatz); }
            set { Set(ref _cWarenlagerPlatz, value); }
        }
        string _cWarenlagerPlatz;

        public int nSort
        {
            get { return Get<int>(_nSort); }
            set { Set(ref _nSort, value); }
        }

        public double fMengeMax
        {
            get { return Get<double>(_fMengeMax); }
            set { Set(ref _fMengeMax, value); }
        }

        public int nBild
        {
            get { return Get<int>(_nBild); }
            set { Set(ref _nBild, value); }
        }

        public int nRow
        {
            get { return Get<int>(_nRow); }
            set { Set(ref _nRow, value); }
        }

        public double OffeneMenge
        {
            get { return Get<double>(_OffeneMenge); }
            set { Set(ref _OffeneMenge, value); }
        }

        public double Bestellungen
        {
            get { return Get<double>(_Bestellungen); }
            set { Set(ref _Bestellungen, value); }
        }

        public System.DateTime dErstellt
        {
            get { return Get<System.DateTime>(_dErstellt); }
            set { Set(ref _dErstellt, value); }
        }

        public double fMengeImPickbereich
        {
            get { return Get<double>(_fMengeImPickbereich); }
            set { Set(ref _fMengeImPickbereich, value); }
        }

        public double fFehlendeMengeImPickbereich
        {
            get { return Get<double>(_fFehlendeMengeImPickbereich); }
            set { Set(ref _fFehlendeMengeImPickbereich, value); }
        }

        /// <summary>
        /// These two have no field and no setter. They read OffeneMenge and Bestellungen on each
        /// access, so they always return whatever those properties currently return.
        /// </summary>
        public double fOffeneMenge { get { return this.OffeneMenge; } }
        public double fOffeneBestellungen { get { return this.Bestellungen; } }
    }
}
