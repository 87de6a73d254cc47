/*
 * Shows a fixed-size dialog where the user picks one sub-object from a drop-down whose entries
 * depend on a category string passed to the constructor. The constructor fills the combo box from
 * a per-category switch. The selection handler copies each new choice into a field that cReturn
 * exposes. The footer's OK handler closes with DialogResult.OK only once an item is selected, so
 * callers should check DialogResult before reading cReturn.
 */
using System.ComponentModel;
using System.Windows.Forms;
using privaNix;
using static eibMRcQ0Ks0IoRspGg.e4C95TCrIaf4yGe7oL;

namespace melveFen.Forms.Amazon.AmazonXmlFeeds;

public class AmazonReflectionSubObjectSelector : cylatroDialog
{
	/// <summary>
	/// Holds the text of the last item chosen. It stays null until the combo box reports a
	/// selection, and Cancel does not clear it, so a cancelled dialog can still carry an earlier
	/// pick.
	/// </summary>
	private string _selectedValue;

	private IContainer components;

	private Label lblSubObject;

	private cylatroDialogHeader dialogHeader;

	private cylatroDialogFooter dialogFooter;

	private talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox cbxSubObject;

	/// <summary>
	/// Returns the last selected item's text, not a value confirmed by OK, so read it only after an
	/// OK result.
	/// </summary>
	public string cReturn => _selectedValue;

	public AmazonReflectionSubObjectSelector(string cKategorie)
	{
		InitializeComponent();
		// Set after InitializeComponent so the shown dialog stays above other windows.
		base.TopMost = true;
		// Matching is exact and case-sensitive. A category that matches no case, including null,
		// leaves the list empty, so OK can never pass its selection check and only Cancel closes
		// the dialog.
		switch (cKategorie)
		{
		// Each case adds its entries in the order written here, and the counts differ per
		// category, from two for PetSupplies, Swatch and Toys up to twenty-three for Shoes.
		case "ADULT_GIDS":
			cbxSubObject.Items.Add(e6ehhpDAp(6321466));
			cbxSubObject.Items.Add(e6ehhpDAp(6321478));
			cbxSubObject.Items.Add(e6ehhpDAp(6321516));
			cbxSubObject.Items.Add(e6ehhpDAp(6321538));
			cbxSubObject.Items.Add(e6ehhpDAp(6321562));
			cbxSubObject.Items.Add(e6ehhpDAp(6321602));
			break;
		case "Baby":
			cbxSubObject.Items.Add(e6ehhpDAp(6321614));
			cbxSubObject.Items.Add(e6ehhpDAp(6321652));
			cbxSubObject.Items.Add(e6ehhpDAp(6321672));
			cbxSubObject.Items.Add(e6ehhpDAp(6321708));
			cbxSubObject.Items.Add(e6ehhpDAp(6321722));
			cbxSubObject.Items.Add(e6ehhpDAp(6321766));
			cbxSubObject.Items.Add(e6ehhpDAp(6321808));
			break;
		case "Clothing":
			cbxSubObject.Items.Add(e6ehhpDAp(6321850));
			cbxSubObject.Items.Add(e6ehhpDAp(6321874));
			cbxSubObject.Items.Add(e6ehhpDAp(6321912));
			cbxSubObject.Items.Add(e6ehhpDAp(6321930));
			cbxSubObject.Items.Add(e6ehhpDAp(6321960));
			break;
		case "Computers":
			cbxSubObject.Items.Add(e6ehhpDAp(6321992));
			cbxSubObject.Items.Add(e6ehhpDAp(6322030));
			cbxSubObject.Items.Add(e6ehhpDAp(6322072));
			break;
		case "Home":
			cbxSubObject.Items.Add(e6ehhpDAp(6322096));
			cbxSubObject.Items.Add(e6ehhpDAp(6322154));
			cbxSubObject.Items.Add(e6ehhpDAp(6322172));
			cbxSubObject.Items.Add(e6ehhpDAp(6322234));
			cbxSubObject.Items.Add(e6ehhpDAp(6322276));
			cbxSubObject.Items.Add(e6ehhpDAp(6322320));
			cbxSubObject.Items.Add(e6ehhpDAp(6322366));
			cbxSubObject.Items.Add(e6ehhpDAp(6322422));
			break;
		case "Health":
			cbxSubObject.Items.Add(e6ehhpDAp(6322464));
			cbxSubObject.Items.Add(e6ehhpDAp(6322490));
			cbxSubObject.Items.Add(e6ehhpDAp(6322532));
			cbxSubObject.Items.Add(e6ehhpDAp(6322564));
			cbxSubObject.Items.Add(e6ehhpDAp(6322594));
			break;
		case "Home Improvement":
			cbxSubObject.Items.Add(e6ehhpDAp(6322634));
			cbxSubObject.Items.Add(e6ehhpDAp(6322654));
			cbxSubObject.Items.Add(e6ehhpDAp(6322708));
			cbxSubObject.Items.Add(e6ehhpDAp(6322738));
			cbxSubObject.Items.Add(e6ehhpDAp(6322762));
			cbxSubObject.Items.Add(e6ehhpDAp(6322808));
			break;
		case "Jewelry":
			cbxSubObject.Items.Add(e6ehhpDAp(6322848));
			cbxSubObject.Items.Add(e6ehhpDAp(6322872));
			cbxSubObject.Items.Add(e6ehhpDAp(6322896));
			cbxSubObject.Items.Add(e6ehhpDAp(6322920));
			break;
		case "Major Appliances":
			cbxSubObject.Items.Add(e6ehhpDAp(6322942));
			cbxSubObject.Items.Add(e6ehhpDAp(6322956));
			cbxSubObject.Items.Add(e6ehhpDAp(6323018));
			cbxSubObject.Items.Add(e6ehhpDAp(6323044));
			cbxSubObject.Items.Add(e6ehhpDAp(6323076));
			cbxSubObject.Items.Add(e6ehhpDAp(6323104));
			cbxSubObject.Items.Add(e6ehhpDAp(6323160));
			cbxSubObject.Items.Add(e6ehhpDAp(6323180));
			cbxSubObject.Items.Add(e6ehhpDAp(6323206));
			break;
		case "Office":
			cbxSubObject.Items.Add(e6ehhpDAp(6323228));
			cbxSubObject.Items.Add(e6ehhpDAp(6323266));
			cbxSubObject.Items.Add(e6ehhpDAp(6323286));
			cbxSubObject.Items.Add(e6ehhpDAp(6323320));
			cbxSubObject.Items.Add(e6ehhpDAp(6323360));
			cbxSubObject.Items.Add(e6ehhpDAp(6323392));
			cbxSubObject.Items.Add(e6ehhpDAp(6323408));
			break;
		case "PetSupplies":
			cbxSubObject.Items.Add(e6ehhpDAp(6323438));
			cbxSubObject.Items.Add(e6ehhpDAp(6323452));
			break;
		case "Shoes":
			cbxSubObject.Items.Add(e6ehhpDAp(6323468));
			cbxSubObject.Items.Add(e6ehhpDAp(6323492));
			cbxSubObject.Items.Add(e6ehhpDAp(6323514));
			cbxSubObject.Items.Add(e6ehhpDAp(6323544));
			cbxSubObject.Items.Add(e6ehhpDAp(6323566));
			cbxSubObject.Items.Add(e6ehhpDAp(6323606));
			cbxSubObject.Items.Add(e6ehhpDAp(6323628));
			cbxSubObject.Items.Add(e6ehhpDAp(6323652));
			cbxSubObject.Items.Add(e6ehhpDAp(6323672));
			cbxSubObject.Items.Add(e6ehhpDAp(6323684));
			cbxSubObject.Items.Add(e6ehhpDAp(6323714));
			cbxSubObject.Items.Add(e6ehhpDAp(6323730));
			cbxSubObject.Items.Add(e6ehhpDAp(6323742));
			cbxSubObject.Items.Add(e6ehhpDAp(6323760));
			cbxSubObject.Items.Add(e6ehhpDAp(6323784));
			cbxSubObject.Items.Add(e6ehhpDAp(6323808));
			cbxSubObject.Items.Add(e6ehhpDAp(6323826));
			cbxSubObject.Items.Add(e6ehhpDAp(6323840));
			cbxSubObject.Items.Add(e6ehhpDAp(6323866));
			cbxSubObject.Items.Add(e6ehhpDAp(6323890));
			cbxSubObject.Items.Add(e6ehhpDAp(6323916));
			cbxSubObject.Items.Add(e6ehhpDAp(6323940));
			cbxSubObject.Items.Add(e6ehhpDAp(6323966));
			break;
		case "Sporting Goods":
			cbxSubObject.Items.Add(e6ehhpDAp(6323998));
			cbxSubObject.Items.Add(e6ehhpDAp(6324006));
			cbxSubObject.Items.Add(e6ehhpDAp(6324016));
			break;
		case "Swatch":
			cbxSubObject.Items.Add(e6ehhpDAp(6324058));
			cbxSubObject.Items.Add(e6ehhpDAp(6324100));
			break;
		case "Toys":
			cbxSubObject.Items.Add(e6ehhpDAp(6324138));
			cbxSubObject.Items.Add(e6ehhpDAp(6324162));
			break;
		case "Watches":
			cbxSubObject.Items.Add(e6ehhpDAp(6324210));
			cbxSubObject.Items.Add(e6ehhpDAp(6324236));
			cbxSubObject.Items.Add(e6ehhpDAp(6324254));
			cbxSubObject.Items.Add(e6ehhpDAp(6324278));
			cbxSubObject.Items.Add(e6ehhpDAp(6324314));
			cbxSubObject.Items.Add(e6ehhpDAp(6324344));
			cbxSubObject.Items.Add(e6ehhpDAp(6324358));
			cbxSubObject.Items.Add(e6ehhpDAp(6324406));
			cbxSubObject.Items.Add(e6ehhpDAp(6324438));
			break;
		}
	}

	private void cbxSubObject_SelectedIndexChanged(object sender, System.EventArgs e)
	{
		// Runs on each selection change, so the field tracks the current pick rather than waiting
		// for OK. The combo box is a DropDownList, so the user cannot type free text and a picked
		// value is one of the added items.
		_selectedValue = cbxSubObject.SelectedItem.ToString();
	}

	private void dialogFooter_ClickedOK(object sender, System.EventArgs e)
	{
		// Keeps the dialog open while nothing is selected and shows a message instead, so an OK
		// result implies a selection was made.
		if (cbxSubObject.SelectedItem == null)
		{
			cylatroMessageBox.Show(e6ehhpDAp(6324458), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
			return;
		}
		// The result is set before Close so the caller's show call returns OK.
		base.DialogResult = DialogResult.OK;
		Close();
	}

	private void dialogFooter_ClickedCancel(object sender, System.EventArgs e)
	{
		// Sets the result before closing so the caller sees Cancel, and leaves _selectedValue as
		// it was.
		base.DialogResult = DialogResult.Cancel;
		Close();
	}

	protected override void Dispose(bool disposing)
	{
		// Only a managed dispose releases the designer container, and the base class still runs in
		// every case.
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Builds the label, header, combo box and footer, and wires the footer's OK and Cancel events
	/// and the combo box's selection event to the handlers above. The footer buttons and header
	/// image are loaded from the form's resources. Setting MinimumSize and MaximumSize to the same
	/// value keeps the user from resizing the form.
	/// </summary>
	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(melveFen.Forms.Amazon.AmazonXmlFeeds.AmazonReflectionSubObjectSelector));
		lblSubObject = new System.Windows.Forms.Label();
		dialogHeader = new privaNix.cylatroDialogHeader();
		dialogFooter = new privaNix.cylatroDialogFooter();
		cbxSubObject = new talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
		SuspendLayout();
		lblSubObject.AutoSize = true;
		lblSubObject.Location = new System.Drawing.Point(12, 66);
		lblSubObject.Name = e6ehhpDAp(6324752);
		lblSubObject.Size = new System.Drawing.Size(80, 13);
		lblSubObject.TabIndex = 1;
		lblSubObject.Text = e6ehhpDAp(6324768);
		dialogHeader.BackColor = System.Drawing.Color.White;
		dialogHeader.Description = e6ehhpDAp(6324802);
		dialogHeader.Dock = System.Windows.Forms.DockStyle.Top;
		dialogHeader.HelpImage = null;
		dialogHeader.HelpText = "";
		dialogHeader.HelpUrl = "";
		dialogHeader.Location = new System.Drawing.Point(0, 0);
		dialogHeader.Margin = new System.Windows.Forms.Padding(0);
		dialogHeader.Name = e6ehhpDAp(6324878);
		dialogHeader.Size = new System.Drawing.Size(300, 50);
		dialogHeader.TabIndex = 2;
		dialogHeader.Text = e6ehhpDAp(6324914);
		dialogHeader.TextImage = (System.Drawing.Image)componentResourceManager.GetObject(e6ehhpDAp(6324966));
		dialogHeader.TextResourceName = "";
		dialogFooter.BackColor = System.Drawing.SystemColors.Control;
		dialogFooter.Buttons.Add((cylatroFooterItem)componentResourceManager.GetObject(e6ehhpDAp(6325022)));
		dialogFooter.Buttons.Add((cylatroFooterItem)componentResourceManager.GetObject(e6ehhpDAp(6325074)));
		dialogFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
		dialogFooter.Location = new System.Drawing.Point(0, 90);
		dialogFooter.Name = e6ehhpDAp(6325128);
		dialogFooter.Size = new System.Drawing.Size(300, 38);
		dialogFooter.TabIndex = 3;
		dialogFooter.Text = e6ehhpDAp(6325164);
		dialogFooter.ClickedOK += new System.EventHandler(dialogFooter_ClickedOK);
		dialogFooter.ClickedCancel += new System.EventHandler(dialogFooter_ClickedCancel);
		cbxSubObject.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
		cbxSubObject.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
		cbxSubObject.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		cbxSubObject.FormattingEnabled = true;
		cbxSubObject.ItemHeight = 17;
		cbxSubObject.ListViewEx = null;
		cbxSubObject.Location = new System.Drawing.Point(98, 63);
		cbxSubObject.Name = e6ehhpDAp(6325200);
		cbxSubObject.Size = new System.Drawing.Size(190, 23);
		cbxSubObject.TabIndex = 4;
		cbxSubObject.SelectedIndexChanged += new System.EventHandler(cbxSubObject_SelectedIndexChanged);
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		BackColor = System.Drawing.SystemColors.Control;
		base.ClientSize = new System.Drawing.Size(300, 128);
		base.Controls.Add(cbxSubObject);
		base.Controls.Add(dialogFooter);
		base.Controls.Add(dialogHeader);
		base.Controls.Add(lblSubObject);
		MaximumSize = new System.Drawing.Size(316, 166);
		MinimumSize = new System.Drawing.Size(316, 166);
		base.Name = e6ehhpDAp(6325236);
		Text = e6ehhpDAp(6325306);
		ResumeLayout(false);
		PerformLayout();
	}
}
