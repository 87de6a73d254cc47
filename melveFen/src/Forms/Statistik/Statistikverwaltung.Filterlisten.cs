/*
 * Keeps the filter controls of this form consistent. A filter group has check boxes named Alle,
 * Inklusive and Exklusive, plus a checked list. Ticking one box clears the other boxes of its
 * group, then switches the list off for Alle and on for Inklusive or Exklusive. Switching a list
 * on raises its EnabledChanged handler, which empties the list and refills it with entries loaded
 * at that moment: eleven lists use a list class's getAllObjects, one runs a query, and one reads a
 * status collection. The check-box handlers drive the list handlers, and nothing here clears or
 * reloads a list when it is switched off.
 */
using System;
using System.Data;
using System.Runtime.CompilerServices;
using prireTec;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Statistik
{
    public partial class Statistikverwaltung : talteNor.cylatroForm.cylatroForm
    {
        /// <summary>
        /// Every check-box handler here acts only when its own box becomes checked. If the user
        /// unticks a box, nothing happens: all three boxes of the group can end up unticked, and
        /// the list keeps whatever Enabled state it had.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cbWarengruppeInklusive_CheckedChanged(object a, EventArgs b)
        {
            if (cbWarengruppeInklusive.Checked)
            {
                // Setting the sibling boxes to false raises their CheckedChanged handlers too.
                // Those return at once because their box is now unchecked, so the handlers cannot
                // call each other in a loop.
                cbWarengruppeAlle.Checked = false;
                cbWarengruppeExklusive.Checked = false;
                // If the list is already enabled, as when switching straight from Exklusive to
                // Inklusive, the value does not change. With the usual control behaviour no
                // EnabledChanged is raised, so the entries and their check marks stay as they
                // were.
                clbWarengruppe.Enabled = true;
            }
        }

        /// <summary>
        /// Mirrors the Inklusive handler and enables the same list, so the list contents are the
        /// same in both modes; only which box is ticked tells the two apart.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cbWarengruppeExklusive_CheckedChanged(object a, EventArgs b)
        {
            if (cbWarengruppeExklusive.Checked)
            {
                cbWarengruppeAlle.Checked = false;
                cbWarengruppeInklusive.Checked = false;
                clbWarengruppe.Enabled = true;
            }
        }

        /// <summary>
        /// Reloads the list only on the transition to enabled; on the transition to disabled it
        /// does nothing, so the old entries stay in the inactive list until the next reload.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void clbWarengruppe_EnabledChanged(object a, EventArgs b)
        {
            if (clbWarengruppe.Enabled)
            {
                // The list is emptied before loading, so enabling it again does not add every
                // entry a second time; any check marks the user set earlier are lost with the old
                // items.
                clbWarengruppe.Items.Clear();
                var cylatroWarengruppeList = new cylatroWarengruppeList();
                // The list is filled on every enable rather than once, so it reflects the stored
                // Warengruppe records at the moment the mode box is ticked.
                cylatroWarengruppeList.getAllObjects();
                foreach (var cylatroWarengruppe in cylatroWarengruppeList)
                {
                    // Each loaded object is wrapped together with the property name cName; the
                    // other lists pass other property names, such as cNameDeutsch, cFirma,
                    // cFarbName, cShopTag and cImageKey.
                    clbWarengruppe.Items.Add(new cylatroClbItem(cylatroWarengruppe, "cName"));
                }
            }
        }

        /// <summary>
        /// Alle is the only mode that disables the list, and disabling does not clear it. Example:
        /// tick Inklusive, check two entries, tick Alle, then tick Exklusive; the second enable
        /// reloads the list and both check marks are gone.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cbZahlungsartAlle_CheckedChanged(object a, EventArgs b)
        {
            if (cbZahlungsartAlle.Checked)
            {
                cbZahlungsartExklusive.Checked = false;
                cbZahlungsartInklusive.Checked = false;
                // Turning the list off does not reload it, because clbZahlungsart_EnabledChanged
                // skips the false case.
                clbZahlungsart.Enabled = false;
            }
        }

        /// <summary>
        /// Same pattern as the Warengruppe group, applied to the Zahlungsart boxes and
        /// clbZahlungsart.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cbZahlungsartInklusive_CheckedChanged(object a, EventArgs b)
        {
            if (cbZahlungsartInklusive.Checked)
            {
                cbZahlungsartAlle.Checked = false;
                cbZahlungsartExklusive.Checked = false;
                clbZahlungsart.Enabled = true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cbZahlungsartExklusive_CheckedChanged(object a, EventArgs b)
        {
            if (cbZahlungsartExklusive.Checked)
            {
                cbZahlungsartAlle.Checked = false;
                cbZahlungsartInklusive.Checked = false;
                clbZahlungsart.Enabled = true;
            }
        }

        /// <summary>
        /// Fills clbZahlungsart from an ixdaZaList, following the clear-then-load order of the
        /// other lists so repeated enables never duplicate entries.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void clbZahlungsart_EnabledChanged(object a, EventArgs b)
        {
            if (clbZahlungsart.Enabled)
            {
                clbZahlungsart.Items.Clear();
                var ixdaZaList = new ixdaZaList();
                // Loads all records into a new list instance on each enable; nothing is cached
                // between calls.
                ixdaZaList.getAllObjects();
                foreach (var ixdaZa in ixdaZaList)
                {
                    clbZahlungsart.Items.Add(new cylatroClbItem(ixdaZa, "cName"));
                }
            }
        }

        /// <summary>
        /// Alle unticks Inklusive and Exklusive before disabling clbHersteller, so at most one of
        /// the three stays ticked after a user click.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cbHerstellerAlle_CheckedChanged(object a, EventArgs b)
        {
            if (cbHerstellerAlle.Checked)
            {
                cbHerstellerExklusive.Checked = false;
                cbHerstellerInklusive.Checked = false;
                clbHersteller.Enabled = false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cbHerstellerInklusive_CheckedChanged(object a, EventArgs b)
        {
            if (cbHerstellerInklusive.Checked)
            {
                cbHerstellerAlle.Checked = false;
                cbHerstellerExklusive.Checked = false;
                // A change from disabled to enabled here is what triggers
                // clbHersteller_EnabledChanged and the reload.
                clbHersteller.Enabled = true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cbHerstellerExklusive_CheckedChanged(object a, EventArgs b)
        {
            if (cbHerstellerExklusive.Checked)
            {
                cbHerstellerAlle.Checked = false;
                cbHerstellerInklusive.Checked = false;
                clbHersteller.Enabled = true;
            }
        }

        /// <summary>
        /// Like the other loaders, this one runs on the enable transition only and rebuilds
        /// clbHersteller from scratch.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void clbHersteller_EnabledChanged(object a, EventArgs b)
        {
            if (clbHersteller.Enabled)
            {
                clbHersteller.Items.Clear();
                var cylatroHerstellerList = new cylatroHerstellerList();
                cylatroHerstellerList.getAllObjects();
                foreach (var cylatroHersteller in cylatroHerstellerList)
                {
                    // Manufacturer objects are wrapped with the property name cName, the same name
                    // used for Warengruppe, Zahlungsart, Benutzer, Warenlager and Firma.
                    clbHersteller.Items.Add(new cylatroClbItem(cylatroHersteller, "cName"));
                }
            }
        }

        /// <summary>
        /// The Sprache group follows the same three-box pattern and works independently of the
        /// Sprache2 group further down, even though both load the same kind of list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cbSpracheAlle_CheckedChanged(object a, EventArgs b)
        {
            if (cbSpracheAlle.Checked)
            {
                cbSpracheExklusive.Checked = false;
                cbSpracheInklusive.Checked = false;
                clbSprache.Enabled = false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cbSpracheInklusive_CheckedChanged(object a, EventArgs b)
        {
            if (cbSpracheInklusive.Checked)
            {
                cbSpracheAlle.Checked = false;
                cbSpracheExklusive.Checked = false;
                clbSprache.Enabled = true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cbSpracheExklusive_CheckedChanged(object a, EventArgs b)
        {
            if (cbSpracheExklusive.Checked)
            {
                cbSpracheAlle.Checked = false;
                cbSpracheInklusive.Checked = false;
                clbSprache.Enabled = true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void clbSprache_EnabledChanged(object a, EventArgs b)
        {
            if (clbSprache.Enabled)
            {
                clbSprache.Items.Clear();
                var cylatroSprachenList = new cylatroSprachenList();
                cylatroSprachenList.getAllObjects();
                foreach (var cylatroSprachen in cylatroSprachenList)
                {
                    // Language entries are wrapped with cNameDeutsch rather than cName;
                    // clbSprache2 uses the same property name.
                    clbSprache.Items.Add(new cylatroClbItem(cylatroSprachen, "cNameDeutsch"));
                }
            }
        }

        /// <summary>
        /// Benutzer boxes control clbBenutzer only; the Benutzer2 group has its own boxes and list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cbBenutzerAlle_CheckedChanged(object a, EventArgs b)
        {
            if (cbBenutzerAlle.Checked)
            {
                cbBenutzerExklusive.Checked = false;
                cbBenutzerInklusive.Checked = false;
                clbBenutzer.Enabled = false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cbBenutzerInklusive_CheckedChanged(object a, EventArgs b)
        {
            if (cbBenutzerInklusive.Checked)
            {
                cbBenutzerAlle.Checked = false;
                cbBenutzerExklusive.Checked = false;
                clbBenutzer.Enabled = true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cbBenutzerExklusive_CheckedChanged(object a, EventArgs b)
        {
            if (cbBenutzerExklusive.Checked)
            {
                cbBenutzerAlle.Checked = false;
                cbBenutzerInklusive.Checked = false;
                clbBenutzer.Enabled = true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void clbBenutzer_EnabledChanged(object a, EventArgs b)
        {
            if (clbBenutzer.Enabled)
            {
                // Clearing first means a user who switches Alle then Inklusive gets a freshly
                // loaded user list with nothing checked.
                clbBenutzer.Items.Clear();
                var cylatroBenutzerList = new cylatroBenutzerList();
                cylatroBenutzerList.getAllObjects();
                foreach (var cylatroBenutzer in cylatroBenutzerList)
                {
                    clbBenutzer.Items.Add(new cylatroClbItem(cylatroBenutzer, "cName"));
                }
            }
        }

        /// <summary>
        /// Alle for the ShopTag group disables clbShopTag, which leaves any previously loaded tag
        /// rows in place but inactive.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cbShopTagAlle_CheckedChanged(object a, EventArgs b)
        {
            if (cbShopTagAlle.Checked)
            {
                cbShopTagExklusive.Checked = false;
                cbShopTagInklusive.Checked = false;
                clbShopTag.Enabled = false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cbShopTagInklusive_CheckedChanged(object a, EventArgs b)
        {
            if (cbShopTagInklusive.Checked)
            {
                cbShopTagAlle.Checked = false;
                cbShopTagExklusive.Checked = false;
                clbShopTag.Enabled = true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cbShopTagExklusive_CheckedChanged(object a, EventArgs b)
        {
            if (cbShopTagExklusive.Checked)
            {
                cbShopTagAlle.Checked = false;
                cbShopTagInklusive.Checked = false;
                clbShopTag.Enabled = true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void clbShopTag_EnabledChanged(object a, EventArgs b)
        {
            // Unlike most lists, this one is not filled through a dedicated list class but from a
            // direct query into generic objects.
            if (clbShopTag.Enabled)
            {
                clbShopTag.Items.Clear();
                var cylatroObjectList = new cylatroObjectList<cylatroObject>();
                // Reads every row of dbo.oStatistikTag into generic cylatroObject instances,
                // passing the mode CreateVirtualProperties and an empty pelriTix array; the
                // wrapper below then refers to the column by the name cShopTag.
                cylatroObjectList.fillListFromDB("SELECT * FROM dbo.oStatistikTag", MissingPropertiesMode.CreateVirtualProperties, new pelriTix[0]);
                foreach (var cylatroObject in cylatroObjectList)
                {
                    clbShopTag.Items.Add(new cylatroClbItem(cylatroObject, "cShopTag"));
                }
            }
        }

        /// <summary>
        /// The Farbe group uses the same mutual-exclusion logic; only Inklusive and Exklusive make
        /// clbFarbe usable.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cbFarbeAlle_CheckedChanged(object a, EventArgs b)
        {
            if (cbFarbeAlle.Checked)
            {
                cbFarbeExklusive.Checked = false;
                cbFarbeInklusive.Checked = false;
                clbFarbe.Enabled = false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cbFarbeInklusive_CheckedChanged(object a, EventArgs b)
        {
            if (cbFarbeInklusive.Checked)
            {
                cbFarbeAlle.Checked = false;
                cbFarbeExklusive.Checked = false;
                clbFarbe.Enabled = true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cbFarbeExklusive_CheckedChanged(object a, EventArgs b)
        {
            if (cbFarbeExklusive.Checked)
            {
                cbFarbeAlle.Checked = false;
                cbFarbeInklusive.Checked = false;
                clbFarbe.Enabled = true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void clbFarbe_EnabledChanged(object a, EventArgs b)
        {
            if (clbFarbe.Enabled)
            {
                clbFarbe.Items.Clear();
                var cylatroBestellungcolorList = new cylatroBestellungcolorList();
                // All colour records are loaded; the filter below decides which of them reach the
                // list.
                cylatroBestellungcolorList.getAllObjects();
                foreach (var cylatroBestellungcolor in cylatroBestellungcolorList)
                {
                    // Only colour records whose cName has at least one character are added. A
                    // record whose cName is empty is skipped, even though the entry is wrapped
                    // with the property name cFarbName.
                    if (cylatroBestellungcolor.cName.Length > 0)
                    {
                        clbFarbe.Items.Add(new cylatroClbItem(cylatroBestellungcolor, "cFarbName"));
                    }
                }
            }
        }

        /// <summary>
        /// Ticking Alle for Lieferant switches off clbLieferant without reloading it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cbLieferantAlle_CheckedChanged(object a, EventArgs b)
        {
            if (cbLieferantAlle.Checked)
            {
                cbLieferantExklusive.Checked = false;
                cbLieferantInklusive.Checked = false;
                clbLieferant.Enabled = false;
            }
        }

        /// <summary>
        /// Inklusive and Exklusive both enable clbLieferant, so the supplier list is loaded the
        /// first time either of them is ticked after the list was off.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cbLieferantInklusive_CheckedChanged(object a, EventArgs b)
        {
            if (cbLieferantInklusive.Checked)
            {
                cbLieferantAlle.Checked = false;
                cbLieferantExklusive.Checked = false;
                clbLieferant.Enabled = true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cbLieferantExklusive_CheckedChanged(object a, EventArgs b)
        {
            if (cbLieferantExklusive.Checked)
            {
                cbLieferantAlle.Checked = false;
                cbLieferantInklusive.Checked = false;
                clbLieferant.Enabled = true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void clbLieferant_EnabledChanged(object a, EventArgs b)
        {
            if (clbLieferant.Enabled)
            {
                clbLieferant.Items.Clear();
                var cylatroLieferantList = new cylatroLieferantList();
                cylatroLieferantList.getAllObjects();
                foreach (var cylatroLieferant in cylatroLieferantList)
                {
                    // Suppliers are wrapped with the property name cFirma, not cName, unlike the
                    // Firma list further down.
                    clbLieferant.Items.Add(new cylatroClbItem(cylatroLieferant, "cFirma"));
                }
            }
        }

        /// <summary>
        /// The Warenlager group follows the same rule: one ticked mode box at a time, and the list
        /// is active only for Inklusive or Exklusive.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cbWarenlagerAlle_CheckedChanged(object a, EventArgs b)
        {
            if (cbWarenlagerAlle.Checked)
            {
                cbWarenlagerExklusive.Checked = false;
                cbWarenlagerInklusive.Checked = false;
                clbWarenlager.Enabled = false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cbWarenlagerInklusive_CheckedChanged(object a, EventArgs b)
        {
            if (cbWarenlagerInklusive.Checked)
            {
                cbWarenlagerAlle.Checked = false;
                cbWarenlagerExklusive.Checked = false;
                clbWarenlager.Enabled = true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cbWarenlagerExklusive_CheckedChanged(object a, EventArgs b)
        {
            if (cbWarenlagerExklusive.Checked)
            {
                cbWarenlagerAlle.Checked = false;
                cbWarenlagerInklusive.Checked = false;
                clbWarenlager.Enabled = true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void clbWarenlager_EnabledChanged(object a, EventArgs b)
        {
            if (clbWarenlager.Enabled)
            {
                // Emptying before the load keeps exactly one entry per loaded Warenlager record
                // after each enable.
                clbWarenlager.Items.Clear();
                var cylatroWarenlagerList = new cylatroWarenlagerList();
                cylatroWarenlagerList.getAllObjects();
                foreach (var cylatroWarenlager in cylatroWarenlagerList)
                {
                    clbWarenlager.Items.Add(new cylatroClbItem(cylatroWarenlager, "cName"));
                }
            }
        }

        /// <summary>
        /// Firma Alle clears the other two Firma boxes, and their handlers then return without
        /// action because they are unchecked.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cbFirmaAlle_CheckedChanged(object a, EventArgs b)
        {
            if (cbFirmaAlle.Checked)
            {
                cbFirmaExklusive.Checked = false;
                cbFirmaInklusive.Checked = false;
                clbFirma.Enabled = false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cbFirmaInklusive_CheckedChanged(object a, EventArgs b)
        {
            if (cbFirmaInklusive.Checked)
            {
                cbFirmaAlle.Checked = false;
                cbFirmaExklusive.Checked = false;
                clbFirma.Enabled = true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cbFirmaExklusive_CheckedChanged(object a, EventArgs b)
        {
            if (cbFirmaExklusive.Checked)
            {
                cbFirmaAlle.Checked = false;
                cbFirmaInklusive.Checked = false;
                clbFirma.Enabled = true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void clbFirma_EnabledChanged(object a, EventArgs b)
        {
            if (clbFirma.Enabled)
            {
                clbFirma.Items.Clear();
                var cylatroFirmaList = new cylatroFirmaList();
                cylatroFirmaList.getAllObjects();
                foreach (var cylatroFirma in cylatroFirmaList)
                {
                    // Firma objects are wrapped with cName, whereas Lieferant objects use cFirma.
                    clbFirma.Items.Add(new cylatroClbItem(cylatroFirma, "cName"));
                }
            }
        }

        /// <summary>
        /// Alle for Bestellstatus disables clbBestellstatus; the status entries built earlier
        /// remain until the list is enabled again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cbBestellstatusAlle_CheckedChanged(object a, EventArgs b)
        {
            if (cbBestellstatusAlle.Checked)
            {
                cbBestellstatusExklusive.Checked = false;
                cbBestellstatusInklusive.Checked = false;
                clbBestellstatus.Enabled = false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cbBestellstatusInklusive_CheckedChanged(object a, EventArgs b)
        {
            if (cbBestellstatusInklusive.Checked)
            {
                cbBestellstatusAlle.Checked = false;
                cbBestellstatusExklusive.Checked = false;
                // Enabling clbBestellstatus triggers the handler below, which builds its entries
                // from cylatroLieferantenbestellung.StatusList.
                clbBestellstatus.Enabled = true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cbBestellstatusExklusive_CheckedChanged(object a, EventArgs b)
        {
            if (cbBestellstatusExklusive.Checked)
            {
                cbBestellstatusAlle.Checked = false;
                cbBestellstatusInklusive.Checked = false;
                clbBestellstatus.Enabled = true;
            }
        }

        /// <summary>
        /// The order status list is not read from the database. Each entry of
        /// cylatroLieferantenbestellung.StatusList becomes a virtual object, so the checklist
        /// items have the same shape as the database-backed filters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void clbBestellstatus_EnabledChanged(object a, EventArgs b)
        {
            if (clbBestellstatus.Enabled)
            {
                clbBestellstatus.Items.Clear();
                // Each key-value pair of StatusList produces one list entry, in the order the
                // collection yields them.
                foreach (var item in cylatroLieferantenbestellung.StatusList)
                {
                    var cylatroObject = new cylatroObject();
                    // The pair's value is stored as the virtual property cImageKey, which is also
                    // the property name handed to the list item below.
                    cylatroObject.AddVirtualProperty("cImageKey", item.Value, SqlDbType.VarChar);
                    // The key is cast to int before ToString, so the numeric value is stored
                    // rather than a name; a key whose numeric value is 3 becomes the string "3" in
                    // cValue.
                    cylatroObject.AddVirtualProperty("cValue", ((int)item.Key).ToString(), SqlDbType.VarChar);
                    clbBestellstatus.Items.Add(new cylatroClbItem(cylatroObject, "cImageKey"));
                }
            }
        }

        /// <summary>
        /// Sprache2 is a second, independent language filter; its boxes affect only clbSprache2 and
        /// never the first Sprache group.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cbSprache2Alle_CheckedChanged(object a, EventArgs b)
        {
            if (cbSprache2Alle.Checked)
            {
                cbSprache2Exklusive.Checked = false;
                cbSprache2Inklusive.Checked = false;
                clbSprache2.Enabled = false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cbSprache2Inklusive_CheckedChanged(object a, EventArgs b)
        {
            if (cbSprache2Inklusive.Checked)
            {
                cbSprache2Alle.Checked = false;
                cbSprache2Exklusive.Checked = false;
                clbSprache2.Enabled = true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cbSprache2Exklusive_CheckedChanged(object a, EventArgs b)
        {
            if (cbSprache2Exklusive.Checked)
            {
                cbSprache2Alle.Checked = false;
                cbSprache2Inklusive.Checked = false;
                clbSprache2.Enabled = true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void clbSprache2_EnabledChanged(object a, EventArgs b)
        {
            if (clbSprache2.Enabled)
            {
                clbSprache2.Items.Clear();
                // A separate cylatroSprachenList is loaded here, so clbSprache2 and clbSprache
                // each hold their own entries and check marks.
                var cylatroSprachenList = new cylatroSprachenList();
                cylatroSprachenList.getAllObjects();
                foreach (var cylatroSprachen in cylatroSprachenList)
                {
                    clbSprache2.Items.Add(new cylatroClbItem(cylatroSprachen, "cNameDeutsch"));
                }
            }
        }

        /// <summary>
        /// Benutzer2 repeats the Benutzer logic for clbBenutzer2, with its own boxes and its own
        /// list of loaded users.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cbBenutzer2Alle_CheckedChanged(object a, EventArgs b)
        {
            if (cbBenutzer2Alle.Checked)
            {
                cbBenutzer2Exklusive.Checked = false;
                cbBenutzer2Inklusive.Checked = false;
                clbBenutzer2.Enabled = false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cbBenutzer2Inklusive_CheckedChanged(object a, EventArgs b)
        {
            if (cbBenutzer2Inklusive.Checked)
            {
                cbBenutzer2Alle.Checked = false;
                cbBenutzer2Exklusive.Checked = false;
                clbBenutzer2.Enabled = true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cbBenutzer2Exklusive_CheckedChanged(object a, EventArgs b)
        {
            if (cbBenutzer2Exklusive.Checked)
            {
                cbBenutzer2Alle.Checked = false;
                cbBenutzer2Inklusive.Checked = false;
                clbBenutzer2.Enabled = true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void clbBenutzer2_EnabledChanged(object a, EventArgs b)
        {
            if (clbBenutzer2.Enabled)
            {
                clbBenutzer2.Items.Clear();
                var cylatroBenutzerList = new cylatroBenutzerList();
                cylatroBenutzerList.getAllObjects();
                foreach (var cylatroBenutzer in cylatroBenutzerList)
                {
                    // Each user is wrapped with cName, matching clbBenutzer, so both user lists
                    // show the same kind of entries.
                    clbBenutzer2.Items.Add(new cylatroClbItem(cylatroBenutzer, "cName"));
                }
            }
        }

        /// <summary>
        /// The Weitere group applies the same exclusive-box logic to clbWeitere; ticking Alle
        /// switches the list off.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cbWeitereAlle_CheckedChanged(object a, EventArgs b)
        {
            if (cbWeitereAlle.Checked)
            {
                cbWeitereExklusive.Checked = false;
                cbWeitereInklusive.Checked = false;
                clbWeitere.Enabled = false;
            }
        }

        /// <summary>
        /// Inklusive for Weitere unticks Alle and Exklusive and enables clbWeitere.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cbWeitereInklusive_CheckedChanged(object a, EventArgs b)
        {
            if (cbWeitereInklusive.Checked)
            {
                cbWeitereAlle.Checked = false;
                cbWeitereExklusive.Checked = false;
                clbWeitere.Enabled = true;
            }
        }

        /// <summary>
        /// Exklusive for Weitere unticks Alle and Inklusive and also enables clbWeitere, so both
        /// modes act on the same list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cbWeitereExklusive_CheckedChanged(object a, EventArgs b)
        {
            if (cbWeitereExklusive.Checked)
            {
                cbWeitereAlle.Checked = false;
                cbWeitereInklusive.Checked = false;
                clbWeitere.Enabled = true;
            }
        }
    }
}
