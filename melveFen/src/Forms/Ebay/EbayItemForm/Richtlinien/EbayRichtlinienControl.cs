/*
 * Shows take-back profiles in a drop-down and compliance profiles as a column of check boxes, and
 * writes the user's choices into one eBay item and into EbayItemProductComplianceEntitiesChecked.
 * SetItem searches the lists that SetRuecknahme and SetKonformitaetsrichtlinien build, so those
 * two must run first. The caller fills EbayItemProductComplianceEntitiesChecked before SetItem,
 * which ticks the matching boxes and drops entries that have no box. After that, two event
 * handlers keep the item and the list in step with the user, and Clear resets the control for the
 * next item.
 */
using System.ComponentModel;
using System.Windows.Forms;
using CYLATRO.Database.Entities.Ebay;
using CYLATRO.Framework.Core.Tools.Linq;
using CYLATRO.Wawi.Contracts;
using privaNix;
using melveFen.Forms.Ebay.EbayItemForm.Resources;
using solsaTec = prireTec.classes.solsaTec;

namespace melveFen.Forms.Ebay.EbayItemForm.Richtlinien;

[ToolboxItem(false)]
public partial class EbayRichtlinienControl : cylatroUserControl, ILocalizable
{
    /// <summary>
    /// Starts as an empty item so the drop-down handler has a target before SetItem runs; SetItem
    /// and Clear replace it.
    /// </summary>
    private solsaTec.cylatroEbay_item _ebayItem = new();

    private readonly List<CheckBox> _checkBoxList = [];

    private readonly IList<ProductTakeBackEntity> _ruecknahme = new List<ProductTakeBackEntity>();

    /// <summary>
    /// The check-box handler adds at most one entry per profile id, comparing ids without regard to
    /// case.
    /// </summary>
    public List<EbayItemProductComplianceEntity> EbayItemProductComplianceEntitiesChecked { get; } = [];

    public EbayRichtlinienControl()
    {
        InitializeComponent();

        // Any change of selection, whether by the user or by SetItem, writes the chosen profile id
        // into the current item.
        cmbRuecknahme.SelectedValueChanged += RuecknahmeChanged;

        InitializeLocalizations();
    }

    /// <summary>
    /// Initialisiert die Ruecknahmebedingungen
    /// </summary>
    /// <param name="rucknahme"></param>
    public void SetRuecknahme(IList<ProductTakeBackEntity> rucknahme)
    {
        cmbRuecknahme.DataSource = rucknahme;
        _ruecknahme.AddRange(rucknahme);
    }

    /// <summary>
    /// Initialisiert die Konformitätsrichtlinien
    /// </summary>
    /// <param name="konformitaetsrichtlinien"></param>
    public void SetKonformitaetsrichtlinien(IList<ProductComplianceEntity> konformitaetsrichtlinien)
    {
        // Boxes are added in ascending ProfileId order, and the top-down flow panel shows them in
        // that order.
        foreach (var konformitaetsrichtlinie in konformitaetsrichtlinien.OrderBy(item => item.ProfileId).ToList())
        {
            var checkBox = CreateCheckBox(konformitaetsrichtlinie);

            flpKonformitaet.Controls.Add(checkBox);
        }
    }

    /// <summary>
    /// Initialisiert die Controls (anhand der Daten eines cylatroEbay_item).
    /// </summary>
    /// <param name="ebayItem"></param>
    public void SetItem(solsaTec.cylatroEbay_item ebayItem)
    {
        _ebayItem = ebayItem;

        // The match ignores case, so a stored id "abc" finds profile "ABC"; when nothing matches,
        // the drop-down keeps its current selection.
        var ruecknahme = _ruecknahme.FirstOrDefault(item => item.ProfileId.Equals(_ebayItem.cTakeBackId, StringComparison.InvariantCultureIgnoreCase));

        if (ruecknahme is not null)
        {
            cmbRuecknahme.SelectedItem = ruecknahme;
        }

        var toRemove = new List<string>();

        foreach (var entity in EbayItemProductComplianceEntitiesChecked)
        {
            var checkBox = _checkBoxList.FirstOrDefault(item =>
                item.Tag is ProductComplianceEntity consistency
                && consistency.ProfileId.Equals(entity.ProfileId, StringComparison.InvariantCultureIgnoreCase));

            if (checkBox is not null)
            {
                // The handler is detached while ticking, so loading stored entries neither adds
                // them to the list a second time nor applies the ten-box limit.
                checkBox.CheckedChanged -= KonformitaetStatusChanged;
                checkBox.Checked = true;
                checkBox.CheckedChanged += KonformitaetStatusChanged;
            }
            else
            {
                // Entries without a box are collected and removed after the loop, because the list
                // cannot change while it is being enumerated.
                toRemove.Add(entity.ProfileId);
            }
        }

        EbayItemProductComplianceEntitiesChecked.RemoveAll(item => toRemove.Contains(item.ProfileId));
    }

    /// <summary>
    /// Löscht die Ruecknahmebedingungen und Konformitätsrichtlinien Controls.
    /// </summary>
    public void Clear()
    {
        _ruecknahme.Clear();
        cmbRuecknahme.DataSource = null;

        // A fresh item means later drop-down changes no longer write into the previous one.
        _ebayItem = new ();

        foreach (var checkBox in _checkBoxList)
        {
            checkBox.CheckedChanged -= KonformitaetStatusChanged;
            checkBox.Dispose();
        }

        flpKonformitaet.Controls.Clear();
        _checkBoxList.Clear();
        EbayItemProductComplianceEntitiesChecked.Clear();
    }

    private void RuecknahmeChanged(object? sender, EventArgs e)
    {
        if (cmbRuecknahme.SelectedItem is ProductTakeBackEntity ruecknahme)
        {
            _ebayItem.cTakeBackId = ruecknahme.ProfileId;
        }
    }

    private CheckBox CreateCheckBox(ProductComplianceEntity entity)
    {
        var checkBox = new CheckBox
        {
            Text = entity.ProfileName,
            TextAlign = ContentAlignment.MiddleLeft,
            AutoSize = true,
            Dock = DockStyle.Fill,
            Tag = entity,
        };
        checkBox.CheckedChanged += KonformitaetStatusChanged;

        _checkBoxList.Add(checkBox);
        return checkBox;
    }

    private void KonformitaetStatusChanged(object? sender, EventArgs e)
    {
        if (sender is CheckBox { Tag: ProductComplianceEntity entity } checkBox)
        {
            // The count already includes the box just ticked, so an eleventh tick gives 11 > 10
            // and is undone, and at most ten boxes stay ticked. Unticking fires this handler
            // again, and that call only reaches the removal branch.
            if (GetCheckedCount() > 10 && checkBox.Checked)
            {
                checkBox.Checked = false;
                return;
            }

            if (!checkBox.Checked)
            {
                EbayItemProductComplianceEntitiesChecked.RemoveAll(item => item.ProfileId.Equals(entity.ProfileId, StringComparison.InvariantCultureIgnoreCase));
            }
            else
            {
                if (!EbayItemProductComplianceEntitiesChecked.Any(item => item.ProfileId.Equals(entity.ProfileId, StringComparison.InvariantCultureIgnoreCase)))
                {
                    // The entry takes the current item's kItem; the service overwrites ItemId
                    // again on save.
                    EbayItemProductComplianceEntitiesChecked.AddNew(new EbayItemProductComplianceEntity { ItemId = _ebayItem.kItem, ProfileId = entity.ProfileId });
                }
            }
        }
    }

    private int GetCheckedCount() => _checkBoxList.Count(item => item.Checked);

    /// <inheritdoc />
    public void InitializeLocalizations()
    {
        gbKonformitaet.Text = EbayItemFormResources.EbayItemForm_Richtlinien_GroupBox_Konformitaetsrichtlinien;
        gbRuecknahme.Text   = EbayItemFormResources.EbayItemForm_Richtlinien_GroupBox_Ruecknahme;
    }
}
