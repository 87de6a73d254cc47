/*
 * Runs a settings dialog for numbering sequences, where each sequence has a name, a prefix, a
 * running number, a suffix and a company. The constructor loads every sequence into
 * lLaufendeNummern, sets up the list view's columns and company choices, and fills the combo box
 * with the names that can be added. Adding and removing change only that in-memory list, and each
 * change re-runs lvNummern_AfterCylatroSubItemEndEditing, which enables OK only when the list is
 * valid. OK saves every entry, copies <Standard> entries into the older tables through
 * updateAlteTabellen, and then deletes the database rows the user removed. Cancel closes the
 * dialog without any saving in this code.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using talteNor;
using privaNix;
using cylatroLabel = privaNix.cylatroLabel;
using talteNor.cylatroListViewEx;
using prireTec;
using prireTec.classes.solsaTec;
using mellaRel.StructsAndEnums;

#endregion

namespace melveFen.Forms.Einstellungen
{
  /// <summary>
  /// Dialog form whose handlers all work on the shared list lLaufendeNummern, and only
  /// dfDialogFooter_ClickedOK writes that list to the database.
  /// </summary>
  public class Nummerneinstellungen : talteNor.cylatroForm.cylatroForm
  {
    /// <summary>
    /// Designer container that Dispose releases.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.TableLayoutPanel tlpMainPanel;
    private cylatroDialogFooter dfDialogFooter;
    private cylatroDialogHeader cylatroDialogHeader1;
    private System.Windows.Forms.Panel pnPanelMitte;
    private System.Windows.Forms.GroupBox gbInfo;
    private System.Windows.Forms.Label lblFormatierungText;
    private System.Windows.Forms.Label lblKW;
    private System.Windows.Forms.Label lblTag;
    private System.Windows.Forms.Label lblMonat;
    private System.Windows.Forms.Label lblJahr;
    private System.Windows.Forms.Label lblK;
    private System.Windows.Forms.Label lblT;
    private System.Windows.Forms.Label lblM;
    private System.Windows.Forms.Label lblJ;
    private cylatroGroupBox gbBeispiel;
    private System.Windows.Forms.Label lblBeispielText;
    private cylatroGroupBox gbNummern;
    /// <summary>
    /// Editable grid bound to lLaufendeNummern, whose edit events drive the checks and the OK
    /// button state.
    /// </summary>
    private cylatroListViewEx lvNummern;
    private System.Windows.Forms.Button btnAdd;
    /// <summary>
    /// Names that can be added as new per-company entries, with an empty first item.
    /// </summary>
    private System.Windows.Forms.ComboBox cmbVorgangsart;
    private System.Windows.Forms.Button btnRemove;
    private cylatroLabel lblVorgangsart;
    private System.Windows.Forms.Panel pnFooter;
    /// <summary>
    /// Red footer text that gives the reason OK is disabled, or is cleared when the list is valid.
    /// </summary>
    private System.Windows.Forms.Label lblHinweis;

    /// <summary>
    /// The working copy of all sequences. Additions and removals made by this form change only this
    /// list until OK is pressed.
    /// </summary>
    private readonly cylatroLaufendenummernList lLaufendeNummern = new cylatroLaufendenummernList();

    public Nummerneinstellungen()
    {
      InitializeComponent();
      
      // Loaded before the combo box is filled, because the names offered there are taken from this
      // list.
      lLaufendeNummern.getAllObjectsWithFirma();
      cylatroDialogHeader1.HelpUrl = "http://wiki.example/index.php?title=Kategorie:Wawi:Einstellungen#Startnummern";

      lvNummern.ListViewID = 197;

      List<cylatroListViewExHeader> lHeaders = new List<cylatroListViewExHeader>();
      // The Name column gets no EditMode, so only prefix, running number, suffix and company are
      // made editable. The first number given to each header is what e.Header.HeaderID is compared
      // with in the editing handlers: 3 is the running number and 5 the company.
      cylatroListViewExHeader lHeader = new cylatroListViewExHeader(1, 0, "Name", "tLaufendeNummern.cName");
      lHeader.Size = 130;
      lHeader.StdOrderBy = OrderBy.SortierungAufsteigend;
      lHeaders.Add(lHeader);
      lHeader = new cylatroListViewExHeader(2, 1, "Präfix", "tLaufendeNummern.cPrefix");
      lHeader.EditMode = cylatroListViewExHeader.cylatroListViewExHeaderSelect.TextBox;      lHeader.SQLDbType = SqlDbType.VarChar; lHeader.Size = 50;
      lHeaders.Add(lHeader);
      lHeader = new cylatroListViewExHeader(3, 2, "Laufende Nummer", "tLaufendeNummern.nNummer");
      lHeader.EditMode = cylatroListViewExHeader.cylatroListViewExHeaderSelect.TextBox;      lHeader.SQLDbType = SqlDbType.BigInt;
      lHeaders.Add(lHeader);
      lHeader = new cylatroListViewExHeader(4, 3, "Suffix", "tLaufendeNummern.cSuffix");
      lHeader.EditMode = cylatroListViewExHeader.cylatroListViewExHeaderSelect.TextBox;      lHeader.SQLDbType = SqlDbType.VarChar; lHeader.Size = 50;
      lHeaders.Add(lHeader);
      lHeader = new cylatroListViewExHeader(5, 4, "Firma", "tfirma.kFirma");
      // The company column edits through a combo box whose displayed names come from the value
      // mappings added below.
      lHeader.SQLDbType = SqlDbType.VarChar;
      lHeader.EditMode = cylatroListViewExHeader.cylatroListViewExHeaderSelect.ComboBox;
      lHeader.ComboBoxSelect = ComboBoxDataSet.ComboBoxSelect.Firma;
      cylatroFirmaList lFirmaList = new cylatroFirmaList();
      // Only active companies are loaded. The same list's Count also decides below whether the add
      // and remove controls are shown.
      lFirmaList.getAktiveFirmen();
      // 0 stands for the <Standard> entry and -1 for an entry that has no company chosen yet. Real
      // company keys are expected not to clash with either value.
      lHeader.ValueMappings.pushValue(0, "<Standard>");
      lHeader.ValueMappings.pushValue(-1, "<Firma wählen>");
      foreach (cylatroFirma oFirma in lFirmaList)
      {
        lHeader.ValueMappings.pushValue(oFirma.kFirma, oFirma.cName);
      }
      lHeader.Size = 150;
      lHeaders.Add(lHeader);

      // The empty first item is the "nothing selected" state. The add handler and btnAdd_Click
      // both check for length 0.
      cmbVorgangsart.Items.Add("");

      // Builds the combo box items from the names already loaded, sorted and with duplicates
      // removed, so only names that already exist can be added for another company.
      foreach (var cName in lLaufendeNummern
        .Select(delegate(cylatroLaufendenummern oNummer) { return oNummer.cName; })
        .Where(delegate(string cName)
        {
          // These three names are left out of the list of types that can be added, so only one
          // entry, with no company, exists for each of them.
          return (cName != "Artikel" && cName != "Kunde" && cName != "Eingangsrechnung");
        })
        .OrderBy(delegate(string cName)
        {
          return cName;
        })
        .Distinct())
      {
        cmbVorgangsart.Items.Add(cName);
      }

      // Shows the empty item at first, so nothing is chosen.
      cmbVorgangsart.SelectedIndex = 0;

      // Both buttons start disabled. cmbVorgangsart_SelectionChangeCommitted and
      // lvNummern_SelectedIndexChanged enable them again.
      btnAdd.Enabled = btnRemove.Enabled = false;
      // The per-company controls are shown only when more than one active company exists. With a
      // single company, the list view takes up the whole group box.
      btnAdd.Visible = btnRemove.Visible = cmbVorgangsart.Visible = lFirmaList.Count > 1;
      if (!btnAdd.Visible)
        lvNummern.Dock = DockStyle.Fill;
      
      // Headers are set before the data list is bound.
      lvNummern.setListViewHeader(lHeaders);
      lvNummern.setDataObjectList(lLaufendeNummern, false);
    }

    /// <summary>
    /// Copies a &lt;Standard&gt; entry into older tables. It is called only from
    /// dfDialogFooter_ClickedOK, for entries with kFirma 0, and any exception it throws is
    /// swallowed there.
    /// </summary>
    private void updateAlteTabellen(cylatroLaufendenummern oLaufendeNummer)
    {
      cylatroAnfangsnrList lAnfangsnrList = new cylatroAnfangsnrList();
      lAnfangsnrList.getAllObjects();
      // An empty table gets one row inserted and is then reloaded, because the code below indexes
      // element 0 without checking.
      if (lAnfangsnrList.lObject.Count == 0)
      {
        // The new row has only sRPre set, to an empty string.
        cylatroAnfangsnr newAnfangsnr = new cylatroAnfangsnr { sRPre = "" };
        newAnfangsnr.insertInDB();
        lAnfangsnrList.getAllObjects();
      }
      //Lfdnrkunde
      cylatroObject lObj = null;
      // Of all the names, only "Kunde" is mirrored. Its prefix and suffix go into the first
      // cylatroAnfangsnr row, and its counter goes into the first Lfdnrkunde row.
      switch (oLaufendeNummer.cName)
      {
        case "Kunde":
          cylatroLfdnrkundeList lLfdnrkundeList = new cylatroLfdnrkundeList();
          lLfdnrkundeList.getAllObjects();
          lObj = lLfdnrkundeList[0];
          lAnfangsnrList[0].sKPre = oLaufendeNummer.cPrefix;
          lAnfangsnrList[0].sKPost = oLaufendeNummer.cSuffix;
          lAnfangsnrList[0].updateInDB();
          break;
      }
      if (lObj != null)
      {
        // The running number is written as text but typed as BigInt, and the updated first
        // Lfdnrkunde row is then saved.
        lObj.addOrSetMember("nNummer", oLaufendeNummer.nNummer.ToString(), SqlDbType.BigInt);
        lObj.updateInDB();
      }
    }

    /// <summary>
    /// Setting SelectedIndex in code does not raise SelectionChangeCommitted, so btnAdd can stay
    /// enabled while the empty item is shown. For that reason btnAdd_Click checks the length again
    /// and shows a message.
    /// </summary>
    private void cmbVorgangsart_SelectionChangeCommitted(object sender, EventArgs e)
    {
      btnAdd.Enabled = (((string)cmbVorgangsart.SelectedItem).Length > 0);
    }

    /// <summary>
    /// Remove is enabled as long as at least one row is selected.
    /// </summary>
    private void lvNummern_SelectedIndexChanged(object sender, EventArgs e)
    {
      btnRemove.Enabled = (lvNummern.SelectedCYLATROObjects.Count > 0);
    }

    /// <summary>
    /// Adds a new entry for the chosen name. It starts at running number 1 with no company chosen,
    /// and it reaches the database only when OK is pressed.
    /// </summary>
    private void btnAdd_Click(object sender, EventArgs e)
    {
      string cVorgangsart = (string)cmbVorgangsart.SelectedItem;
      if (cVorgangsart.Length > 0)
      {
        cylatroLaufendenummern newNummer = new cylatroLaufendenummern();
        newNummer.cName = cVorgangsart;
        newNummer.nNummer = 1;
        // -1 maps to "<Firma wählen>", so the validation keeps OK disabled until a company is
        // picked for this entry.
        newNummer.kFirma = -1; //Firma nicht gewählt
        lLaufendeNummern.Add(newNummer);
        // The list view is rebound so that the new row appears.
        lvNummern.setDataObjectList(lLaufendeNummern, false);
        cmbVorgangsart.SelectedIndex = 0;
        // The event handler is called directly with null arguments. It uses neither argument, so
        // it can run here to revalidate after the list changes.
        lvNummern_AfterCylatroSubItemEndEditing(null, null);
      }
      else
        cylatroMessageBox.Show("Es wurde keine Vorgangsart ausgewählt.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
    }

    /// <summary>
    /// Removes the selected entries from the in-memory list after asking the user. The matching
    /// database rows are deleted only in dfDialogFooter_ClickedOK.
    /// </summary>
    private void btnRemove_Click(object sender, EventArgs e)
    {
      if (lvNummern.SelectedCYLATROObjects.Count > 0)
      {
        // Entries with kFirma 0 are the <Standard> rows and are never removed. If the selection
        // includes any, the user is asked whether to go on, and only the non-standard rows are
        // removed.
        if (lvNummern.SelectedCYLATROObjects.Count(delegate(cylatroObject oNummer) { return oNummer.getInt("kFirma") == 0; }) > 0)
        {
          MessageBoxButtons lButtons = MessageBoxButtons.YesNo;
          MessageBoxIcon lIcon = MessageBoxIcon.Question;
          if (cylatroMessageBox.Show("Laufende Nummern, die als <Standard> markiert sind, können nicht entfernt werden.\r\n" +
                              "Möchten Sie mit dem Löschen fortfahren (dabei werden die <Standard>-Einträge ignoriert)?",
                              lButtons, lIcon, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
          {
            // The selection and lLaufendeNummern are separate collections, so removing items from
            // the list inside this loop does not change what the loop walks over.
            foreach (cylatroLaufendenummern listItem in lvNummern.SelectedCYLATROObjects.Where(delegate(cylatroObject oNummer) { return (oNummer.getInt("kFirma") != 0); }))
            {
              lLaufendeNummern.Remove(listItem);
            }
            lvNummern.setDataObjectList(lLaufendeNummern, false);
            lvNummern_AfterCylatroSubItemEndEditing(null, null);
          }
        }
        else
        {
          if (cylatroMessageBox.Show("Sollen die markierten Einträge gelöscht werden?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
          {
            foreach (cylatroLaufendenummern listItem in lvNummern.SelectedCYLATROObjects)
            {
              lLaufendeNummern.Remove(listItem);
            }
            lvNummern.setDataObjectList(lLaufendeNummern, false);
            lvNummern_AfterCylatroSubItemEndEditing(null, null);
          }
        }
      }
    }

    /// <summary>
    /// Cancels a company-column edit when the single selected row is a &lt;Standard&gt; entry, so
    /// that row keeps company 0.
    /// </summary>
    private void lvNummern_SubItemBeginEditing(object sender, cylatroSubItemEventArgs e)
    {
      //no editing of columnID 5 for standard number (kFirma == 0)
      e.Cancel = ((lvNummern.SelectedCYLATROObjects.Count == 1) && (e.Header.HeaderID == 5) && ((((cylatroLaufendenummern)lvNummern.SelectedCYLATROObjects[0]).kFirma) == 0));
    }

    /// <summary>
    /// Checks an edit to the running number before it is accepted.
    /// </summary>
    private void lvNummern_SubItemEndEditing(object sender, cylatroSubItemEndEditingEventArgs e)
    {
      if ((lvNummern.SelectedCYLATROObjects.Count == 1) && (e.Header.HeaderID == 3))
      {
        cylatroLaufendenummern lLaufendeNummer = new cylatroLaufendenummern(((cylatroLaufendenummern)lvNummern.SelectedCYLATROObjects[0]).kLaufendeNummer);
        int nWert;
        // An edit to column 3, the running number, is rejected unless the text parses as an int
        // greater than zero. So "0", "-5" and values above Int32.MaxValue are refused, even though
        // the column type is BigInt.
        e.Cancel = !Int32.TryParse(e.DisplayText, out nWert) || nWert <= 0;
      }
    }

    /// <summary>
    /// checks uniqueness of CName-kFirma combination in order to enable/disable OK Button
    /// </summary>
    private void lvNummern_AfterCylatroSubItemEndEditing(object sender, cylatroSubItemEndEditingEventArgs e)
    {
      // OK starts out disabled and is turned back on only when every check below passes, so any
      // path that leaves early keeps the dialog from saving.
      dfDialogFooter.getButton(cylatroFooterType.cylatroButtonOk).Enabled = false;

      // The grouping is deferred, so it runs only when Count() is called below and reflects the
      // list as it is after any add or remove.
      IEnumerable<IGrouping<CKSortBy<long, string>, cylatroLaufendenummern>> lVorgangsArtenUndFirmenGruppiert = lLaufendeNummern.GroupBy(
        delegate(cylatroLaufendenummern oNummer)
        {
          return new CKSortBy<long, string>(oNummer.kFirma, oNummer.cName); 
        }).Select(
        delegate(IGrouping<CKSortBy<long, string>, cylatroLaufendenummern> lVorgangsArtenUndFirmen)
        {
          return lVorgangsArtenUndFirmen;
        }
      );

      // Both conditions must hold before OK is enabled: no entry may still carry the placeholder
      // company -1, and grouping by the pair (kFirma, cName) must produce exactly as many groups
      // as there are entries. Example: three entries, two of them "Rechnung" for company 2, give
      // two groups against a count of three, so OK stays disabled.
      if (lLaufendeNummern.Count(delegate(cylatroLaufendenummern oNummer) { return oNummer.kFirma == -1; }) == 0)
      {
        if (lVorgangsArtenUndFirmenGruppiert.Count() == lLaufendeNummern.Count)
        {
          dfDialogFooter.getButton(cylatroFooterType.cylatroButtonOk).Enabled = true;
          lblHinweis.Text = "";
        }
        else
          lblHinweis.Text = "Zu mindestens einer Firma wurden mehrere laufende Nummern zu einer einzigen Vorgangsart erstellt.";
      }
      else
        lblHinweis.Text = "Zu mindestens einer laufenden Nummer wurde keine Firma angegeben.";
    }

    /// <summary>
    /// Closes with Cancel. The in-memory changes are dropped, and this code makes no database
    /// changes.
    /// </summary>
    private void dfDialogFooter_ClickedCancel(object sender, EventArgs e)
    {
      DialogResult = DialogResult.Cancel;
      Close();
    }

    /// <summary>
    /// Saves the dialog's state in two passes: first it saves every in-memory entry, then it
    /// deletes the rows that are in the database but no longer in the list.
    /// </summary>
    private void dfDialogFooter_ClickedOK(object sender, EventArgs e)
    {
      foreach (cylatroLaufendenummern lListItem in lLaufendeNummern)
      {
        // Every entry is saved, including ones that were not changed.
        lListItem.saveInDB();
        //alte Tabellen updaten
        if (lListItem.kFirma == 0)
        {
          // Any failure while updating the older tables is ignored, so the remaining entries are
          // still saved and the dialog still closes.
          try
          {
            updateAlteTabellen(lListItem);
          }
          catch { }
        }
      }

      // The list is reloaded from the database after saving so that its keys can be compared with
      // the in-memory list. Any key found only in the reloaded list belongs to a row the user
      // removed, and that row is deleted here.
      cylatroLaufendenummernList lAlteLaufendeNummerList = new cylatroLaufendenummernList();
      lAlteLaufendeNummerList.getAllObjectsWithFirma();

      // Example: the database holds keys 4, 5 and 6 and the in-memory list holds 4 and 6, so
      // Except returns 5 and that row is deleted below.
      IEnumerable<int> kLaufendeNummern = lAlteLaufendeNummerList.Select(delegate(cylatroLaufendenummern oNummer) { return oNummer.kLaufendeNummer; })
                                                                 .Except(lLaufendeNummern.Select(delegate(cylatroLaufendenummern oNummer) { return oNummer.kLaufendeNummer; }));

      foreach (cylatroLaufendenummern lListItem in lAlteLaufendeNummerList)
      {
        if (kLaufendeNummern.Contains(lListItem.kLaufendeNummer))
        {
          //delete Remove-Entries
          lListItem.deleteInDB();
        }
      }

      DialogResult = DialogResult.OK;
      Close();
    }

    /// <summary>
    /// Releases the designer components before the base form disposes.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout. A single-column table stacks a 50-pixel header, a filling middle panel and
    /// a 42-pixel footer. The middle panel holds the numbers group box and two info boxes listing
    /// the &lt;J&gt;, &lt;M&gt;, &lt;T&gt; and &lt;K&gt; placeholders allowed in prefix and suffix.
    /// This method also connects the list view, button, combo box and footer events to the handlers
    /// above.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Nummerneinstellungen));
      this.tlpMainPanel = new System.Windows.Forms.TableLayoutPanel();
      this.cylatroDialogHeader1 = new privaNix.cylatroDialogHeader();
      this.pnPanelMitte = new System.Windows.Forms.Panel();
      this.gbNummern = new privaNix.cylatroGroupBox();
      this.lvNummern = new talteNor.cylatroListViewEx.cylatroListViewEx();
      this.lblVorgangsart = new privaNix.cylatroLabel();
      this.btnAdd = new System.Windows.Forms.Button();
      this.btnRemove = new System.Windows.Forms.Button();
      this.cmbVorgangsart = new System.Windows.Forms.ComboBox();
      this.gbBeispiel = new privaNix.cylatroGroupBox();
      this.lblBeispielText = new System.Windows.Forms.Label();
      this.gbInfo = new System.Windows.Forms.GroupBox();
      this.lblKW = new System.Windows.Forms.Label();
      this.lblTag = new System.Windows.Forms.Label();
      this.lblMonat = new System.Windows.Forms.Label();
      this.lblJahr = new System.Windows.Forms.Label();
      this.lblK = new System.Windows.Forms.Label();
      this.lblT = new System.Windows.Forms.Label();
      this.lblM = new System.Windows.Forms.Label();
      this.lblJ = new System.Windows.Forms.Label();
      this.lblFormatierungText = new System.Windows.Forms.Label();
      this.pnFooter = new System.Windows.Forms.Panel();
      this.lblHinweis = new System.Windows.Forms.Label();
      this.dfDialogFooter = new privaNix.cylatroDialogFooter();
      this.tlpMainPanel.SuspendLayout();
      this.pnPanelMitte.SuspendLayout();
      this.gbNummern.SuspendLayout();
      this.gbBeispiel.SuspendLayout();
      this.gbInfo.SuspendLayout();
      this.pnFooter.SuspendLayout();
      this.SuspendLayout();
      // 
      // tlpMainPanel
      // 
      this.tlpMainPanel.ColumnCount = 1;
      this.tlpMainPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 0F));
      this.tlpMainPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.tlpMainPanel.Controls.Add(this.cylatroDialogHeader1, 0, 0);
      this.tlpMainPanel.Controls.Add(this.pnPanelMitte, 0, 1);
      this.tlpMainPanel.Controls.Add(this.pnFooter, 0, 2);
      this.tlpMainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tlpMainPanel.Location = new System.Drawing.Point(0, 0);
      this.tlpMainPanel.Name = "tlpMainPanel";
      this.tlpMainPanel.RowCount = 3;
      this.tlpMainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
      this.tlpMainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tlpMainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 42F));
      this.tlpMainPanel.Size = new System.Drawing.Size(829, 359);
      this.tlpMainPanel.TabIndex = 0;
      // 
      // cylatroDialogHeader1
      // 
      this.cylatroDialogHeader1.BackColor = System.Drawing.Color.White;
      this.cylatroDialogHeader1.Description = "Hier können Sie Einstellungen für die Nummern vornehmen";
      this.cylatroDialogHeader1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.cylatroDialogHeader1.HelpImage = null;
      this.cylatroDialogHeader1.HelpText = "";
      this.cylatroDialogHeader1.HelpUrl = "";
      this.cylatroDialogHeader1.Location = new System.Drawing.Point(0, 0);
      this.cylatroDialogHeader1.Margin = new System.Windows.Forms.Padding(0);
      this.cylatroDialogHeader1.Name = "cylatroDialogHeader1";
      this.cylatroDialogHeader1.Size = new System.Drawing.Size(829, 50);
      this.cylatroDialogHeader1.TabIndex = 1;
      this.cylatroDialogHeader1.Text = "Nummerneinstellungen";
      this.cylatroDialogHeader1.TextImage = ((System.Drawing.Image)(resources.GetObject("cylatroDialogHeader1.TextImage")));
      this.cylatroDialogHeader1.TextResourceName = "";
      // 
      // pnPanelMitte
      // 
      this.pnPanelMitte.Controls.Add(this.gbNummern);
      this.pnPanelMitte.Controls.Add(this.gbBeispiel);
      this.pnPanelMitte.Controls.Add(this.gbInfo);
      this.pnPanelMitte.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnPanelMitte.Location = new System.Drawing.Point(3, 53);
      this.pnPanelMitte.Name = "pnPanelMitte";
      this.pnPanelMitte.Size = new System.Drawing.Size(823, 261);
      this.pnPanelMitte.TabIndex = 2;
      // 
      // gbNummern
      // 
      this.gbNummern.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.gbNummern.Controls.Add(this.lvNummern);
      this.gbNummern.Controls.Add(this.lblVorgangsart);
      this.gbNummern.Controls.Add(this.btnAdd);
      this.gbNummern.Controls.Add(this.btnRemove);
      this.gbNummern.Controls.Add(this.cmbVorgangsart);
      this.gbNummern.Location = new System.Drawing.Point(3, 3);
      this.gbNummern.Name = "gbNummern";
      this.gbNummern.OverlayBackColor = System.Drawing.Color.Black;
      this.gbNummern.OverlayOpacity = 50;
      this.gbNummern.OverlayVisible = false;
      this.gbNummern.Size = new System.Drawing.Size(578, 258);
      this.gbNummern.TabIndex = 7;
      this.gbNummern.TabStop = false;
      this.gbNummern.Text = "Nummern";
      // 
      // lvNummern
      // 
      this.lvNummern.AllowColumnReorder = true;
      this.lvNummern.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.lvNummern.AutoEvents = true;
      this.lvNummern.AutoResizeLastColumn = false;
      this.lvNummern.DataCountSummary = "";
      this.lvNummern.DontMoveEditControl = false;
      this.lvNummern.DontUseNotEditableRows = false;
      this.lvNummern.EditableCellColor = System.Drawing.Color.LightPink;
      this.lvNummern.FilterVerunden = true;
      this.lvNummern.FullRowSelect = true;
      this.lvNummern.GridLines = true;
      this.lvNummern.HeaderImageWidth = 16;
      this.lvNummern.HelpButton = null;
      this.lvNummern.HelpURL = "http://wiki.example/";
      this.lvNummern.HelpURLMulti = null;
      this.lvNummern.HideSelection = false;
      this.lvNummern.InitalCheckedStatus = true;
      this.lvNummern.ItemHeight = 16;
      this.lvNummern.CYLATROCheckBoxes = false;
      this.lvNummern.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
      this.lvNummern.cylatroObjectType = null;
      this.lvNummern.ListViewID = 0;
      this.lvNummern.Location = new System.Drawing.Point(6, 16);
      this.lvNummern.Name = "lvNummern";
      this.lvNummern.NotEditableRows = ((System.Collections.Generic.List<int>)(resources.GetObject("lvNummern.NotEditableRows")));
      this.lvNummern.OptSQL = ((System.Collections.Generic.List<string>)(resources.GetObject("lvNummern.OptSQL")));
      this.lvNummern.RefreshAllowed = true;
      this.lvNummern.SaveButton = null;
      this.lvNummern.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.None;
      this.lvNummern.ShowEditToolTip = false;
      this.lvNummern.ShowEditToolTipDuration = 2000;
      this.lvNummern.Size = new System.Drawing.Size(566, 210);
      this.lvNummern.SQLFrame = null;
      this.lvNummern.SQLOverFill = ((System.Collections.Generic.List<string>)(resources.GetObject("lvNummern.SQLOverFill")));
      this.lvNummern.SummaryControl = null;
      this.lvNummern.TabIndex = 1;
      this.lvNummern.ToggleWhiteAndGray = false;
      this.lvNummern.UseCompatibleStateImageBehavior = false;
      this.lvNummern.View = System.Windows.Forms.View.Details;
      this.lvNummern.VirtualMode = true;
      this.lvNummern.VisibleRows = 60;
      this.lvNummern.SubItemBeginEditing += new talteNor.cylatroListViewEx.cylatroSubItemEventHandler(this.lvNummern_SubItemBeginEditing);
      this.lvNummern.SubItemEndEditing += new talteNor.cylatroListViewEx.cylatroSubItemEndEditingEventHandler(this.lvNummern_SubItemEndEditing);
      this.lvNummern.AfterCylatroSubItemEndEditing += new talteNor.cylatroListViewEx.cylatroSubItemEndEditingEventHandler(this.lvNummern_AfterCylatroSubItemEndEditing);
      this.lvNummern.SelectedIndexChanged += new System.EventHandler(this.lvNummern_SelectedIndexChanged);
      // 
      // lblVorgangsart
      // 
      this.lblVorgangsart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.lblVorgangsart.AutoSize = true;
      this.lblVorgangsart.BorderColor = System.Drawing.Color.Transparent;
      this.lblVorgangsart.BorderWidth = 0;
      this.lblVorgangsart.FromColor = System.Drawing.Color.Transparent;
      this.lblVorgangsart.Location = new System.Drawing.Point(6, 235);
      this.lblVorgangsart.Name = "lblVorgangsart";
      this.lblVorgangsart.OrangeBox = false;
      this.lblVorgangsart.Size = new System.Drawing.Size(67, 13);
      this.lblVorgangsart.TabIndex = 5;
      this.lblVorgangsart.Text = "Vorgangsart:";
      this.lblVorgangsart.ToColor = System.Drawing.Color.Transparent;
      // 
      // btnAdd
      // 
      this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnAdd.Location = new System.Drawing.Point(252, 230);
      this.btnAdd.Name = "btnAdd";
      this.btnAdd.Size = new System.Drawing.Size(99, 23);
      this.btnAdd.TabIndex = 2;
      this.btnAdd.Text = "Hinzufügen";
      this.btnAdd.UseVisualStyleBackColor = true;
      this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
      // 
      // btnRemove
      // 
      this.btnRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnRemove.Location = new System.Drawing.Point(357, 230);
      this.btnRemove.Name = "btnRemove";
      this.btnRemove.Size = new System.Drawing.Size(99, 23);
      this.btnRemove.TabIndex = 4;
      this.btnRemove.Text = "Löschen";
      this.btnRemove.UseVisualStyleBackColor = true;
      this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
      // 
      // cmbVorgangsart
      // 
      this.cmbVorgangsart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.cmbVorgangsart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbVorgangsart.FormattingEnabled = true;
      this.cmbVorgangsart.Location = new System.Drawing.Point(76, 231);
      this.cmbVorgangsart.Name = "cmbVorgangsart";
      this.cmbVorgangsart.Size = new System.Drawing.Size(170, 21);
      this.cmbVorgangsart.TabIndex = 3;
      this.cmbVorgangsart.SelectionChangeCommitted += new System.EventHandler(this.cmbVorgangsart_SelectionChangeCommitted);
      // 
      // gbBeispiel
      // 
      this.gbBeispiel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.gbBeispiel.Controls.Add(this.lblBeispielText);
      this.gbBeispiel.Location = new System.Drawing.Point(587, 124);
      this.gbBeispiel.Name = "gbBeispiel";
      this.gbBeispiel.OverlayBackColor = System.Drawing.Color.Black;
      this.gbBeispiel.OverlayOpacity = 50;
      this.gbBeispiel.OverlayVisible = false;
      this.gbBeispiel.Size = new System.Drawing.Size(227, 137);
      this.gbBeispiel.TabIndex = 6;
      this.gbBeispiel.TabStop = false;
      this.gbBeispiel.Text = "Beispiel";
      // 
      // lblBeispielText
      // 
      this.lblBeispielText.AutoSize = true;
      this.lblBeispielText.Location = new System.Drawing.Point(7, 22);
      this.lblBeispielText.Name = "lblBeispielText";
      this.lblBeispielText.Size = new System.Drawing.Size(135, 65);
      this.lblBeispielText.TabIndex = 2;
      this.lblBeispielText.Text = "Prefix: <J><M><T>\r\nLfdnr.: 123\r\nSuffix: AD\r\n\r\nErgebnis: 20120916123AD";
      // 
      // gbInfo
      // 
      this.gbInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.gbInfo.Controls.Add(this.lblKW);
      this.gbInfo.Controls.Add(this.lblTag);
      this.gbInfo.Controls.Add(this.lblMonat);
      this.gbInfo.Controls.Add(this.lblJahr);
      this.gbInfo.Controls.Add(this.lblK);
      this.gbInfo.Controls.Add(this.lblT);
      this.gbInfo.Controls.Add(this.lblM);
      this.gbInfo.Controls.Add(this.lblJ);
      this.gbInfo.Controls.Add(this.lblFormatierungText);
      this.gbInfo.Location = new System.Drawing.Point(587, 3);
      this.gbInfo.Name = "gbInfo";
      this.gbInfo.Size = new System.Drawing.Size(227, 115);
      this.gbInfo.TabIndex = 5;
      this.gbInfo.TabStop = false;
      this.gbInfo.Text = "Formatierung";
      // 
      // lblKW
      // 
      this.lblKW.AutoSize = true;
      this.lblKW.Location = new System.Drawing.Point(44, 94);
      this.lblKW.Name = "lblKW";
      this.lblKW.Size = new System.Drawing.Size(68, 13);
      this.lblKW.TabIndex = 8;
      this.lblKW.Text = ":aktuelle KW";
      // 
      // lblTag
      // 
      this.lblTag.AutoSize = true;
      this.lblTag.Location = new System.Drawing.Point(44, 79);
      this.lblTag.Name = "lblTag";
      this.lblTag.Size = new System.Drawing.Size(72, 13);
      this.lblTag.TabIndex = 7;
      this.lblTag.Text = ":aktueller Tag";
      // 
      // lblMonat
      // 
      this.lblMonat.AutoSize = true;
      this.lblMonat.Location = new System.Drawing.Point(44, 63);
      this.lblMonat.Name = "lblMonat";
      this.lblMonat.Size = new System.Drawing.Size(83, 13);
      this.lblMonat.TabIndex = 6;
      this.lblMonat.Text = ":aktueller Monat";
      // 
      // lblJahr
      // 
      this.lblJahr.AutoSize = true;
      this.lblJahr.Location = new System.Drawing.Point(44, 48);
      this.lblJahr.Name = "lblJahr";
      this.lblJahr.Size = new System.Drawing.Size(75, 13);
      this.lblJahr.TabIndex = 5;
      this.lblJahr.Text = ":aktuelles Jahr";
      // 
      // lblK
      // 
      this.lblK.AutoSize = true;
      this.lblK.Location = new System.Drawing.Point(7, 94);
      this.lblK.Name = "lblK";
      this.lblK.Size = new System.Drawing.Size(26, 13);
      this.lblK.TabIndex = 4;
      this.lblK.Text = "<K>";
      // 
      // lblT
      // 
      this.lblT.AutoSize = true;
      this.lblT.Location = new System.Drawing.Point(6, 79);
      this.lblT.Name = "lblT";
      this.lblT.Size = new System.Drawing.Size(26, 13);
      this.lblT.TabIndex = 3;
      this.lblT.Text = "<T>";
      // 
      // lblM
      // 
      this.lblM.AutoSize = true;
      this.lblM.Location = new System.Drawing.Point(6, 63);
      this.lblM.Name = "lblM";
      this.lblM.Size = new System.Drawing.Size(28, 13);
      this.lblM.TabIndex = 2;
      this.lblM.Text = "<M>";
      // 
      // lblJ
      // 
      this.lblJ.AutoSize = true;
      this.lblJ.Location = new System.Drawing.Point(7, 48);
      this.lblJ.Name = "lblJ";
      this.lblJ.Size = new System.Drawing.Size(24, 13);
      this.lblJ.TabIndex = 1;
      this.lblJ.Text = "<J>";
      // 
      // lblFormatierungText
      // 
      this.lblFormatierungText.AutoSize = true;
      this.lblFormatierungText.Location = new System.Drawing.Point(6, 17);
      this.lblFormatierungText.Name = "lblFormatierungText";
      this.lblFormatierungText.Size = new System.Drawing.Size(201, 26);
      this.lblFormatierungText.TabIndex = 0;
      this.lblFormatierungText.Text = "Folgende Platzhalter können im Prä- und \r\nSuffix verwendet werden:";
      // 
      // pnFooter
      // 
      this.pnFooter.Controls.Add(this.lblHinweis);
      this.pnFooter.Controls.Add(this.dfDialogFooter);
      this.pnFooter.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnFooter.Location = new System.Drawing.Point(2, 319);
      this.pnFooter.Margin = new System.Windows.Forms.Padding(2);
      this.pnFooter.Name = "pnFooter";
      this.pnFooter.Size = new System.Drawing.Size(825, 38);
      this.pnFooter.TabIndex = 3;
      // 
      // lblHinweis
      // 
      this.lblHinweis.AutoSize = true;
      this.lblHinweis.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblHinweis.ForeColor = System.Drawing.Color.Red;
      this.lblHinweis.Location = new System.Drawing.Point(7, 13);
      this.lblHinweis.Name = "lblHinweis";
      this.lblHinweis.Size = new System.Drawing.Size(0, 14);
      this.lblHinweis.TabIndex = 1;
      // 
      // dfDialogFooter
      // 
      this.dfDialogFooter.BackColor = System.Drawing.SystemColors.Control;
      this.dfDialogFooter.Buttons.Add(((privaNix.cylatroFooterItem)(resources.GetObject("dfDialogFooter.Buttons"))));
      this.dfDialogFooter.Buttons.Add(((privaNix.cylatroFooterItem)(resources.GetObject("dfDialogFooter.Buttons1"))));
      this.dfDialogFooter.Dock = System.Windows.Forms.DockStyle.Fill;
      this.dfDialogFooter.Location = new System.Drawing.Point(0, 0);
      this.dfDialogFooter.Name = "dfDialogFooter";
      this.dfDialogFooter.Size = new System.Drawing.Size(825, 38);
      this.dfDialogFooter.TabIndex = 0;
      this.dfDialogFooter.Text = "cylatroDialogFooter1";
      this.dfDialogFooter.ClickedOK += new System.EventHandler(this.dfDialogFooter_ClickedOK);
      this.dfDialogFooter.ClickedCancel += new System.EventHandler(this.dfDialogFooter_ClickedCancel);
      // 
      // Nummerneinstellungen
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(829, 359);
      this.Controls.Add(this.tlpMainPanel);
      this.MinimumSize = new System.Drawing.Size(845, 397);
      this.Name = "Nummerneinstellungen";
      this.Text = "Nummerneinstellungen";
      this.tlpMainPanel.ResumeLayout(false);
      this.pnPanelMitte.ResumeLayout(false);
      this.gbNummern.ResumeLayout(false);
      this.gbNummern.PerformLayout();
      this.gbBeispiel.ResumeLayout(false);
      this.gbBeispiel.PerformLayout();
      this.gbInfo.ResumeLayout(false);
      this.gbInfo.PerformLayout();
      this.pnFooter.ResumeLayout(false);
      this.pnFooter.PerformLayout();
      this.ResumeLayout(false);
    }
  }
}
