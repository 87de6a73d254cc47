/*
 * Lets the user pick an account, one of its marketplaces and an active category of that
 * marketplace, as three cascading drop-downs. Choosing an account refills the marketplaces, and
 * choosing a marketplace refills the categories. Each fill reselects the account, marketplace or
 * category key loaded from the user's setting where that key is present. The OK click stores the
 * current keys back to that setting before the dialog closes. OK is enabled only while a category
 * is chosen, and a controller can override that through EnableOk after each KategorieChanged.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Framework.Core.Tools.Serialization.Settings;
using melveFen.Classes.plattformen.AmazonListing;
using melveFen.Classes.plattformen.AmazonListing.Gateways;
using melveFen.Forms.Amazon.AmazonListing.Resources;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Amazon.AmazonListing
{
    /// <summary>
    /// The first step of an Amazon listing: the account, its marketplace and the category (an active group of the
    /// marketplace). Laid out in code from its texts in AmazonListingResources; the marketplaces of an account are its
    /// own (pf_user.nPlattform) and, for an EU account (nEU), those of the other active categories. The user's last choice
    /// is kept as his setting (chosen names) and offered again. Below the category an article without variations can take
    /// fictional ones (FictionalVariationUserControl).
    /// </summary>
    [HasSettings("AmazonListingFirstUserinputForm")]
    public class AmazonListingFirstUserinputForm : Form, IAmazonListingFirstUserinputForm
    {
        private readonly IAmazonDatabaseGateway _amazonDatabaseGateway;
        private readonly IAmazonGroupGateway _amazonGroupGateway;
        private readonly IUserSettingGateway _userSettingGateway;

        /// <summary>
        /// Key of the account last chosen, or 0 where none was chosen. Like the two keys below, it
        /// is loaded by LoadUserSetting and written by SaveChoice.
        /// </summary>
        [IsSetting("Konto")]
        private int _kontoKey;

        [IsSetting("Plattform")]
        private int _plattformKey;

        [IsSetting("Kategorie")]
        private int _groupKey;
        private readonly WPF.DialogHeader.DialogHeader dialogHeader = new WPF.DialogHeader.DialogHeader();
        private readonly ComboBox comboBoxKonto = new ComboBox { Name = "comboBoxKonto", DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly ComboBox comboBoxPlattform = new ComboBox { Name = "comboBoxPlattform", DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly ComboBox comboBoxKategorie = new ComboBox { Name = "comboBoxKategorie", DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly FictionalVariationUserControl fictionalVariationUserControl = new FictionalVariationUserControl();
        private readonly Button buttonOk = new Button { Name = "buttonOk", Text = "OK", DialogResult = DialogResult.OK };
        private readonly Button buttonAbbrechen = new Button { Name = "buttonAbbrechen", Text = "Abbrechen", DialogResult = DialogResult.Cancel };

        /// <summary>
        /// The form that the first commit's listing factories create; the accounts are the database gateway's active ones.
        /// </summary>
        public AmazonListingFirstUserinputForm(IAmazonDatabaseGateway amazonDatabaseGateway, IUserSettingGateway userSettingGateway, IAmazonGroupGateway amazonGroupGateway)
        {
            _amazonDatabaseGateway = amazonDatabaseGateway;
            _amazonGroupGateway = amazonGroupGateway;
            _userSettingGateway = userSettingGateway;
            // Runs before any list is filled, so the saved keys are in place when the fills below
            // reselect them.
            _userSettingGateway.LoadUserSetting(this);
            InitializeComponent();
            buttonOk.Click += (sender, e) => SaveChoice();
            comboBoxKonto.SelectedIndexChanged += (sender, e) => FillPlattformen();
            comboBoxPlattform.SelectedIndexChanged += (sender, e) => FillKategorien();
            // Enabled is set before the event is raised, so a listener that calls EnableOk has the
            // last word.
            comboBoxKategorie.SelectedIndexChanged += (sender, e) =>
            {
                buttonOk.Enabled = SelectedGroup != null;
                KategorieChanged?.Invoke(this, EventArgs.Empty);
            };
            comboBoxKonto.DisplayMember = nameof(miroDex.cName);
            comboBoxKategorie.DisplayMember = nameof(cylatroPf_amazon_group.cName);
            // Setting the data source selects the first account, which triggers FillPlattformen,
            // and that in turn fills the categories.
            comboBoxKonto.DataSource = _amazonDatabaseGateway.GetActiveUsers().Cast<miroDex>().ToList();
            // Reselects the saved account; where no account matches, the selection made by the
            // data source stays.
            comboBoxKonto.SelectedItem = comboBoxKonto.Items.Cast<miroDex>().FirstOrDefault(konto => konto.kUser == _kontoKey) ?? comboBoxKonto.SelectedItem;
            // With no accounts no selection change occurs, so the cascade is started by hand and
            // leaves marketplaces and categories empty.
            if (comboBoxKonto.Items.Count == 0)
            {
                FillPlattformen();
            }
        }

        public miroDex SelectedKonto => comboBoxKonto.SelectedItem as miroDex;

        public cylatroPf_amazon_group SelectedGroup => comboBoxKategorie.SelectedItem as cylatroPf_amazon_group;

        public IFictionalVariationUserControl FictionalVariationUserControl => fictionalVariationUserControl;

        public event EventHandler KategorieChanged;

        public void EnableOk(bool enabled)
        {
            buttonOk.Enabled = enabled;
        }

        private void FillPlattformen()
        {
            var plattformen = new List<int>();
            miroDex konto = SelectedKonto;
            if (konto != null)
            {
                // The account's own marketplace always comes first.
                plattformen.Add(konto.nPlattform);
                if (konto.nEU == 1)
                {
                    // An EU account also gets the marketplace of every active group that is not
                    // already listed, each once and in ascending key order. For example, own
                    // marketplace 3 with groups on 4, 1 and 3 gives 3, 1, 4.
                    plattformen.AddRange(_amazonGroupGateway.GetActiveAmazonGroups().Cast<cylatroPf_amazon_group>()
                        .Select(group => group.kPlattform).Where(kPlattform => !plattformen.Contains(kPlattform)).Distinct().OrderBy(kPlattform => kPlattform));
                }
            }
            comboBoxPlattform.DataSource = plattformen;
            // The saved marketplace is chosen only where it is in the list; otherwise the entry
            // the data source selected stays.
            if (plattformen.Contains(_plattformKey))
            {
                comboBoxPlattform.SelectedItem = _plattformKey;
            }
            // An empty list causes no selection change, so the categories are emptied explicitly.
            if (plattformen.Count == 0)
            {
                FillKategorien();
            }
        }

        private void FillKategorien()
        {
            // Without a selected marketplace the category list becomes empty; otherwise it holds
            // the marketplace's active groups sorted by name.
            comboBoxKategorie.DataSource = comboBoxPlattform.SelectedItem is int kPlattform
                ? _amazonGroupGateway.GetActiveAmazonGroupsForPlattform(kPlattform).Cast<cylatroPf_amazon_group>().OrderBy(group => group.cName).ToList()
                : new List<cylatroPf_amazon_group>();
            // Reselects the saved category where the marketplace offers it; otherwise the data
            // source's selection stays.
            comboBoxKategorie.SelectedItem = comboBoxKategorie.Items.Cast<cylatroPf_amazon_group>().FirstOrDefault(group => group.kGroup == _groupKey) ?? comboBoxKategorie.SelectedItem;
            buttonOk.Enabled = SelectedGroup != null;
        }

        /// <summary>
        /// Keeps the chosen account, marketplace and category as the user's setting.
        /// </summary>
        private void SaveChoice()
        {
            // Each key falls back to 0 where nothing is selected. This runs from the OK click,
            // before the dialog closes.
            _kontoKey = SelectedKonto?.kUser ?? 0;
            _plattformKey = comboBoxPlattform.SelectedItem is int kPlattform ? kPlattform : 0;
            _groupKey = SelectedGroup?.kGroup ?? 0;
            _userSettingGateway.SaveUserSettings(this);
        }

        private void InitializeComponent()
        {
            Name = nameof(AmazonListingFirstUserinputForm);
            Text = AmazonListingResources.AmazonListingFirstUserinputForm_InitializeDialogHeader__Title_;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(460, 346);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            dialogHeader.Dock = DockStyle.Top;
            dialogHeader.Size = new Size(460, 50);
            dialogHeader.HeaderTitle = AmazonListingResources.AmazonListingFirstUserinputForm_InitializeDialogHeader__Title_;
            dialogHeader.HeaderDescription = AmazonListingResources.AmazonListingFirstUserinputForm_InitializeDialogHeader_Wählen_Sie_die_Kategorie_und_die_Plattform_aus_;
            dialogHeader.HotlinkTitle = AmazonListingResources.AmazonListingFirstUserinputForm_InitializeDialogHeader_Dokumentation;
            int top = 62;
            foreach (var (label, comboBox) in new[] { ("Konto", comboBoxKonto), ("Marktplatz", comboBoxPlattform), ("Kategorie", comboBoxKategorie) })
            {
                Controls.Add(new Label { Text = label, Location = new Point(12, top + 3), AutoSize = true });
                comboBox.Location = new Point(120, top);
                comboBox.Width = 325;
                Controls.Add(comboBox);
                top += 32;
            }
            fictionalVariationUserControl.Location = new Point(12, top);
            Controls.Add(fictionalVariationUserControl);
            buttonOk.Location = new Point(289, 306);
            buttonAbbrechen.Location = new Point(370, 306);
            buttonOk.Enabled = false;
            Controls.Add(buttonOk);
            Controls.Add(buttonAbbrechen);
            Controls.Add(dialogHeader);
            AcceptButton = buttonOk;
            CancelButton = buttonAbbrechen;
        }
    }
}
