/*
 * Defines the building blocks of the eBay mass-update list view: enums for the editable fields,
 * their value kinds, the operations and the source tables, plus small records describing a field
 * and an operation. DatenQuellen loads lookup lists from the database on first use and caches
 * them. SetzeZellenfarben colours every cell of the virtual list by comparing each column with the
 * field and operation stored for its row. The static constructor fills three address-country
 * condition templates keyed by customer type. SqlDbParameterManager hands out sequentially
 * numbered SQL parameter names and collects their values.
 */
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using melveFen.Forms.Ebay.Plattform.MassenAenderung;

namespace melveFen.Classes.Ebay
{
    public partial class EbayHelper
    {
        public partial class ListViewHelperMassenUpdate
        {
            /// <summary>
            /// Value kind of a field; OperationsInfo carries the same kind, which ties an operation
            /// to the kind of field it applies to.
            /// </summary>
            public enum DatenbankFeldArt
            {
                NichtZugeordnet,
                String,
                Numeric,
                DateTime,
                Enumerable, 
                Dialog
            }
            /// <summary>
            /// NichtZugeordnet is the first member, so a default DatenbankFeld value means "not
            /// assigned", which IstNichtZugeordnet tests for.
            /// </summary>
            public enum DatenbankFeld
            {
                NichtZugeordnet,
                Angebotstitel,
                Angebotsmenge,
                Angebotspreis,
                Vorlagenname,
                VerknuepfungZuKatalogdatenAktiv,
                Startzeit,
                Endzeit,
                Besucherzaehler,
                Zahlungshinweis,
                PaypalEmail,
                Bearbeitungszeit,
                Artikelstandort,
                Plz,
                Land,
                Schnellversand,
                VersandkostenUebernimmtVerkaeufer,
                VersandregelInland,
                VersandregelInternational,
                RuecknahmeAkzeptiert, 
                Angebotsnummer,
                VersanddatenZahlungsmethoden
            }

            /// <summary>
            /// NichtZugeordnet is again the zero value, so an uninitialised Operation reads as
            /// unassigned.
            /// </summary>
            public enum Operation
            {
                NichtZugeordnet,
                BeginntMit,
                BeginntNichtMit,
                EndetMit,
                EndetNichtMit,
                Enthaelt,
                EnthaeltNicht,
                IstGenauString,
                IstNichtGenau,
                IstLeer,
                IstNichtLeer,
                KleinerAls,
                GroesserAls,
                Gleich,
                IstGenauDateTime,
                VorDem,
                NachDem,
                IstEnumerable,
                Zuweisung, 
                GleichVerfuegbar
            }

            /// <summary>
            /// NoTable is the default and marks a field that is bound to neither table.
            /// </summary>
            public enum Tabelle
            {
                NoTable,
                EbayItem,
                EbayBeschreibungsTemplate
            }

            /// <summary>
            /// Each lookup property below loads its data on the first read and returns the cached
            /// object afterwards, so later database changes are not seen by the same instance.
            /// </summary>
            private class DatenQuellen
            {
                int? m_nPkSelectedEbayUser;
                List<int> m_lPksEbayItem;
                /// <summary>
                /// Static, so the country list is loaded once and shared by every DatenQuellen
                /// instance.
                /// </summary>
                static Dictionary<string, string> s_laender;
                Dictionary<string, string> m_versandprofile;
                VersanddatenZahlungsmethoden m_zahlungsmethoden;
                public DatenQuellen(int? nPkSelectedEbayUser, List<int> lPksEbayItem)
                {
                    m_nPkSelectedEbayUser = nPkSelectedEbayUser;
                    m_lPksEbayItem = lPksEbayItem;
                }

                public static Dictionary<string, string> Laender
                {
                    get
                    {
                        if (s_laender == null)
                        {
                            s_laender = new Dictionary<string, string>();
                            var loDbEbayLaenderList = new prireTec.classes.solsaTec.cylatroEbay_de_laenderList();
                            loDbEbayLaenderList.getAllObjectsSortedByDescription();
                            foreach (prireTec.classes.solsaTec.cylatroEbay_de_laender loDbEbaySchippingProfile in loDbEbayLaenderList)
                            {
                                // Maps Description to Country; Dictionary.Add throws
                                // ArgumentException if two countries share a Description.
                                s_laender.Add(loDbEbaySchippingProfile.Description, loDbEbaySchippingProfile.Country);
                            }
                        }
                        return s_laender;
                    }
                }

                public Dictionary<string, string> Versandprofile
                {
                    get
                    {
                        if (m_versandprofile == null)
                        {
                            m_versandprofile = new Dictionary<string, string>();
                            // An empty name/ID pair is always the first entry, ahead of the loaded
                            // profiles.
                            m_versandprofile.Add("", "");
                            var loDbEbaySchippingProfileList = new prireTec.classes.solsaTec.cylatroEbay_shippingprofilesList();
                            // With no selected eBay user, the profiles of all users are loaded;
                            // otherwise only those of that user, ordered by name in both cases.
                            if (!m_nPkSelectedEbayUser.HasValue)
                            {
                                loDbEbaySchippingProfileList.getAllOrderByName();
                            }
                            else
                            {
                                loDbEbaySchippingProfileList.getAllForEbayUserOrderByName((int)m_nPkSelectedEbayUser);
                            }
                            foreach (prireTec.classes.solsaTec.cylatroEbay_shippingprofiles loDbEbaySchippingProfile in loDbEbaySchippingProfileList)
                            {
                                // Profiles whose eBay user key is not positive are skipped; a
                                // duplicate DiscountProfileName would make Add throw.
                                if (loDbEbaySchippingProfile.EbayUser.kEbayuser > 0)
                                {
                                    m_versandprofile.Add(loDbEbaySchippingProfile.DiscountProfileName, loDbEbaySchippingProfile.DiscountProfileID);
                                }
                            }
                        }
                        return m_versandprofile;
                    }
                }

                /// <summary>
                /// Built from the item keys on the first read; the setter replaces the cached
                /// object, and assigning null makes the next read build a fresh one.
                /// </summary>
                public VersanddatenZahlungsmethoden Zahlungsmethoden
                {
                    get
                    {
                        if (m_zahlungsmethoden == null)
                        {
                            m_zahlungsmethoden = new VersanddatenZahlungsmethoden(m_lPksEbayItem);
                        }
                        return m_zahlungsmethoden;
                    }
                    set
                    {
                        m_zahlungsmethoden = value;
                    }
                }
            }

            /// <summary>
            /// Describes one editable field: its enum value, value kind, column name, caption and
            /// table. Werte, bErlaubeLeer, SqlTyp and bIstSonderfeld are left at null or false by
            /// the constructor.
            /// </summary>
            private class DatenbankFeldInfo
            {
                public DatenbankFeld eDatenbankFeld;
                public DatenbankFeldArt eDatenbankFeldArt;
                public string DatenfeldName;
                public string Caption;
                public Tabelle eTabelle;
                public Dictionary<string, string> Werte;
                public bool bErlaubeLeer;
                public SqlDbType? SqlTyp;
                public bool bIstSonderfeld;

                public DatenbankFeldInfo(DatenbankFeld datenbankFeld, DatenbankFeldArt datenbankFeldArt, string datenfeldName, string caption, Tabelle tabelle)
                {
                    eDatenbankFeld = datenbankFeld;
                    eDatenbankFeldArt = datenbankFeldArt;
                    DatenfeldName = datenfeldName;
                    Caption = caption;
                    eTabelle = tabelle;
                }
            }

            /// <summary>
            /// Value type whose eOperation is fixed at construction while the kind and captions
            /// stay writable; the tooltip is null unless one is passed.
            /// </summary>
            private struct OperationsInfo
            {
                public readonly Operation eOperation;
                public DatenbankFeldArt eDatenbankFeldArt;
                public string Caption;
                public string CaptionToolTip;

                public OperationsInfo(Operation operation, string caption, DatenbankFeldArt datenbankFeldArt, string captionToolTip = null)
                {
                    eOperation = operation;
                    eDatenbankFeldArt = datenbankFeldArt;
                    Caption = caption;
                    CaptionToolTip = captionToolTip;
                }

            }

            private void SetzeZellenfarben()
            {
                // Walks every row of the virtual list from 0 to VirtualListSize - 1 and every
                // sub-item of each row, so the work grows with rows times columns.
                for (int i = 0; i <= ((ListView)oCylatroListView).VirtualListSize - 1; i++)
                {
                    var li = oCylatroListView.getLVI(i);
                    // The row's Tag must hold a cylatroObject, otherwise the cast throws.
                    var cylatroObject = (prireTec.cylatroObject)li.Tag;
                    for (int j = 0; j <= (li.SubItems.Count - 1); j++)
                    {
                        var oMassenUpdateOperationsFormList = oCylatroListView.GetHeaderByIndex(j);
                        string columnName = oMassenUpdateOperationsFormList.Member;
                        // Column name of the field assigned to this row, compared below with the
                        // column name of the NichtZugeordnet entry.
                        string textInList = GetDatenfeldName(DatenbankFeldVon(cylatroObject));
                        var li_subItem = li.SubItems[j];
                        // A cell gets EditableCellColor in three cases: the ShippingOption column;
                        // the discount-profile display-name column when Kq2dNKX8KHG returns more
                        // than one entry for the row; or the UUID column when the row's field is
                        // assigned and its operation is not IstLeer, IstNichtLeer or
                        // GleichVerfuegbar. Every other cell is transparent. For example, a UUID
                        // cell whose row uses Enthaelt on Angebotstitel is coloured, but not one
                        // whose row uses IstLeer.
                        li_subItem.BackColor = (columnName == prireTec.Globals.DBConst.EbayItem.ShippingOption) ||
                                                (columnName == prireTec.Globals.DBConst.EbayDiscountProfile.DisplayName &&
                                                 Kq2dNKX8KHG(cylatroObject).Count > 1) ||
                                                (columnName == prireTec.Globals.DBConst.EbayItem.UUID &&
                                                 getDatenbankFeldInfo(
                                                    DatenbankFeld.NichtZugeordnet).DatenfeldName != textInList && !new[]
                                                    {
                                                        Operation.IstLeer,
                                                        Operation.IstNichtLeer,
                                                        Operation.GleichVerfuegbar
                                                    }.Contains(getOperationsInfo(cylatroObject).eOperation))
                            ? oCylatroListView.EditableCellColor
                            : Color.Transparent;
                    }
                }
            }

            private DatenbankFeld DatenbankFeldVon(prireTec.cylatroObject oCylatroObject) => 
                getDatenbankFeldInfo(oCylatroObject).eDatenbankFeld;

            /// <summary>
            /// True for every value kind except NichtZugeordnet.
            /// </summary>
            private static bool IstZugeordnet(DatenbankFeldArt fieldArt) => fieldArt != DatenbankFeldArt.NichtZugeordnet;

            /// <summary>
            /// Builds a Zuweisung operation with the fixed caption "kann nicht gesetzt werden." and
            /// an empty, not null, tooltip.
            /// </summary>
            private static OperationsInfo ErstelleZuweisungsOperation(DatenbankFeldArt fieldArt) =>
                new OperationsInfo(Operation.Zuweisung, "kann nicht gesetzt werden.", fieldArt, "");

            private string GetDatenfeldName(DatenbankFeld c) => getDatenbankFeldInfo(c).DatenfeldName;

            private DatenbankFeld ErmittleDatenbankFeld(prireTec.cylatroObject c) => 
                getDatenbankFeldInfo(c).eDatenbankFeld;

            private static bool IstNichtZugeordnet(DatenbankFeld c) => c == DatenbankFeld.NichtZugeordnet;

            private static string GetCaption(OperationsInfo c) => c.Caption;

            static ListViewHelperMassenUpdate()
            {
                ybmdNh4vdUK = new Dictionary<string, string>()
                {
                    { "Privat", "Adr.LaenderDisplayName = {0} OR Adr.FirmaLaenderDisplayName = {0} OR Adr.FirmaLaenderEbayName = {0}" },
                    { "Gewerbe", "Adr.LaenderDisplayName = {0} OR Adr.FirmaLaenderDisplayName = {0} OR Adr.FirmaLaenderEbayName = {0}" }
                };
                XM5dNtu6LVC = new Dictionary<string, string>()
                {
                    { "Privat", "Adr.LaenderISO = {0} OR Adr.FirmaLaenderISO = {0} OR Adr.FirmaLaenderEbayISO = {0}" },
                    { "Gewerbe", "Adr.LaenderISO = {0} OR Adr.FirmaLaenderISO = {0} OR Adr.FirmaLaenderEbayISO = {0}" }
                };
                // Unlike the two equality templates, which match if any of the three columns is
                // equal, this one joins NOT IN tests with AND, so a row matches only when none of
                // the three country names is in the list.
                D8jdNXykBBY = new Dictionary<string, string>()
                {
                    { "Privat", "Adr.LaenderDisplayName NOT IN ({0}) AND Adr.FirmaLaenderDisplayName NOT IN ({0}) AND Adr.FirmaLaenderEbayName NOT IN ({0})" },
                    { "Gewerbe", "Adr.LaenderDisplayName NOT IN ({0}) AND Adr.FirmaLaenderDisplayName NOT IN ({0}) AND Adr.FirmaLaenderEbayName NOT IN ({0})" }
                };
            }

        }


        /// <summary>
        /// Collects parameter values and hands out a unique name for each one, numbered within this
        /// instance.
        /// </summary>
        public class SqlDbParameterManager
        {
            int m_nAddValueID;
            readonly List<prireTec.pelriTix> m_Parameter;
            /// <summary>
            /// ToArray returns a new array, so values added later do not appear in an earlier
            /// result.
            /// </summary>
            public prireTec.pelriTix[] getSqlDbParameters() => m_Parameter.ToArray();

            public string addValue(string value)
            {
                // Post-increment: the first call returns "@par1" and leaves the counter at 2, so
                // the next call returns "@par2".
                string cParameterName = "@par" + m_nAddValueID++;
                m_Parameter.Add(new prireTec.pelriTix(cParameterName, value));
                return cParameterName;
            }

            public SqlDbParameterManager()
            {
                // Numbering starts at 1, so the names run @par1, @par2 and so on.
                m_nAddValueID = 1;
                m_Parameter = new List<prireTec.pelriTix>();
            }
        }
    }
}
