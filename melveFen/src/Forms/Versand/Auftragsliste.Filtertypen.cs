/*
 * Defines the filter choices for this order list as three enums, plus static helpers that read
 * single values from an order object or its WMS release record. It also has a nested predicate
 * class that matches order positions to an order property by position key; set its field first,
 * then call the match method once per position.
 */
using System;
using System.Windows.Forms;
using talteNor.cylatroForm;
using privaNix.Forms;
using melveFen.Exports;
using valbeRex.Generator.Dashboards.Users;
using prireTec;
using prireTec.classes.solsaTec;
using prireTec.querybldr2;
using lormeDor;
using lormeDor.cylatroException;
using mellaRel;
using lanvaFen.cylatroMath;
using Mail;

namespace melveFen.Forms.Versand
{
    public partial class Auftragsliste : cylatroForm, IRefreshAble
    {
        /// <summary>
        /// Members carry explicit numbers, so inserting or reordering members does not change the
        /// numbers of the existing ones.
        /// </summary>
        public enum AuftragslisteType
        {
            Alle = 0,
            KategorieLieferbar = 1,
            KomplettLieferbar = 2,
            Teillieferbar = 3,
            DropshippingMoeglich = 4,
            KategorieNichtLieferbar = 5,
            ZahlungErforderlich = 6,
            NichtLieferbar = 7,
            EinkaufErforderlich = 8
        }

        public enum ZusatzinfoFilter
        {
            Alle = 0,
            MitZusatzinfos = 1,
            OhneZusatzinfos = 2
        }

        public enum WMSFreigabeFilter
        {
            Alle = 0,
            MitWMSFreigabe = 1,
            OhneWMSFreigabe = 2
        }

        private static DateTime getLieferDt(cylatroObject c)
        {
            return c.getDate(tVersand.lieferdatum);
        }

        private static string getLogistiker(cylatroObject c)
        {
            return c.getSafe("logistiker");
        }

        /// <summary>
        /// Returns false when getSafe gives null or an empty string; any other text counts as a
        /// shipping note.
        /// </summary>
        private static bool HasVersandhinweis(cylatroObject c)
        {
            return !string.IsNullOrEmpty(c.getSafe("cVersandhinweis"));
        }

        private static cylatroBestellungwmsfreigabe GetWMSFreigabe(cylatroBestellung oBestellung)
        {
            return oBestellung.WMSFreigabe;
        }

        /// <summary>
        /// These flag readers take the release record returned by GetWMSFreigabe and return one
        /// field each, so filters can combine them.
        /// </summary>
        private static bool IsTeillieferungErlaubt(cylatroBestellungwmsfreigabe oWMSFreigabe)
        {
            return oWMSFreigabe.TeillieferungErlaubt;
        }

        private static bool IsVorkommissionieren(cylatroBestellungwmsfreigabe oWMSFreigabe)
        {
            return oWMSFreigabe.Vorkommissionieren;
        }

        private static bool IsGesperrt(cylatroBestellungwmsfreigabe oWMSFreigabe)
        {
            return oWMSFreigabe.Sperre;
        }

        private static bool IsPriorisiert(cylatroBestellungwmsfreigabe oWMSFreigabe)
        {
            return oWMSFreigabe.Priorisiert;
        }

        #region loadData

        #region nonStatic
        #region selectComponents
        #region funcs

        /// <summary>
        /// Holds one order property and tests positions against it. oBestelleigenschaft must be
        /// assigned before IsMatchingPos is called, since reading its key on null throws.
        /// </summary>
        private sealed class BestellPosFilter
        {
            public cylatroBestelleigenschaft oBestelleigenschaft;

            public bool IsMatchingPos(cylatroObject oPos)
            {
                // Compares position keys directly: a position with key 17 matches a property whose
                // kBestellPos is 17, and one with key 18 does not.
                if (oPos.getInt(tBestellPos.kBestellPos, false) == oBestelleigenschaft.kBestellPos)
                {
                    return true;
                }

                return false;
            }
        }

        #endregion funcs

        #endregion selectComponents
        #endregion nonStatic
        #endregion loadData
    }
}
