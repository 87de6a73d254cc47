/*
 * Event data for a found search result: the constructor reads from a
 * cylatroListViewExUniversalfilter control only the one object that belongs to the given
 * SearchFilterMode, leaving the other four null. SelectedPK then picks that object's key by the
 * same mode, so a handler can get the primary key without knowing which kind of object was found.
 */
using System;
using prireTec.classes.solsaTec;

namespace talteNor.cylatroListViewEx.Filter
{
    public class cylatroResultFound : EventArgs
    {
        /// <summary>
        /// Chooses both which field the constructor fills and which key SelectedPK reads; it is set
        /// once in the constructor and has no setter.
        /// </summary>
        SearchFilterMode myFilterMode;
        jallaZa oArtikel = null;
        cylatroBestellung oBestellung = null;
        cylatroKunde oKunde = null;
        cylatroLieferant oLieferant = null;
        cylatroLieferschein oLieferschein = null;

        public jallaZa SelectedArtikel
        {
            get
            {
                return this.oArtikel;
            }
        }

        public cylatroBestellung Bestellung
        {
            get
            {
                return this.oBestellung;
            }
        }

        public cylatroKunde Kunde
        {
            get
            {
                return this.oKunde;
            }
        }

        public cylatroLieferant Lieferant
        {
            get
            {
                return this.oLieferant;
            }
        }

        public cylatroLieferschein Lieferschein
        {
            get
            {
                return this.oLieferschein;
            }
        }

        /// <summary>
        /// Returns the key of the object stored for the current mode as a long, or 0 when that
        /// object is null or the mode is none of the five listed. Example: mode Kunde with a
        /// control whose Kunde was null leaves oKunde null, so the Kunde case breaks out and 0 is
        /// returned.
        /// </summary>
        public long SelectedPK
        {
            get
            {
                switch(this.myFilterMode)
                {
                    case SearchFilterMode.Artikel:
                        if (this.oArtikel != null)
                        {
                            return this.oArtikel.kArtikel;
                        }
                        break;

                    case SearchFilterMode.Bestellung:
                        if (this.oBestellung != null)
                        {
                            return this.oBestellung.kBestellung;
                        }
                        break;

                    case SearchFilterMode.Kunde:
                        if (this.oKunde != null)
                        {
                            return this.oKunde.kKunde;
                        }
                        break;

                    case SearchFilterMode.Lieferant:
                        if (this.oLieferant != null)
                        {
                            return this.oLieferant.kLieferant;
                        }
                        break;

                    case SearchFilterMode.Lieferschein:
                        if (this.oLieferschein != null)
                        {
                            return this.oLieferschein.kLieferschein;
                        }
                        break;
                }

                return 0;
            }
        }

        public cylatroResultFound(SearchFilterMode myFilterMode, cylatroListViewExUniversalfilter oControl)
        {
            this.myFilterMode = myFilterMode;
            // oControl is read only for the five handled modes, so it must be non-null for those;
            // for any other mode it is never touched and all object fields stay null.
            switch (myFilterMode)
            {
                case SearchFilterMode.Artikel:
                    this.oArtikel = oControl.SelectedArtikel;
                    break;

                case SearchFilterMode.Bestellung:
                    this.oBestellung = oControl.Bestellung;
                    break;

                case SearchFilterMode.Kunde:
                    this.oKunde = oControl.Kunde;
                    break;

                case SearchFilterMode.Lieferant:
                    this.oLieferant = oControl.Lieferant;
                    break;

                case SearchFilterMode.Lieferschein:
                    this.oLieferschein = oControl.Lieferschein;
                    break;
            }

        }
    }
}
