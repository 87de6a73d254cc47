/*
 * Lets the user view, add, edit and remove the extra cost entries for incoming invoices, keeping
 * every change in memory until OK is clicked. The constructor loads all entries into lZusatzkosten
 * and binds that list to the list view with three editable columns. Adding appends a new entry to
 * the list. Deleting moves the selected entries into lZusatzkostenDelete, but only when none of
 * them is used by an invoice. OK checks that names are filled in and unique, then saves the
 * remaining entries and deletes the staged ones. Cancel closes without saving or deleting
 * anything.
 */
using talteNor.cylatroListViewEx;
using privaNix;
using prireTec;
using prireTec.classes.solsaTec;

using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;

using System;
using System.Linq;
using System.Windows.Forms;

using MessageBoxButton = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxButton;
using MessageBoxIcon = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon;


namespace melveFen.Forms.Beschaffung.Eingangsrechnung;

public partial class ZusatzkostenVerwaltung : talteNor.cylatroForm.cylatroForm, ILocalizable
{
    /// <summary>
    /// The order matters: InitializeComponent creates the controls and lists used below.
    /// InitializeFooterButtons must run before InitializeLocalizations, because that method looks
    /// up the OK and Cancel footer buttons through getButton.
    /// </summary>
    public ZusatzkostenVerwaltung()
    {
        this.InitializeComponent();
        this.InitializeFooterButtons();
        // Fills the same list object that the view is bound to further down, so the view shows
        // every stored entry.
        this.lZusatzkosten.getAllObjects();

        this.lvZusatzkosten.ListViewID = 201;
        this.dhHeader.HelpUrl = "http://guide.example/index.php?title=Eingangsrechnung";

        var headers = new System.Collections.Generic.List<cylatroListViewExHeader>();

        // Header ID 1 in column 0 edits cName as free text. IDs 2 and 3 are the ones
        // lvZusatzkosten_SubItemEndEditing checks, so renumbering them there must match these
        // headers.
        var header = new cylatroListViewExHeader(1, 0, Resources.EingangsrechnungResource.ZusatzkostenVerwaltung_ListViewExHeader_Name, "tEingangsrechnungZusatzkosten.cName")
        {
            EditMode = cylatroListViewExHeader.cylatroListViewExHeaderSelect.Text,
            Size = 150
        };

        headers.Add(header);
        header = new cylatroListViewExHeader(2, 1, Resources.EingangsrechnungResource.ZusatzkostenVerwaltung_ListViewExHeader_Auswirkung_Auf_Durchschnitts_EK, "tEingangsrechnungZusatzkosten.nGLD")
        {
            EditMode = cylatroListViewExHeader.cylatroListViewExHeaderSelect.ComboBox,
            ComboBoxSelect = ComboBoxDataSet.ComboBoxSelect.JaNein,
        };

        // The stored values 0 and 1 are shown as the localized No and Yes texts. The same mapping
        // is repeated for the price column below.
        header.ValueMappings.pushValue("0", Forms.Beschaffung.Lieferantenauswahl.Resources.LieferantenauswahlResources.ZusatzkostenVerwaltung_ZusatzkostenVerwaltung_Nein);
        header.ValueMappings.pushValue("1", Forms.Beschaffung.Lieferantenauswahl.Resources.LieferantenauswahlResources.ZusatzkostenVerwaltung_ZusatzkostenVerwaltung_Ja);
        header.PropertyType = typeof(short);
        header.Size = 155;

        headers.Add(header);
        header = new cylatroListViewExHeader(3, 2, Resources.EingangsrechnungResource.ZusatzkostenVerwaltung_ListViewExHeader_Auswirkung_Gesamtpreis, "tEingangsrechnungZusatzkosten.nPreis")
        {
            EditMode = cylatroListViewExHeader.cylatroListViewExHeaderSelect.ComboBox,
            ComboBoxSelect = ComboBoxDataSet.ComboBoxSelect.JaNein,
        };

        header.ValueMappings.pushValue("0", Forms.Beschaffung.Lieferantenauswahl.Resources.LieferantenauswahlResources.ZusatzkostenVerwaltung_ZusatzkostenVerwaltung_Nein);
        header.ValueMappings.pushValue("1", Forms.Beschaffung.Lieferantenauswahl.Resources.LieferantenauswahlResources.ZusatzkostenVerwaltung_ZusatzkostenVerwaltung_Ja);
        header.PropertyType = typeof(short);
        header.Size = 150;

        headers.Add(header);
        this.lvZusatzkosten.setListViewHeader(headers);
        this.lvZusatzkosten.setDataObjectList(this.lZusatzkosten, false);
        this.InitializeLocalizations();
    }

    /// <summary>
    /// Deletion is all or nothing. The first loop assigns isInEingangsrechnung to abortDelete and
    /// stops at the first entry in use. abortDelete ends up false only if every selected entry
    /// passed. For example, with three selected entries where the second is in use, the loop stops
    /// at the second entry and nothing is removed.
    /// </summary>
    private void deleteMarkierte()
    {
        bool abortDelete = true;

        if (this.lvZusatzkosten.SelectedCYLATROObjects.Count > 0)
        {
            foreach (cylatroEingangsrechnungzusatzkosten zusatzkosten in this.lvZusatzkosten.SelectedCYLATROObjects)
            {
                if ((abortDelete = zusatzkosten.isInEingangsrechnung()))
                {
                    break;
                }
            }

            if (!abortDelete)
            {
                foreach (cylatroEingangsrechnungzusatzkosten zusatzkosten in this.lvZusatzkosten.SelectedCYLATROObjects)
                {
                    // The entry is only staged here. The database delete happens in
                    // cylatroDialogFooter1_ClickedOK, so Cancel leaves the stored data unchanged.
                    this.lZusatzkostenDelete.Add(zusatzkosten);
                    this.lZusatzkosten.Remove(zusatzkosten);
                }

                // The list is rebound so the view drops the removed rows.
                this.lvZusatzkosten.setDataObjectList(this.lZusatzkosten, false);
            }
            else
            {
                this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(Resources.EingangsrechnungResource.ZusatzkostenVerwaltung_MessageBox_Zusatzkosten_In_Eingangsrechnungen, null, MessageBoxButton.Close, MessageBoxIcon.Stop, false);//Es gibt Zusatzkosten 
                                                                                                                                                                                                                                       // die noch im Gebrauch von Eingangsrechnungen sind.

            }
        }
        else
        {
            this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(Resources.EingangsrechnungResource.ZusatzkostenVerwaltung_MessageBox_Keine_Zusatzkosten_Markiert, null, MessageBoxButton.Close, MessageBoxIcon.Stop, false);//Es sind keine Zusatzkosten markiert
        }
    }

    #region Events
    private void btnAdd_Click(object sender, EventArgs e)
    {
        // Both flags start at 0, and no name is set. The OK check refuses to save until a name has
        // been entered for this row.
        var zusatzkosten = new cylatroEingangsrechnungzusatzkosten
        {
            nPreis = 0,
            nGLD = 0
        };
        this.lZusatzkosten.Add(zusatzkosten);
        this.lvZusatzkosten.setDataObjectList(this.lZusatzkosten, false);
    }

    private void btnDelete_Click(object sender, EventArgs e)
    {
        this.deleteMarkierte();
    }

    private void lvZusatzkosten_cylatroKeysPressedEvent(cylatroKeyPressed e)
    {
        if (e.Key == Keys.Delete)
        {
            this.deleteMarkierte();
        }
    }

    /// <summary>
    /// Applies only to the two yes/no columns (headers 2 and 3). The first selected object is taken
    /// as the edited row. If the new text differs from the string form of the current value, and
    /// the entry is used by an invoice, the edit is cancelled and a message is shown.
    /// </summary>
    private void lvZusatzkosten_SubItemEndEditing(object sender, cylatroSubItemEndEditingEventArgs e)
    {
        if (e.Header.HeaderID == 2 || e.Header.HeaderID == 3)
        {
            var zusatzkosten = (cylatroEingangsrechnungzusatzkosten)this.lvZusatzkosten.SelectedCYLATROObjects[0];

            if (e.DisplayText != (e.Header.HeaderID == 2 ? zusatzkosten.nGLD.ToString() : zusatzkosten.nPreis.ToString())
                && zusatzkosten.isInEingangsrechnung())
            {
                e.Cancel = true;

                this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(Resources.EingangsrechnungResource.ZusatzkostenVerwaltung_MessageBox_Zusatzkosten_In_Eingangsrechnungen_Enthalten, false);
            }
        }
    }

    /// <summary>
    /// No Save or Delete is called on this path, so additions and staged deletions are dropped.
    /// </summary>
    private void cylatroDialogFooter1_ClickedCancel(object sender, EventArgs e)
    {
        this.DialogResult = DialogResult.Cancel;
        this.Close();
    }

    /// <summary>
    /// Two checks gate saving: no entry may have an empty name, and the number of groups by name
    /// must equal the number of entries. For example, the names Fracht, Zoll, Fracht give 2 groups
    /// for 3 entries, so the duplicate message appears and nothing is written. Saving runs before
    /// deleting, and the form closes with OK only after both loops.
    /// </summary>
    private void cylatroDialogFooter1_ClickedOK(object sender, EventArgs e)
    {
        // prüfen ob überall name drin steht
        if (this.lZusatzkosten.Where(oZusatzkosten => oZusatzkosten.cName.Length <= 0).Count() == 0)
        {
            // prüfen ob ein eingetragener Name doppelt ist
            if (this.lZusatzkosten.GroupBy(oZusatzkosten => oZusatzkosten.cName).Select(lZusatzkostenNachName => lZusatzkostenNachName).Count() == this.lZusatzkosten.Count)
            {
                // Änderungen speichern
                foreach (cylatroEingangsrechnungzusatzkosten zusatzkosten in this.lZusatzkosten)
                {
                    zusatzkosten.Save();
                }
                // zu löschende Objekte löschen
                foreach (cylatroEingangsrechnungzusatzkosten zusatzkosten in this.lZusatzkostenDelete)
                {
                    // Only staged entries for which ExistsInDB reports true are deleted.
                    if (zusatzkosten.ExistsInDB())
                    {
                        zusatzkosten.Delete();
                    }
                }

                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                //Zusatzkostennamen dürfen nicht doppelt vergeben werden
                this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(Resources.EingangsrechnungResource.ZusatzkostenVerwaltung_MessageBox_Namen_Nicht_Doppelt_Vergeben, null, MessageBoxButton.Close, MessageBoxIcon.Info, false);
            }
        }
        else
        {
            this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(Resources.EingangsrechnungResource.ZusatzkostenVerwaltung_MessageBox_Name_Zusatzkosten_Pflichtfeld, null, MessageBoxButton.Close, MessageBoxIcon.Info, false);
        }
    }

    #endregion

    #region ILocalizable

    /// <summary>
    /// Replaces the texts set in the designer with resource strings. It expects the OK and Cancel
    /// footer buttons to exist already.
    /// </summary>
    public void InitializeLocalizations()
    {
        this.cylatroDialogFooter1.getButton(cylatroFooterType.OK).Text = Resources.EingangsrechnungResource.ZusatzkostenVerwaltung_Button_OK;
        this.cylatroDialogFooter1.getButton(cylatroFooterType.Cancel).Text = Resources.EingangsrechnungResource.ZusatzkostenVerwaltung_Button_Cancel;

        this.dhHeader.Description = Resources.EingangsrechnungResource.ZusatzkostenVerwaltung_Header_Description;
        this.dhHeader.HelpText = Resources.EingangsrechnungResource.ZusatzkostenVerwaltung_Header_HelpText;
        this.dhHeader.Text = Resources.EingangsrechnungResource.ZusatzkostenVerwaltung_Header_Text;

        this.btnDelete.Text = Resources.EingangsrechnungResource.ZusatzkostenVerwaltung_Button_Loeschen;
        this.btnAdd.Text = Resources.EingangsrechnungResource.ZusatzkostenVerwaltung_Button_Hinzufuegen;

        this.Text = Resources.EingangsrechnungResource.ZusatzkostenVerwaltung_Form_Text;
    }

    #endregion

    /// <summary>
    /// Clears whatever buttons the footer held and adds exactly one OK and one Cancel item. The
    /// designer wires these to the ClickedOK and ClickedCancel handlers.
    /// </summary>
    private void InitializeFooterButtons()
    {
        this.cylatroDialogFooter1.Buttons.Clear();
        this.cylatroDialogFooter1.Buttons.Add(new cylatroFooterItem()
        {
            Type = cylatroFooterType.OK,
            Name = "Speichern"
        });

        this.cylatroDialogFooter1.Buttons.Add(new cylatroFooterItem()
        {
            Type = cylatroFooterType.Cancel,
            Name = "&Schließen"
        });
    }

}
