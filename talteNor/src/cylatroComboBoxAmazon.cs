/*
 * Fills a Windows Forms combo box with one of many lists, picked by an enum value, and turns the
 * chosen entry into a filter for a list view. Each init overload clears the items and hands off to
 * a private fill method. These methods build cylatroComboBoxItemAmazon entries, either from fixed
 * values or from database queries. Some query results are cached in fields, so later fills reuse
 * rows from the first call. After a fill, PushSQLWhereIntoItems attaches a SQL condition to each
 * item and registers the box as a filter on a cylatroListView or cylatroListViewEx. The
 * cylatroListViewEx variant also refreshes that view whenever the selection changes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using prireTec;
using System.Drawing;
using System.IO;
using prireTec.classes.solsaTec;
using talteNor.cylatroListViewEx;


namespace talteNor
{
    /// <summary>
    /// Browsable(false) keeps the class out of the designer's property browser; it has no effect on
    /// how the items are filled.
    /// </summary>
    [Browsable(false)]
    public class cylatroComboBoxAmazon : talteNor.cylatroComboBoxAmazonBase
    {


        /// <summary>
        /// Each member selects one fill method, but not every overload accepts every member.
        /// Bestellungen_Erinnerung works only through init(select, key). The three Druckvorlage
        /// members work only through init(select, eTyp); init(select) throws ArgumentException for
        /// all four of these. Lieferant, WarenLager and Firma also work with the key "+1", which
        /// adds an "all" entry.
        /// </summary>
        public enum cylatroComboBoxSelect
        {
            Account,
            Marktplatz,
            MarktplatzEU,
            PreisKalkPreisAlt,
            PreisKalkPreisAltKundengruppe,
            /// <summary>
            /// Fills a single "deaktiviert" entry whose KUser, Plattform and Kundengruppe are all
            /// "255".
            /// </summary>
            disabled,
            PreisKalkPreisNeu,
            /// <summary>
            /// Fills exactly the same customer-group list as PreisKalkPreisAltKundengruppe, because
            /// both cases in init(select) call initPreisKalkPreisAltKundengruppe.
            /// </summary>
            PreisKalkPreisNeuKundengruppe,
            PreisKalkPreisNeuAmazon,
            Preisglaettung,
            PlattformenWawi,
            WarenLagerTyp,
            WarenLagerBezeichnungTyp,
            WarenLagerGroesse,
            /// <summary>
            /// init(select) lists the warehouses without an "all" entry; init(select, "+1") puts
            /// "Alle Läger" with value "0" at the top.
            /// </summary>
            WarenLager,
            ArtikelAktiv,
            Firma,
            Land,
            Lieferant,
            Sprachen,
            /// <summary>The languages in use by their ISO code, the value their key, the standard language first.</summary>
            VersandSpracheISO,
            ZahlungsartEbay,
            Datenbanken,
            Logistiker,
            WarenLagerOhneLagerverwaltung,
            AmazonZustand,
            AdressExportVorlage,
            PreisKalkVarKombi,
            PreisKalkModifikator,
            WarenlagerOhneWMS,
            PreiskalkAmazonPreisAlt,
            /// <summary>"kein Marktplatz" (Wert "0"), dann die Amazon-Marktplätze, ihr Wert die Plattform (nPlattform).</summary>
            AmazonAlleLager,
            /// <summary>Die Warenlager, in die der Einkauf bestellt (sein einziger Aufrufer liest ihre Schlüssel); keine Datei sagt mehr.</summary>
            RefreshOnly,
            /// <summary>Die eigenen Versandarten (nEigeneVersandart = 1), ihr Wert der Schlüssel (kVersandArt), für den Versand beim Erstellen der Lieferscheine.</summary>
            VersandartInternVersandLieferschein,
            /// <summary>Die Druckvorlagen der Aufträge (3) und Lieferscheine (7), ihr FormType der Typ (die Vorlagenwahl der alten Lieferscheinverwaltung).</summary>
            DruckvorlageFuerLieferscheinverwaltungDruckvorlagenAuswahlform,
            /// <summary>Die Druckvorlagen der Versandetiketten (die Etikettenwahl der alten Lieferscheinverwaltung).</summary>
            DruckvorlageFuerLieferscheinverwaltungDruckvorlagenAuswahlformKunden,
            /// <summary>Die Druckvorlagen (tLLVorlage) des Typs, den der Aufrufer nennt (die Etikettenwahl der Lieferantendetails).</summary>
            cylatroComboBoxSelectDruckvorlagen2,
            /// <summary>Die Druckvorlagen (tDruckvorlage) der Bestellungserinnerung in der Sprache des Schlüssels, ihr ValueObject die Druckvorlage.</summary>
            Bestellungen_Erinnerung
        }

        /// <summary>
        /// Maps a marketplace domain suffix to an image key. initMarktplatz and initAccount take
        /// the platform name from its first dot onward and look that text up here; a suffix that is
        /// not listed gives null. Example: "Amazon.co.uk" gives ".co.uk", which maps to "eng".
        /// </summary>
        private readonly Hashtable htLaender = new Hashtable();

        /// <summary>Die Bilder der Länder nach dem Ende des Marktplatznamens (".de" ...).</summary>
        public Hashtable Laender => htLaender;

        /// <summary>
        /// Holds the warehouse sizes after the first initLagergroesse call; nothing here resets it,
        /// so later fills reuse those rows.
        /// </summary>
        private DataTable dtLagergroesse;
        /// <summary>
        /// Caches the Amazon platform rows for initMarktplatz, which queries them only when this
        /// field is still null.
        /// </summary>
        private DataTable dtPlattformenAmazon;
        /// <summary>
        /// Caches the customer groups for both customer-group selections, which share one fill
        /// method.
        /// </summary>
        private DataTable dtPreisAltKundengruppe;
        /// <summary>
        /// Holds the shop rows (name in column 0, key in column 1). initPlattformWawi and
        /// initPreisKalkPreisNeu share this field, so whichever method runs first loads it for
        /// both.
        /// </summary>
        private DataTable dtShop;

        /// <summary>
        /// Set by the cylatroListView overload of PushSQLWhereIntoItems; that overload also
        /// registers the filter on this view.
        /// </summary>
        cylatroListView lv;
        /// <summary>
        /// Set by the cylatroListViewEx overload of PushSQLWhereIntoItems; the SelectedIndexChanged
        /// handler reads it to refresh that view.
        /// </summary>
        cylatroListViewEx.cylatroListViewEx lvEx;

        /// <summary>
        /// Amazon
        /// </summary>        
        private DataTable oAmazon;
        /// <summary>
        /// Plattformen
        /// </summary>
        private DataTable oPlattform;

        /// <summary>
        /// Released in Dispose, but only when it is not null.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Builds the suffix-to-image table once for each instance. Hashtable.Add throws on a
        /// duplicate key, so each suffix may appear only once in this list.
        /// </summary>
        public cylatroComboBoxAmazon()
        {
            htLaender.Add(".de", "ger");
            htLaender.Add(".com", "us");
            htLaender.Add(".co.uk", "eng");
            htLaender.Add(".fr", "fre");
            htLaender.Add(".ca", "ca");
            htLaender.Add(".it", "ita");
            htLaender.Add(".es", "spa");
            htLaender.Add(".eu", "europeanunion");
            htLaender.Add(".pl", "pol");
            htLaender.Add(".be", "bel");
            htLaender.Add(".cz", "cze");
            htLaender.Add(".dk", "dan");
            htLaender.Add(".nl", "dut");
            htLaender.Add(".fi", "fin");
            htLaender.Add(".gr", "gre");
            htLaender.Add(".hu", "hun");
            htLaender.Add(".no", "nor");
            htLaender.Add(".pt", "por");
            htLaender.Add(".ru", "rus");
            htLaender.Add(".se", "swe");
            htLaender.Add(".tr", "tur");
        }

        public cylatroFilter Filter
        {
            get;set;
        }

        /// <summary>
        /// Initialisierung der ComboBox
        /// </summary>
        /// <param name="select"></param>
        public void init(cylatroComboBoxSelect select, string kBenoetigterDBKey)
        {
            // Clearing here matters for the reminder branch, which adds items without clearing
            // first. The "+1" fill methods clear again themselves.
            Items.Clear();

            // The reminder templates take the language's key; otherwise only the key "+1" is
            // accepted, and only for the three lists that can start with an "all" entry. Any other
            // key or list throws.
            if (select == cylatroComboBoxSelect.Bestellungen_Erinnerung)
            {
                // Loads the reminder templates for the given language plus the language-neutral
                // ones (kSprache 0). Sorting by kSprache DESC puts the language-specific templates
                // first when the language key is positive. Example: key "2" lists the kSprache 2
                // templates, then the kSprache 0 ones, each group ordered by kDruckvorlage.
                // int.Parse throws FormatException if the key is not numeric.
                foreach (var oDruckvorlage in new cylatroDruckvorlageList().FindCompleteBySql("kFormType = @kFormType AND kSprache IN (0, @kSprache)", "kSprache DESC, kDruckvorlage",
                             new pelriTix("@kFormType", (int)cylatroDruckvorlage.VorlagenTypen.BestellungErinnerung), new pelriTix("@kSprache", int.Parse(kBenoetigterDBKey))))
                {
                    // Value holds the template key as text, and ValueObject holds the whole
                    // template object for callers that need more than the key.
                    Items.Add(new cylatroComboBoxItemAmazon(oDruckvorlage.cName) { Value = oDruckvorlage.kDruckvorlage.ToString(), ValueObject = oDruckvorlage });
                }
            }
            else if (kBenoetigterDBKey == "+1")
            {
                // "+1" asks for a leading "all" entry. Only these three lists support one.
                switch (select)
                {
                    case cylatroComboBoxSelect.Lieferant:
                        InitLieferant(true);
                        break;
                    case cylatroComboBoxSelect.WarenLager:
                        initWarenLager(true);
                        break;
                    case cylatroComboBoxSelect.Firma:
                        // InitFirma adds "Alle Firmen" for any non-empty argument, but gives that
                        // entry no Value. The normalisation step below can therefore turn it into
                        // "0".
                        InitFirma("+1");
                        break;
                    default:
                        throw new ArgumentException();
                }
            }
            else
            {
                throw new ArgumentException();
            }

            // If the first item has a null or empty Value, it becomes "0". PushSQLWhereIntoItems
            // treats the value "0" as "no condition".
            if (Items.Count > 0 && string.IsNullOrEmpty(((cylatroComboBoxItemAmazon)Items[0]).Value))
            {
                ((cylatroComboBoxItemAmazon)Items[0]).Value = "0";
            }
        }

        /// <summary>
        /// Initialisierung der ComboBox
        /// </summary>
        /// <param name="select"></param>
        public void init(cylatroComboBoxSelect select)
        {
            // Several fill methods (InitLogistiker, InitDatenbanken, InitSprachen,
            // InitVersandSpracheISO, InitAmazonAlleLager) add items without clearing first. They
            // depend on this Clear to avoid leftovers from an earlier fill.
            Items.Clear();

            // Each case calls exactly one fill method. Some fill methods also set a selection,
            // others leave it to the caller.
            switch (select)
            {
                case cylatroComboBoxSelect.PreisKalkVarKombi:
                    PreisKalkVarKombi();
                    break;

                case cylatroComboBoxSelect.Account:
                    initAccount();
                    break;

                case cylatroComboBoxSelect.MarktplatzEU:
                    initMarktplatzEU();
                    break;

                case cylatroComboBoxSelect.Marktplatz:
                    initMarktplatz();
                    break;

                case cylatroComboBoxSelect.PreiskalkAmazonPreisAlt:
                    initPreisKalkAmazonPreisAlt();
                    break;

                case cylatroComboBoxSelect.PreisKalkPreisAlt:
                    initPreisKalkPreisAlt();
                    break;

                case cylatroComboBoxSelect.PreisKalkPreisAltKundengruppe:
                    initPreisKalkPreisAltKundengruppe();
                    break;

                case cylatroComboBoxSelect.disabled:
                    initDisabled();
                    break;

                case cylatroComboBoxSelect.PreisKalkPreisNeu:
                    initPreisKalkPreisNeu();
                    break;

                // Calls the Alt method on purpose, so the Neu selection shows the same
                // customer-group entries and values.
                case cylatroComboBoxSelect.PreisKalkPreisNeuKundengruppe:
                    initPreisKalkPreisAltKundengruppe();
                    break;

                case cylatroComboBoxSelect.PreisKalkPreisNeuAmazon:
                    initPreisKalkPreisNeuAmazon();
                    break;

                case cylatroComboBoxSelect.Preisglaettung:
                    initPreisglaettung();
                    break;

                case cylatroComboBoxSelect.PlattformenWawi:
                    initPlattformWawi();
                    break;

                case cylatroComboBoxSelect.WarenLagerTyp:
                    initLagerTyp();
                    break;

                case cylatroComboBoxSelect.WarenLagerBezeichnungTyp:
                    initLagerBezeichnungTyp();
                    break;

                case cylatroComboBoxSelect.WarenLagerGroesse:
                    initLagergroesse();
                    break;

                case cylatroComboBoxSelect.WarenLager:
                // RefreshOnly gives the same warehouse list as WarenLager, with no "all" entry.
                case cylatroComboBoxSelect.RefreshOnly:
                    initWarenLager();
                    break;

                case cylatroComboBoxSelect.WarenlagerOhneWMS:
                    initWarenLagerOhneWMS();
                    break;

                case cylatroComboBoxSelect.ArtikelAktiv:
                    InitArtikelAktiv();
                    break;

                case cylatroComboBoxSelect.Firma:
                    InitFirma();
                    break;

                case cylatroComboBoxSelect.Land:
                    InitLand();
                    break;

                case cylatroComboBoxSelect.Lieferant:
                    InitLieferant();
                    break;

                case cylatroComboBoxSelect.Sprachen:
                    InitSprachen();
                    break;

                case cylatroComboBoxSelect.VersandSpracheISO:
                    InitVersandSpracheISO();
                    break;

                case cylatroComboBoxSelect.ZahlungsartEbay:
                    InitZahlungsArtEbay();
                    break;

                case cylatroComboBoxSelect.Datenbanken:
                    InitDatenbanken();
                    break;

                case cylatroComboBoxSelect.Logistiker:
                    InitLogistiker();
                    break;

                case cylatroComboBoxSelect.WarenLagerOhneLagerverwaltung:
                    InitWarenLagerOhneLagerplatzverwaltung();
                    break;

                case cylatroComboBoxSelect.AmazonZustand:
                    InitAmazonZustand();
                    break;

                case cylatroComboBoxSelect.AdressExportVorlage:
                    InitAddressExport();
                    break;

                case cylatroComboBoxSelect.VersandartInternVersandLieferschein:
                    InitVersandartIntern();
                    break;

                case cylatroComboBoxSelect.PreisKalkModifikator:
                    InitPreisKalkModifikator();
                    break;

                case cylatroComboBoxSelect.AmazonAlleLager:
                    InitAmazonAlleLager();
                    break;

                // Reached for the Druckvorlage selections and Bestellungen_Erinnerung, which need
                // the other init overloads.
                default:
                    throw new ArgumentException();
            }
            // Same first-item normalisation as the keyed overload, applied after every successful
            // fill.
            if (Items.Count > 0 && string.IsNullOrEmpty(((cylatroComboBoxItemAmazon)Items[0]).Value))
            {
                ((cylatroComboBoxItemAmazon)Items[0]).Value = "0";
            }
        }

        /// <summary>
        /// Die Druckvorlagen (tLLVorlage) der Auswahl, ihr Wert der Schlüssel (kLLVorlage); ein anderer Typ als Undefiniert wählt nur ihn.
        /// Eine andere Auswahl als die der Druckvorlagen füllt die Liste wie <see cref="init(cylatroComboBoxSelect)"/>.
        /// </summary>
        public void init(cylatroComboBoxSelect select, cylatroDruckvorlage.VorlagenTypen eTyp)
        {
            // Every selection other than the three Druckvorlage ones is handed to init(select),
            // and eTyp is ignored.
            if (select != cylatroComboBoxSelect.DruckvorlageFuerLieferscheinverwaltungDruckvorlagenAuswahlform
                && select != cylatroComboBoxSelect.DruckvorlageFuerLieferscheinverwaltungDruckvorlagenAuswahlformKunden
                && select != cylatroComboBoxSelect.cylatroComboBoxSelectDruckvorlagen2)
            {
                init(select);
                return;
            }
            Items.Clear();
            // Picks the template types to query.
            // DruckvorlageFuerLieferscheinverwaltungDruckvorlagenAuswahlform uses Auftrag and
            // Lieferschein, cylatroComboBoxSelectDruckvorlagen2 uses the caller's eTyp, and the
            // Kunden selection uses Versandetikett.
            var aTypen = select == cylatroComboBoxSelect.DruckvorlageFuerLieferscheinverwaltungDruckvorlagenAuswahlform
                ? new[] { cylatroDruckvorlage.VorlagenTypen.Auftrag, cylatroDruckvorlage.VorlagenTypen.Lieferschein }
                : select == cylatroComboBoxSelect.cylatroComboBoxSelectDruckvorlagen2
                    ? new[] { eTyp }
                    : new[] { cylatroDruckvorlage.VorlagenTypen.Versandetikett };
            foreach (var eVorlagenTyp in aTypen)
            {
                // Skips any type that differs from eTyp, unless eTyp is Undefiniert. Example:
                // Auswahlform with eTyp Lieferschein queries only Lieferschein templates. With
                // eTyp Undefiniert it queries both types, Auftrag first. The Kunden selection with
                // any eTyp other than Versandetikett or Undefiniert ends up empty.
                if (eTyp != cylatroDruckvorlage.VorlagenTypen.Undefiniert && eTyp != eVorlagenTyp)
                    continue;
                // Runs one parameterised query per type, ordered by name. The items are grouped by
                // type, then sorted alphabetically within each group.
                DataTable dt = DB.getDataRows("SELECT kLLVorlage, cName FROM tLLVorlage WHERE nTyp = @nTyp ORDER BY cName", new pelriTix("@nTyp", (int)eVorlagenTyp));
                foreach (DataRow dr in dt.Rows)
                {
                    var rclItem = new cylatroComboBoxItemAmazon(dr["cName"].ToString(), null, null);
                    rclItem.Value = dr["kLLVorlage"].ToString();
                    // LLVorlage keeps the key as a number alongside the text Value. FormType keeps
                    // the type, so callers can tell Auftrag templates from Lieferschein templates.
                    rclItem.LLVorlage = Convert.ToInt32(dr["kLLVorlage"]);
                    rclItem.FormType = (int)eVorlagenTyp;
                    this.Items.Add(rclItem);
                }
            }
        }

        /// <summary>
        /// Fills first, then derives the SQL conditions. PushSQLWhereIntoItems only walks the items
        /// that already exist, so this order is required.
        /// </summary>
        public void init(cylatroComboBoxSelect select, cylatroListView lv, string cTable, string cColumn)
        {
            init(select);
            PushSQLWhereIntoItems(cTable, cColumn, lv);
        }

        /// <summary>
        /// Compares each item's ToString() result (not its Value) with cValue, and selects the
        /// first match. If nothing matches, the current selection stays unchanged.
        /// </summary>
        public void SelectByValue(string cValue)
        {
            foreach (var item in this.Items)
            {
                if (item.ToString() == cValue)
                {
                    SelectedItem = item;
                    break;
                }
            }
        }

        /// <summary>
        /// Stores the view and gives each real entry a WHERE fragment. The fragment is built as
        /// table.column, "=", and a value that depends on the column. Afterwards one cylatroFilter
        /// over this box is added to the view.
        /// </summary>
        public void PushSQLWhereIntoItems(string cTable, string cColumn, cylatroListView lv)
        {
            this.lv = lv;
            foreach (cylatroComboBoxItemAmazon item in Items)
            {
                // Entries whose text starts with "Alle" or "noch keine", or whose Value is "0",
                // get no condition. Selecting one of them therefore does not narrow the list.
                if (!item.Text.StartsWith("Alle") && !item.Text.StartsWith("noch keine") && item.Value != "0")
                {
                    switch (cColumn)
                    {
                        // Account filters use the item's KUser rather than its Value, and platform
                        // filters use its Plattform property.
                        case "kUser":
                            item.AddSQLWhere(cTable + "." + cColumn + "=" + item.KUser);
                            break;

                        case "nPlattform":
                            item.AddSQLWhere(cTable + "." + cColumn + "=" + item.Plattform);
                            break;

                        case "kWarenLagerGroesse":
                            item.AddSQLWhere(cTable + "." + cColumn + "=" + item.Value);
                            break;
                        case "kWarenLager":
                            item.AddSQLWhere(cTable + "." + cColumn + "=" + item.Value);
                            break;

                        // Text columns are quoted and single quotes are doubled. Example: table
                        // "tArtikel", column "cAktiv", Value "Y" gives tArtikel.cAktiv='Y'.
                        case "cAktiv":
                            item.AddSQLWhere(cTable + "." + cColumn + "='" + (item.Value ?? "").Replace("'", "''") + "'");
                            break;

                        // The country filter compares against the item's display text, because
                        // InitLand items carry only the name and the ISO code, not a Value.
                        case "cLand":
                            item.AddSQLWhere(cTable + "." + cColumn + "='" + (item.Text ?? "").Replace("'", "''") + "'");
                            break;

                        // Key columns insert the Value unquoted. Example: table "tBestellung",
                        // column "kLieferant", Value "12" gives tBestellung.kLieferant=12.
                        case "kLieferant":
                        case "tLieferant_kLieferant":
                        case "kFirma":
                        case "kKunde":
                            item.AddSQLWhere(cTable + "." + cColumn + "=" + item.Value);
                            break;

                        case "kVersandArt":
                            item.AddSQLWhere(cTable + "." + cColumn + "=" + item.Value);
                            break;

                        // The message appears once for every item that passes the check above, so
                        // an unsupported column raises one dialog per entry.
                        default:
                            MessageBox.Show(cColumn + " wird nicht unterstützt. \r\n\r\nWenn du mehr brauchst, erweiter es!!!");
                            break;
                    }
                }
            }
            // Runs after the loop, so the filter sees every item's condition. Each call registers
            // one more filter.
            lv.addFilter(new cylatroFilter(this));
        }

        /// <summary>
        /// Unlike the cylatroListView overload, every column is compared as a quoted string built
        /// from Value, with single quotes doubled.
        /// </summary>
        public void PushSQLWhereIntoItems(string cTable, string cColumn, talteNor.cylatroListViewEx.cylatroListViewEx lvEx)
        {
            this.lvEx = lvEx;
            foreach (cylatroComboBoxItemAmazon item in Items)
            {
                if (!item.Text.StartsWith("Alle") && !item.Text.StartsWith("noch keine") && item.Value != "0")
                {
                    item.AddSQLWhere(cTable + "." + cColumn + "='" + (item.Value ?? "").Replace("'", "''") + "'");
                }
            }
            lvEx.addFilter(new talteNor.cylatroListViewEx.cylatroListViewExFilter("ComboBox Filter", this));
            // Each call adds another subscription. After two calls on the same box, every
            // selection change refreshes the view twice.
            this.SelectedIndexChanged += new System.EventHandler(this.cylatroComboBoxAmazon_SelectedIndexChanged);
        }

        /// <summary>
        /// Appends one item per object that has both named members, using their getWert text as
        /// display text and Value. Objects missing either member are skipped. The list is not
        /// cleared first.
        /// </summary>
        public void PushCylatroObjectList(List<prireTec.cylatroObject> oList, string cMemberPK, string cMemberText)
        {
            cylatroComboBoxItemAmazon amazonItem;
            foreach (prireTec.cylatroObject oj in oList)
            {
                prireTec.cylatroMember oMemberPK = oj.getMember(cMemberPK);
                prireTec.cylatroMember oMemberTEXT = oj.getMember(cMemberText);

                if (oMemberPK != null && oMemberTEXT != null)
                {
                    amazonItem = new cylatroComboBoxItemAmazon(oMemberTEXT.getWert(), null, null);
                    amazonItem.Value = oMemberPK.getWert();
                    Items.Add(amazonItem);
                }
            }
            // Selects the first item, which may have been added before this call, since nothing is
            // cleared.
            SelectedIndex = 0;
        }

        #region Init-Methoden (zum Befüllen der Items)

        /// <summary>
        /// Offers the seven price modifiers, with text and Value the same, and selects "+".
        /// </summary>
        private void InitPreisKalkModifikator()
        {
            Items.Clear();

            var item = new cylatroComboBoxItemAmazon("+", null, null);
            item.Value = "+";
            Items.Add(item);

            item = new cylatroComboBoxItemAmazon("-", null, null);
            item.Value = "-";
            Items.Add(item);

            item = new cylatroComboBoxItemAmazon("*", null, null);
            item.Value = "*";
            Items.Add(item);

            item = new cylatroComboBoxItemAmazon("/", null, null);
            item.Value = "/";
            Items.Add(item);

            item = new cylatroComboBoxItemAmazon("=", null, null);
            item.Value = "=";
            Items.Add(item);

            item = new cylatroComboBoxItemAmazon("+%", null, null);
            item.Value = "+%";
            Items.Add(item);

            item = new cylatroComboBoxItemAmazon("-%", null, null);
            item.Value = "-%";
            Items.Add(item);

            SelectedIndex = 0;
        }

        /// <summary>
        /// Each entry's Value is a name such as fVKNetto, which callers receive in place of the
        /// display text. The first entry is selected.
        /// </summary>
        private void PreisKalkVarKombi()
        {
            Items.Clear();

            var item = new cylatroComboBoxItemAmazon("VK (Netto + Brutto)", null, null);
            item.Value = "fVKNetto";
            Items.Add(item);

            item = new cylatroComboBoxItemAmazon("UVP", null, null);
            item.Value = "fUVP";
            Items.Add(item);

            item = new cylatroComboBoxItemAmazon("Händler VK (Netto + Brutto)", null, null);
            item.Value = "fVKHaendlerNetto";
            Items.Add(item);

            item = new cylatroComboBoxItemAmazon("Ebay VK", null, null);
            item.Value = "fEbayPreis";
            Items.Add(item);

            SelectedIndex = 0;
        }

        private void InitVersandartIntern()
        {
            Items.Clear();
            cylatroVersandartList oVersandartList = new cylatroVersandartList();
            // Loads every shipping method, then keeps only those with nEigeneVersandart = 1. No
            // entry is selected here.
            oVersandartList.getAllObjects();
            foreach (cylatroVersandart oVersandart in oVersandartList)
            {
                if (oVersandart.nEigeneVersandart == 1)
                {
                    Items.Add(new cylatroComboBoxItemAmazon(oVersandart.cName, null, null) { Value = oVersandart.kVersandArt.ToString() });
                }
            }
        }

        private void InitAddressExport()
        {
            Items.Clear();

            cylatroComboBoxItemAmazon item;
            cylatroAdressexportvorlageList oAdressexportvorlageList = new cylatroAdressexportvorlageList();
            // Every template becomes an entry whose ValueObject is the template itself.
            oAdressexportvorlageList.fillListFromDB("SELECT * FROM tAdressExportVorlage");
            foreach (cylatroAdressexportvorlage oAdressexportvorlage in oAdressexportvorlageList)
            {
                item = new cylatroComboBoxItemAmazon(oAdressexportvorlage.cName, null, null);
                item.Value = oAdressexportvorlage.kAdressExportVorlage.ToString();
                item.ValueObject = oAdressexportvorlage;
                item.Standard = oAdressexportvorlage.nStandard == 1 ? true : false;
                Items.Add(item);
                // Each standard template overrides the previous selection, so with several
                // standard templates the last one wins.
                if (item.Standard)
                {
                    SelectedItem = item;
                }
            }

            // If no template is marked as standard, the first one is selected.
            if (Items.Count > 0 && SelectedIndex < 0)
            {
                SelectedIndex = 0;
            }
        }

        /// <summary>
        /// The values count down from "11" for "Neu" to "1" for "Gebraucht, wie neu", in list
        /// order. "Neu" is selected.
        /// </summary>
        private void InitAmazonZustand()
        {
            Items.Clear();
            var item = new cylatroComboBoxItemAmazon("Neu", null, null);
            item.Value = "11";
            Items.Add(item);
            item = new cylatroComboBoxItemAmazon("B-Ware", null, null);
            item.Value = "10";
            Items.Add(item);
            item = new cylatroComboBoxItemAmazon("Nicht benutzt", null, null);
            item.Value = "9";
            Items.Add(item);
            item = new cylatroComboBoxItemAmazon("Sammlerstück, annehmbar", null, null);
            item.Value = "8";
            Items.Add(item);
            item = new cylatroComboBoxItemAmazon("Sammlerstück, gut", null, null);
            item.Value = "7";
            Items.Add(item);
            item = new cylatroComboBoxItemAmazon("Sammlerstück, sehr gut", null, null);
            item.Value = "6";
            Items.Add(item);
            item = new cylatroComboBoxItemAmazon("Sammlerstück, wie neu", null, null);
            item.Value = "5";
            Items.Add(item);
            item = new cylatroComboBoxItemAmazon("Gebraucht, annehmbar", null, null);
            item.Value = "4";
            Items.Add(item);
            item = new cylatroComboBoxItemAmazon("Gebraucht, gut", null, null);
            item.Value = "3";
            Items.Add(item);
            item = new cylatroComboBoxItemAmazon("Gebraucht, sehr gut", null, null);
            item.Value = "2";
            Items.Add(item);
            item = new cylatroComboBoxItemAmazon("Gebraucht, wie neu", null, null);
            item.Value = "1";
            Items.Add(item);
            SelectedIndex = 0;
        }

        private void InitLogistiker()
        {
            // The query has no ORDER BY, so the logistics providers appear in the order the
            // database returns them.
            DataTable dt = DB.getDataRows("SELECT cName, kLogistik, nStandard FROM tLogistik");

            // An item's value is "0" until it is set. It stays selected unless a row has
            // nStandard = 1.
            cylatroComboBoxItemAmazon rclItem = new cylatroComboBoxItemAmazon("keinen Logistiker setzen", null, null);
            this.Items.Add(rclItem);

            foreach (DataRow dr in dt.Rows)
            {
                rclItem = new cylatroComboBoxItemAmazon(dr["cName"].ToString(), null, null);
                rclItem.Value = dr["kLogistik"].ToString();
                this.Items.Add(rclItem);

                // The last row with nStandard = 1 becomes the selection; it overrides any earlier
                // one.
                if (dr["nStandard"].ToString() == "1")
                {
                    this.SelectedItem = rclItem;
                }
            }
        }

        private void InitDatenbanken()
        {
            // dbid values 1 to 4 are SQL Server's system databases, so only user databases are
            // listed. The entries carry only the name, with no Value.
            DataTable dt = DB.getDataRows(@"SELECT [name]
FROM master.dbo.sysdatabases
WHERE dbid > 4");

            cylatroComboBoxItemAmazon rclItem;
            foreach (DataRow dr in dt.Rows)
            {
                rclItem = new cylatroComboBoxItemAmazon(dr["name"].ToString(), null, null);
                this.Items.Add(rclItem);
            }

            this.SelectedIndex = 0;
        }

        private void InitZahlungsArtEbay()
        {
            Items.Clear();
            // An empty first entry lets the user choose no payment method. Its Value is never set
            // here.
            cylatroComboBoxItemAmazon rclItem = new cylatroComboBoxItemAmazon("", null, null);
            Items.Add(rclItem);

            // Each eBay payment option is shown by DisplayText and keyed by PaymentOption. No
            // entry is selected.
            DataTable dt = DB.getDataRows("SELECT DisplayText, PaymentOption FROM ebay_de_zahlungsmethoden");
            foreach (DataRow dr in dt.Rows)
            {
                rclItem = new cylatroComboBoxItemAmazon(dr["DisplayText"].ToString(), null, null);
                rclItem.Value = dr["PaymentOption"].ToString();
                this.Items.Add(rclItem);
            }
        }

        private void InitVersandSpracheISO()
        {
            DataTable dt = DB.getDataRows("SELECT kSprache, cISO, nStandard FROM tSpracheUsed ORDER BY nStandard DESC");
            foreach (DataRow dr in dt.Rows)
            {
                // Standard marks the default language, so callers can find it without relying on
                // its position.
                var oItem = new cylatroComboBoxItemAmazon(dr["cISO"].ToString()) { Value = dr["kSprache"].ToString(), Standard = dr["nStandard"].ToString() == "1" };
                Items.Add(oItem);
            }
        }

        private void InitSprachen()
        {
            DataTable dt = DB.getDataRows("SELECT * FROM tSpracheUsed ORDER BY nStandard DESC");

            cylatroComboBoxItemAmazon RCL_item;
            foreach (DataRow dr in dt.Rows)
            {
                // Shows the German name and passes the ISO code as the third constructor argument.
                // Value is the language key.
                RCL_item = new cylatroComboBoxItemAmazon(dr["cNameDeu"].ToString(), null, dr["cISO"].ToString());
                RCL_item.Value = dr["kSprache"].ToString();

                // Standard is set only for the row with nStandard = 1; the others keep the item's
                // default.
                if (dr["nStandard"].ToString() == "1")
                    RCL_item.Standard = true;

                this.Items.Add(RCL_item);
            }
        }

        private void InitLieferant(bool bAlle = false)
        {
            Items.Clear();
            DataTable dt = DB.getDataRows("SELECT kLieferant, cFirma FROM tLieferant ORDER BY cFirma ASC");

            // iCar is never incremented, so every supplier gets 0 as the second constructor
            // argument.
            int iCar = 0;
            cylatroComboBoxItemAmazon RCL_item;

            if (bAlle)
            {
                // The "all" entry has Value "0", so PushSQLWhereIntoItems gives it no condition.
                RCL_item = new cylatroComboBoxItemAmazon("Alle Lieferanten", null, null);
                RCL_item.Value = "0";
                Items.Add(RCL_item);
            }

            foreach (DataRow dr in dt.Rows)
            {
                RCL_item = new cylatroComboBoxItemAmazon(dr["cFirma"].ToString(), iCar, "");
                RCL_item.Value = dr["kLieferant"].ToString();

                this.Items.Add(RCL_item);
            }

            if (Items.Count > 0)
            {
                // Selects "Alle Lieferanten" when it was added, otherwise the first supplier
                // alphabetically.
                base.SelectedIndex = 0;
            }
        }

        private void InitLand()
        {
            this.Items.Clear();
            DataTable dt = DB.getDataRows(@"select cName, cISO from tland 
order by cName asc");

            cylatroComboBoxItemAmazon RCL_item;
            // Stays -1 when no country is named "Deutschland", which leaves the box with no
            // selection. If several rows match, the last one wins.
            int index = -1;
            int row = 0;
            foreach (DataRow dr in dt.Rows)
            {
                RCL_item = new cylatroComboBoxItemAmazon(dr["cName"].ToString(), 0, dr["cISO"].ToString());
                this.Items.Add(RCL_item);
                if (RCL_item.Text == "Deutschland")
                {
                    index = row;
                }

                row++;
            }

            SelectedIndex = index;
        }

        private void InitFirma(string cOverfill = "")
        {
            Items.Clear();

            cylatroComboBoxItemAmazon RCL_item;

            // Any non-empty argument adds the "all" entry, not just "+1".
            if (!string.IsNullOrEmpty(cOverfill))
            {
                RCL_item = new cylatroComboBoxItemAmazon("Alle Firmen", null, null);
                Items.Add(RCL_item);
            }

            DataTable dt = DB.getDataRows("SELECT cName, kFirma FROM tFirma WHERE cAktiv = 'Y'");

            foreach (DataRow dr in dt.Rows)
            {
                RCL_item = new cylatroComboBoxItemAmazon(dr["cName"].ToString(), null, null);
                RCL_item.Value = dr["kFirma"].ToString();
                int i = 0;
                // kFirma falls back to 0 when the key cannot be parsed.
                int.TryParse(RCL_item.Value, out i);
                RCL_item.kFirma = i;
                this.Items.Add(RCL_item);
            }

            // The placeholder appears only when there is neither an "all" entry nor an active
            // company. The SelectedIndex = 0 below therefore always has an item to select.
            if (Items.Count == 0)
            {
                RCL_item = new cylatroComboBoxItemAmazon("Sie haben keine Firma", null, null);
                Items.Add(RCL_item);
            }
            SelectedIndex = 0;
        }

        private void InitArtikelAktiv()
        {
            Items.Clear();

            // Value "Y"/"N" matches the cAktiv case in PushSQLWhereIntoItems, which quotes it into
            // the condition.
            cylatroComboBoxItemAmazon RCL_item = new cylatroComboBoxItemAmazon("Aktiv", 0, mellaRel.Properties.Resources.OK_20x20);
            RCL_item.Value = "Y";
            this.Items.Add(RCL_item);
            RCL_item = new cylatroComboBoxItemAmazon("Inaktiv", 1, mellaRel.Properties.Resources.disabled);
            RCL_item.Value = "N";
            this.Items.Add(RCL_item);

            SelectedIndex = 0;
        }

        private void initWarenLagerOhneWMS(bool bAlle = false)
        {
            Items.Clear();
            cylatroComboBoxItemAmazon RCL_item;

            if (bAlle)
            {
                RCL_item = new cylatroComboBoxItemAmazon("Alle Läger", null, null);
                RCL_item.Value = "0";
                Items.Add(RCL_item);
            }

            cylatroWarenlagerList oList = new cylatroWarenlagerList();
            // Unlike initWarenLager, only the warehouses returned by getAlleNormalenLagerOhneWms
            // are listed.
            oList.getAlleNormalenLagerOhneWms();

            if (oList.lObject.Count > 0)
            {
                foreach (cylatroWarenlager oWarenLager in oList)
                {

                    RCL_item = new cylatroComboBoxItemAmazon(oWarenLager.cName, null, null);
                    RCL_item.Value = oWarenLager.kWarenLager.ToString();
                    RCL_item.WarenLager = oWarenLager.kWarenLager;
                    Items.Add(RCL_item);
                }
            }
            else
            {
                // The placeholder's text starts with "noch kein Lager", not "noch keine". The text
                // test in PushSQLWhereIntoItems therefore does not match it.
                RCL_item = new cylatroComboBoxItemAmazon("noch kein Lager erstellt", 0, mellaRel.Properties.Resources.disabled);
                Items.Add(RCL_item);
            }

            if (Items.Count > 0)
            {
                base.SelectedIndex = 0;
            }
        }


        /// <summary>
        /// With bAlle and no warehouses, the list holds both "Alle Läger" and the placeholder, and
        /// "Alle Läger" is selected.
        /// </summary>
        private void initWarenLager(bool bAlle = false)
        {
            Items.Clear();
            cylatroComboBoxItemAmazon RCL_item;

            if (bAlle)
            {
                RCL_item = new cylatroComboBoxItemAmazon("Alle Läger", null, null);
                RCL_item.Value = "0";
                Items.Add(RCL_item);
            }

            cylatroWarenlagerList oList = new cylatroWarenlagerList();
            oList.getAllObjects();

            if (oList.lObject.Count > 0)
            {
                foreach (cylatroWarenlager oWarenLager in oList)
                {

                    RCL_item = new cylatroComboBoxItemAmazon(oWarenLager.cName, null, null);
                    RCL_item.Value = oWarenLager.kWarenLager.ToString();
                    // WarenLager keeps the key as a number next to the text Value.
                    RCL_item.WarenLager = oWarenLager.kWarenLager;
                    Items.Add(RCL_item);
                }
            }
            else
            {
                RCL_item = new cylatroComboBoxItemAmazon("noch kein Lager erstellt", 0, mellaRel.Properties.Resources.disabled);
                Items.Add(RCL_item);
            }

            if (Items.Count > 0)
            {
                base.SelectedIndex = 0;
            }
        }

        private void InitWarenLagerOhneLagerplatzverwaltung()
        {
            Items.Clear();
            cylatroComboBoxItemAmazon RCL_item;
            int iCar = 0;

            // Lists only the warehouses with nLagerplatzVerwaltung = 0, each numbered by iCar in
            // row order.
            DataTable dt = DB.getDataRows("SELECT * FROM tWarenLager WHERE nLagerplatzVerwaltung = 0");

            if (dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    RCL_item = new cylatroComboBoxItemAmazon(dr["cName"].ToString(), iCar, "");
                    RCL_item.Value = dr["kWarenLager"].ToString();
                    // int.Parse throws if a warehouse key does not read as an integer.
                    RCL_item.WarenLager = int.Parse(dr["kWarenLager"].ToString());
                    this.Items.Add(RCL_item);

                    iCar++;
                }
            }
            else
            {
                RCL_item = new cylatroComboBoxItemAmazon("noch kein Lager erstellt", null, null);
                Items.Add(RCL_item);
            }
            // Always has an item to select: either a warehouse or the placeholder.
            base.SelectedIndex = 0;
        }

        private void initLagergroesse()
        {
            Items.Clear();
            int iCar = 0;

            // Queries only on the first call; later fills reuse the cached rows, sorted by nSort.
            if (dtLagergroesse == null)
            {
                dtLagergroesse = DB.getDataRows("SELECT cName, kWarenLagerGroesse FROM tWarenLagerGroesse ORDER BY nSort ASC;");
            }

            cylatroComboBoxItemAmazon RCL_item;
            if (dtLagergroesse.Rows.Count > 0)
            {
                foreach (DataRow dr in dtLagergroesse.Rows)
                {
                    RCL_item = new cylatroComboBoxItemAmazon(dr["cName"].ToString(), iCar, "");
                    RCL_item.Value = dr["kWarenLagerGroesse"].ToString();
                    this.Items.Add(RCL_item);

                    iCar++;
                }
            }
            else
            {
                // This placeholder starts with "noch keine", so PushSQLWhereIntoItems gives it no
                // condition.
                RCL_item = new cylatroComboBoxItemAmazon("noch keine Lagergrößen erstellt", 0, "");
                Items.Add(RCL_item); ;
            }
            SelectedIndex = 0;
        }

        private void initLagerBezeichnungTyp()
        {
            Items.Clear();
            // The two naming types carry only their position (0, 1) as the second constructor
            // argument; no Value is set.
            cylatroComboBoxItemAmazon RCL_item = new cylatroComboBoxItemAmazon("Zahlen", 0, "");
            this.Items.Add(RCL_item);

            RCL_item = new cylatroComboBoxItemAmazon("Buchstaben", 1, "");
            this.Items.Add(RCL_item);
            SelectedIndex = 0;
        }

        private void initLagerTyp()
        {
            Items.Clear();
            cylatroComboBoxItemAmazon RCL_item = new cylatroComboBoxItemAmazon("Normale Lagerführung", null, null);
            // Values "0", "1" and "2" identify normal, external and external FBA stock management,
            // in that order.
            RCL_item.Value = 0.ToString();
            this.Items.Add(RCL_item);

            RCL_item = new cylatroComboBoxItemAmazon("Extern (normale Lagerführung)", null, null);
            RCL_item.Value = 1.ToString();
            this.Items.Add(RCL_item);

            RCL_item = new cylatroComboBoxItemAmazon("Extern (FBA)", null, null);
            RCL_item.Value = 2.ToString();
            this.Items.Add(RCL_item);
            SelectedIndex = 0;
        }

        private void initPlattformWawi()
        {
            Items.Clear();

            if (dtShop == null)
            {
                dtShop = DB.getDataRows("select cName, kShop from tShop");
            }

            // "Alle Shops" has Value "-1", and "Wawi" has "0". Only the shop rows that follow
            // carry real shop keys.
            cylatroComboBoxItemAmazon RCL_item = new cylatroComboBoxItemAmazon("Alle Shops", null, null);
            RCL_item.Value = "-1";

            this.Items.Add(RCL_item);
            RCL_item = new cylatroComboBoxItemAmazon("Wawi", null, null);
            RCL_item.Value = "0";
            this.Items.Add(RCL_item);

            foreach (DataRow dr in dtShop.Rows)
            {
                // Reads the cached shop rows by column position (0 name, 1 key), matching the
                // column order of the query above.
                RCL_item = new cylatroComboBoxItemAmazon(dr[0].ToString(), null, null);
                RCL_item.Value = dr[1].ToString();
                this.Items.Add(RCL_item);
            }
        }

        private void initPreisglaettung()
        {
            Items.Clear();

            // The Value of each entry equals its position, from "0" (no smoothing) to "7".
            cylatroComboBoxItemAmazon RCL_item = new cylatroComboBoxItemAmazon("Nein, Preise nicht glätten", 0, null);
            RCL_item.Value = "0";
            this.Items.Add(RCL_item);

            RCL_item = new cylatroComboBoxItemAmazon("X.49 / X.99 (rundenauf 49 bzw. 99 Cent)", 1, null);
            RCL_item.Value = 1.ToString();
            this.Items.Add(RCL_item);

            RCL_item = new cylatroComboBoxItemAmazon("X.50 / X.00 (runden auf 50 Cent bzw vollen Euro)", 2, null);
            RCL_item.Value = 2.ToString();
            this.Items.Add(RCL_item);

            RCL_item = new cylatroComboBoxItemAmazon("X.00 (runden auf vollen Euro)", 3, null);
            RCL_item.Value = 3.ToString();
            this.Items.Add(RCL_item);

            RCL_item = new cylatroComboBoxItemAmazon("X.X0 (runden auf 10 Cent)", 4, null);
            RCL_item.Value = 4.ToString();
            this.Items.Add(RCL_item);

            RCL_item = new cylatroComboBoxItemAmazon("X.X5 / X.X0 (runden auf 5 Cent)", 5, null);
            RCL_item.Value = 5.ToString();
            this.Items.Add(RCL_item);

            RCL_item = new cylatroComboBoxItemAmazon("X.95 (runden auf 95 Cent)", 6, null);
            RCL_item.Value = 6.ToString();
            this.Items.Add(RCL_item);

            RCL_item = new cylatroComboBoxItemAmazon("X.99 (runden auf 99 Cent)", 7, null);
            RCL_item.Value = 7.ToString();
            this.Items.Add(RCL_item);
        }

        private void initPreisKalkPreisNeuAmazon()
        {
            Items.Clear();

            // The suffix of each Value matches the gross/net label in its text: _0 for Brutto, _1
            // for Netto.
            cylatroComboBoxItemAmazon RCL_item = new cylatroComboBoxItemAmazon("Brutto - Amazon VK", 0, null);
            RCL_item.Value = "Amazon_0";
            RCL_item.Herkunft = "Wawi";
            this.Items.Add(RCL_item);

            RCL_item = new cylatroComboBoxItemAmazon("Brutto - Amazon APA Max", 0, null);
            RCL_item.Value = "AmazonAPAMax_0";
            RCL_item.Herkunft = "Wawi";
            this.Items.Add(RCL_item);

            RCL_item = new cylatroComboBoxItemAmazon("Brutto - Amazon APA Min", 0, null);
            RCL_item.Value = "AmazonAPAMin_0";
            RCL_item.Herkunft = "Wawi";
            this.Items.Add(RCL_item);
        }
        private void initPreisKalkPreisNeu()
        {
            Items.Clear();

            cylatroComboBoxItemAmazon RCL_item = new cylatroComboBoxItemAmazon("Std. Brutto - Wawi VK", 0, null);
            RCL_item.Value = "Wawi_0";
            RCL_item.Herkunft = "Wawi";
            this.Items.Add(RCL_item);

            RCL_item = new cylatroComboBoxItemAmazon("Std. Netto - Wawi VK", 0, null);
            RCL_item.Value = "Wawi_1";
            RCL_item.Herkunft = "Wawi";
            this.Items.Add(RCL_item);

            if (dtShop == null)
                dtShop = DB.getDataRows("select cName, kShop from tShop");

            // Adds a net and a gross entry for each shop. Example: shop key 5 gives "kShop_5_1"
            // (net) and "kShop_5_0" (gross), both with Shop = "5".
            foreach (DataRow dr in dtShop.Rows)
            {
                RCL_item = new cylatroComboBoxItemAmazon("Netto - Shop - " + dr[0], 0, null);
                RCL_item.Value = "kShop_" + dr[1] + "_1";
                RCL_item.Shop = dr[1].ToString();
                RCL_item.Herkunft = "Wawi";
                this.Items.Add(RCL_item);

                RCL_item = new cylatroComboBoxItemAmazon("Brutto - Shop - " + dr[0], 0, null);
                RCL_item.Value = "kShop_" + dr[1] + "_0";
                RCL_item.Shop = dr[1].ToString();
                RCL_item.Herkunft = "Wawi";
                this.Items.Add(RCL_item);
            }

            RCL_item = new cylatroComboBoxItemAmazon("Brutto - Amazon VK (im Artikel)", 0, null);
            RCL_item.Value = "Wawi_Amazon_0";
            RCL_item.Herkunft = "Wawi";
            this.Items.Add(RCL_item);

            RCL_item = new cylatroComboBoxItemAmazon("Brutto - Amazon VK", 0, null);
            RCL_item.Value = "Amazon_0";
            RCL_item.Herkunft = "Wawi";
            this.Items.Add(RCL_item);

            RCL_item = new cylatroComboBoxItemAmazon("Brutto - Amazon APA Max", 0, null);
            RCL_item.Value = "AmazonAPAMax_0";
            RCL_item.Herkunft = "Wawi";
            this.Items.Add(RCL_item);

            RCL_item = new cylatroComboBoxItemAmazon("Brutto - Amazon APA Min", 0, null);
            RCL_item.Value = "AmazonAPAMin_0";
            RCL_item.Herkunft = "Wawi";
            this.Items.Add(RCL_item);

            RCL_item = new cylatroComboBoxItemAmazon("Brutto - eBay VK", 0, null);
            RCL_item.Value = "Ebay_0";
            RCL_item.Herkunft = "Wawi";
            this.Items.Add(RCL_item);

            RCL_item = new cylatroComboBoxItemAmazon("Netto - Sonderpreis", 0, null);
            RCL_item.Value = "Sonderpreis_1";
            RCL_item.Herkunft = "Wawi";
            this.Items.Add(RCL_item);

            RCL_item = new cylatroComboBoxItemAmazon("Brutto - Sonderpreis", 0, null);
            RCL_item.Value = "Sonderpreis_0";
            RCL_item.Herkunft = "Wawi";
            this.Items.Add(RCL_item);

            RCL_item = new cylatroComboBoxItemAmazon("Brutto - UVP", 0, null);
            RCL_item.Value = "UVP_0";
            RCL_item.Herkunft = "Wawi";
            this.Items.Add(RCL_item);
        }

        private void initDisabled()
        {
            Items.Clear();
            cylatroComboBoxItemAmazon RCL_item = new cylatroComboBoxItemAmazon("deaktiviert", 0, null);

            // The same "255" goes into all three fields; no Value is set here.
            RCL_item.KUser = "255";
            RCL_item.Plattform = "255";
            RCL_item.Kundengruppe = "255";
            this.Items.Add(RCL_item);
            SelectedIndex = 0;
        }

        private void initPreisKalkPreisAltKundengruppe()
        {
            Items.Clear();

            // Loaded once and shared by both customer-group selections.
            if (dtPreisAltKundengruppe == null)
            {
                dtPreisAltKundengruppe = DB.getDataRows("SELECT cName, kKundenGruppe from tKundenGruppe");
            }

            cylatroComboBoxItemAmazon RCL_item;
            foreach (DataRow dr in dtPreisAltKundengruppe.Rows)
            {
                RCL_item = new cylatroComboBoxItemAmazon(dr[0].ToString(), null, null);
                // Prefixes the key so the Value names its source. Example: group key 3 gives
                // "KundenGruppe_3", with Kundengruppe = "3".
                RCL_item.Value = "KundenGruppe_" + dr[1];
                RCL_item.Kundengruppe = dr[1].ToString();
                RCL_item.Herkunft = "Wawi";
                this.Items.Add(RCL_item);
            }

        }

        /// <summary>
        /// Same list as initPreisKalkPreisAlt, plus an extra "Wawi_Amazon_0" entry placed before
        /// "Amazon_0".
        /// </summary>
        private void initPreisKalkAmazonPreisAlt()
        {
            Items.Clear();

            cylatroComboBoxItemAmazon RCL_item = new cylatroComboBoxItemAmazon("Std. Brutto - Wawi VK", 0, null);
            RCL_item.Value = "Wawi_0";
            RCL_item.Herkunft = "Wawi";
            this.Items.Add(RCL_item);

            RCL_item = new cylatroComboBoxItemAmazon("Std. Netto - Wawi VK", 1, null);
            RCL_item.Value = "Wawi_1";
            RCL_item.Herkunft = "Wawi";
            this.Items.Add(RCL_item);

            RCL_item = new cylatroComboBoxItemAmazon("Brutto - Wawi - Amazon VK", 2, null);
            RCL_item.Value = "Wawi_Amazon_0";
            RCL_item.Herkunft = "Wawi";
            this.Items.Add(RCL_item);

            RCL_item = new cylatroComboBoxItemAmazon("Brutto - Amazon VK", 2, null);
            RCL_item.Value = "Amazon_0";
            RCL_item.Herkunft = "Wawi";
            this.Items.Add(RCL_item);

            RCL_item = new cylatroComboBoxItemAmazon("Brutto - eBay VK", 3, null);
            RCL_item.Value = "Ebay_0";
            RCL_item.Herkunft = "Wawi";
            this.Items.Add(RCL_item);

            RCL_item = new cylatroComboBoxItemAmazon("Brutto - UVP", 4, null);
            RCL_item.Value = "UVP_0";
            RCL_item.Herkunft = "Wawi";
            this.Items.Add(RCL_item);

            RCL_item = new cylatroComboBoxItemAmazon("Netto - Ø EK", 5, null);
            RCL_item.Value = "EK_1";
            RCL_item.Herkunft = "Wawi";
            this.Items.Add(RCL_item);

            RCL_item = new cylatroComboBoxItemAmazon("Brutto - Ø EK", 5, null);
            RCL_item.Value = "EK_0";
            RCL_item.Herkunft = "Wawi";
            this.Items.Add(RCL_item);

            RCL_item = new cylatroComboBoxItemAmazon("Netto - Günstigster EK aller Lieferanten", 5, null);
            RCL_item.Value = "EK_Lief_1";
            RCL_item.Herkunft = "Wawi";
            this.Items.Add(RCL_item);

            RCL_item = new cylatroComboBoxItemAmazon("Brutto - Günstigster EK aller Lieferanten", 5, null);
            RCL_item.Value = "EK_Lief_0";
            RCL_item.Herkunft = "Wawi";
            this.Items.Add(RCL_item);

            RCL_item = new cylatroComboBoxItemAmazon("Netto - Ø EK aller Lieferanten", 5, null);
            RCL_item.Value = "EK_Lief_Durch_1";
            RCL_item.Herkunft = "Wawi";
            this.Items.Add(RCL_item);

            RCL_item = new cylatroComboBoxItemAmazon("Brutto - Ø EK aller Lieferanten", 5, null);
            RCL_item.Value = "EK_Lief_Durch_0";
            RCL_item.Herkunft = "Wawi";
            this.Items.Add(RCL_item);

        }

        /// <summary>
        /// Price sources for the old price, coded as source plus _0 (gross) or _1 (net), as in the
        /// display texts. No entry is selected.
        /// </summary>
        private void initPreisKalkPreisAlt()
        {
            Items.Clear();
            cylatroComboBoxItemAmazon RCL_item;

            RCL_item = new cylatroComboBoxItemAmazon("Std. Brutto - Wawi VK", 0, null);
            RCL_item.Value = "Wawi_0";
            RCL_item.Herkunft = "Wawi";
            this.Items.Add(RCL_item);

            RCL_item = new cylatroComboBoxItemAmazon("Std. Netto - Wawi VK", 1, null);
            RCL_item.Value = "Wawi_1";
            RCL_item.Herkunft = "Wawi";
            this.Items.Add(RCL_item);

            RCL_item = new cylatroComboBoxItemAmazon("Brutto - Amazon VK", 2, null);
            RCL_item.Value = "Amazon_0";
            RCL_item.Herkunft = "Wawi";
            this.Items.Add(RCL_item);

            RCL_item = new cylatroComboBoxItemAmazon("Brutto - eBay VK", 3, null);
            RCL_item.Value = "Ebay_0";
            RCL_item.Herkunft = "Wawi";
            this.Items.Add(RCL_item);

            RCL_item = new cylatroComboBoxItemAmazon("Brutto - UVP", 4, null);
            RCL_item.Value = "UVP_0";
            RCL_item.Herkunft = "Wawi";
            this.Items.Add(RCL_item);

            RCL_item = new cylatroComboBoxItemAmazon("Netto - Ø EK", 5, null);
            RCL_item.Value = "EK_1";
            RCL_item.Herkunft = "Wawi";
            this.Items.Add(RCL_item);

            RCL_item = new cylatroComboBoxItemAmazon("Brutto - Ø EK", 5, null);
            RCL_item.Value = "EK_0";
            RCL_item.Herkunft = "Wawi";
            this.Items.Add(RCL_item);

            RCL_item = new cylatroComboBoxItemAmazon("Netto - Günstigster EK aller Lieferanten", 5, null);
            RCL_item.Value = "EK_Lief_1";
            RCL_item.Herkunft = "Wawi";
            this.Items.Add(RCL_item);

            RCL_item = new cylatroComboBoxItemAmazon("Brutto - Günstigster EK aller Lieferanten", 5, null);
            RCL_item.Value = "EK_Lief_0";
            RCL_item.Herkunft = "Wawi";
            this.Items.Add(RCL_item);

            RCL_item = new cylatroComboBoxItemAmazon("Netto - Ø EK aller Lieferanten", 5, null);
            RCL_item.Value = "EK_Lief_Durch_1";
            RCL_item.Herkunft = "Wawi";
            this.Items.Add(RCL_item);

            RCL_item = new cylatroComboBoxItemAmazon("Brutto - Ø EK aller Lieferanten", 5, null);
            RCL_item.Value = "EK_Lief_Durch_0";
            RCL_item.Herkunft = "Wawi";
            this.Items.Add(RCL_item);
        }

        private void initMarktplatz()
        {
            Items.Clear();

            // The leading "all" entry gets no Value and no Plattform.
            Items.Add(new cylatroComboBoxItemAmazon("Alle Marktplätze", null, null));

            if (dtPlattformenAmazon == null)
            {
                dtPlattformenAmazon = DB.getDataRows("SELECT nPlattform, cName, cWaehrung FROM tPlattform WHERE cName LIKE 'Amazon%' ORDER BY nPlattform");
            }

            string cMarktplatz, cLand;
            cylatroComboBoxItemAmazon item;
            foreach (DataRow dr in dtPlattformenAmazon.Rows)
            {
                cMarktplatz = (string)dr["cName"];
                // Takes the name from its first dot onward as the suffix key. A name without a dot
                // makes IndexOf return -1, and Substring then throws ArgumentOutOfRangeException.
                cLand = cMarktplatz.Substring(cMarktplatz.IndexOf('.'));
                item = new cylatroComboBoxItemAmazon(cMarktplatz, 0, htLaender[cLand]);
                // The direct string casts throw if cName or cWaehrung is DBNull.
                item.Waehrung = (string)dr["cWaehrung"];
                item.Plattform = dr["nPlattform"].ToString();
                item.Herkunft = "Amazon";
                Items.Add(item);
            }
        }

        private void InitAmazonAlleLager()
        {
            // An item's value is "0" until it is set.
            Items.Add(new cylatroComboBoxItemAmazon("kein Marktplatz", null, null));
            // Queries the platforms on every call, unlike initMarktplatz, which caches them.
            foreach (DataRow dr in DB.getDataRows("SELECT nPlattform, cName FROM tPlattform WHERE cName LIKE 'Amazon%' ORDER BY nPlattform").Rows)
            {
                var item = new cylatroComboBoxItemAmazon(dr["cName"].ToString(), null, null);
                item.Value = dr["nPlattform"].ToString();
                Items.Add(item);
            }
            SelectedIndex = 0;
        }

        private void initMarktplatzEU()
        {
            Items.Clear();

            // A fixed list rather than a database query. The "all" entry has Plattform "-1", and
            // each marketplace has its own hard-coded Plattform and currency.
            var item = new cylatroComboBoxItemAmazon("Alle Marktplätze EU", 0, "europeanunion");
            item.Plattform = "-1";
            Items.Add(item);

            item = new cylatroComboBoxItemAmazon("Amazon.de", 0, "ger");
            item.EU = true;
            item.Plattform = "51";
            item.Waehrung = "EUR";
            item.Herkunft = "Amazon";
            Items.Add(item);

            item = new cylatroComboBoxItemAmazon("Amazon.fr", 1, "fre");
            item.EU = true;
            item.Plattform = "54";
            item.Waehrung = "EUR";
            item.Herkunft = "Amazon";
            Items.Add(item);

            item = new cylatroComboBoxItemAmazon("Amazon.co.uk", 3, "eng");
            item.EU = true;
            item.Plattform = "53";
            item.Waehrung = "GBP";
            item.Herkunft = "Amazon";
            Items.Add(item);

            item = new cylatroComboBoxItemAmazon("Amazon.it", 5, "ita");
            item.EU = true;
            item.Plattform = "56";
            item.Waehrung = "EUR";
            item.Herkunft = "Amazon";
            Items.Add(item);

            item = new cylatroComboBoxItemAmazon("Amazon.es", 5, "spa");
            item.EU = true;
            item.Plattform = "57";
            item.Waehrung = "EUR";
            item.Herkunft = "Amazon";
            Items.Add(item);
        }

        private void initAccount()
        {
            Items.Clear();

            // KUser "-1" marks the "all" entry.
            var item = new cylatroComboBoxItemAmazon("Alle Accounts", null, null);
            item.KUser = "-1";
            Items.Add(item);

            if (oAmazon == null)
            {
                // Loads only active accounts (nAktiv = 1), once for each instance.
                oAmazon = DB.getDataRows(@"
SELECT pf_user.nEU, pf_user.cName, tPlattform.cName AS cPlattform, pf_user.kUser, tPlattform.nPlattform, tPlattform.cWaehrung
FROM pf_user
LEFT JOIN tPlattform ON pf_user.nPlattform = tPlattform.nPlattform
WHERE nAktiv = 1");
            }

            string cPlattform, cLand;
            foreach (DataRow dr in oAmazon.Rows)
            {
                // A null platform name from the LEFT JOIN (an account with no matching platform)
                // arrives as DBNull and becomes an empty string, so the account is skipped.
                cPlattform = dr["cPlattform"].ToString();
                if (cPlattform.Contains("Amazon"))
                {
                    // Same suffix extraction as initMarktplatz: a platform name that contains
                    // "Amazon" but no dot throws here.
                    cLand = cPlattform.Substring(cPlattform.IndexOf('.'));

                    // EU accounts get the "europeanunion" image; the others get the image of their
                    // marketplace suffix.
                    if (dr["nEU"].ToString() == "1")
                    {
                        item = new cylatroComboBoxItemAmazon(dr["cName"].ToString(), 0, "europeanunion");
                        item.EU = true;
                        item.Herkunft = "Amazon";
                    }
                    else
                    {
                        item = new cylatroComboBoxItemAmazon(dr["cName"].ToString(), 0, htLaender[cLand]);
                        item.EU = false;
                    }

                    item.KUser = dr["kUser"].ToString();
                    // Both KUser and Value hold the account key, so the kUser filter and
                    // value-based lookups give the same result.
                    item.Value = dr["kUser"].ToString();
                    item.Plattform = dr["nPlattform"].ToString();
                    item.Waehrung = dr["cWaehrung"].ToString();
                    item.Herkunft = "Amazon";
                    Items.Add(item);
                }
            }

            // Warns once for each repeated display name, including a name equal to "Alle
            // Accounts". The duplicate entries stay in the list.
            Hashtable ht = new Hashtable();
            foreach (cylatroComboBoxItemAmazon cbi in Items)
            {
                if (!ht.ContainsKey(cbi.Text))
                {
                    ht.Add(cbi.Text, "");
                }
                else
                {
                    MessageBox.Show("Der Account '" + cbi.Text + "' ist doppelt vergeben. Das darf nicht sein!");
                }
            }
        }

        #endregion

        /// <summary>
        /// Each selection change reloads the cylatroListViewEx with the conditions of the newly
        /// chosen item.
        /// </summary>
        private void cylatroComboBoxAmazon_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Throws if no cylatroListViewEx has been set, which only PushSQLWhereIntoItems with lvEx
            // does. That method is also the only place the handler is attached.
            lvEx.refreshData(false);
        }

        #region Images

        /// <summary>
        /// Loads item images stored under the enum name. cPK in pf_amazon_combobox_image is matched
        /// against each item's cValue.
        /// </summary>
        private void LoadImages(cylatroComboBoxAmazon.cylatroComboBoxSelect select)
        {
            if (Items.Count == 0)
            {
                return;
            }

            // Looks for any item whose Value is not "0".
            bool bBenoetigtesFeldIstBelegt = false;
            foreach (cylatroComboBoxItemAmazon oItem in Items)
            {
                if (oItem.Value != "0")
                {
                    bBenoetigtesFeldIstBelegt = true;
                    break;
                }
            }

            // If every Value is "0", the items are numbered from 0. Example: three items become
            // "0", "1" and "2".
            if (!bBenoetigtesFeldIstBelegt)
            {
                var i = 0;
                foreach (cylatroComboBoxItemAmazon oItem in Items)
                {
                    oItem.Value = i.ToString();
                    i++;
                }
            }

            // Tests only the first item's type before the image lookup.
            if (Items[0] is cylatroComboBoxItemAmazon)
            {
                cylatroPf_amazon_combobox_imageList oList = new cylatroPf_amazon_combobox_imageList();
                oList.fillListFromDB(string.Format("SELECT cPK, oImage FROM pf_amazon_combobox_image WHERE cEnumToString = '{0}'", select.ToString()));

                foreach (cylatroPf_amazon_combobox_image oImage in oList)
                {
                    // Every image is compared with every item, and each match replaces that item's
                    // Bitmap, so the last matching image wins.
                    foreach (cylatroComboBoxItemAmazon oItem in Items)
                    {
                        if (oItem.cValue == oImage.cPK)
                        {
                            MemoryStream stream = new MemoryStream(oImage.oImage);
                            oItem.Bitmap = new Bitmap(stream);
                        }
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Releases the component container if one exists, then lets the base class dispose the
        /// control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only suspends and resumes layout; it creates no child controls or components.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ResumeLayout(false);
        }
    }
}
