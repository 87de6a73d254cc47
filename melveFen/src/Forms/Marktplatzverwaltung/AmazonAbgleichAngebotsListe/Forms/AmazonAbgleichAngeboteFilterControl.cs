/*
 * Binds an AmazonAbgleichAngebotsFilter, through an ObjectBinder, to a bar with an account combo,
 * a search box and a refresh button. The combo maps to the filter's AmazonUserForBinding and the
 * box to its SearchText, both by way of the private AmazonUser and SearchText properties. The
 * filter is whatever object is passed in through DataSource. The refresh button and the box's
 * Search event both call its Refresh, and without a filter they do nothing.
 */
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using talteNor.Binding;
using privaNix;
using melveFen.Forms.Marktplatzverwaltung.Resources;
using prireTec.BusinessLayer.Marktplatzverwaltung.AmazonAbgleichAngebotsListe;
using CYLATRO.Wawi.Contracts;

namespace melveFen.Forms.Marktplatzverwaltung.AmazonAbgleichAngebotsListe.Forms
{
    /// <summary>
    /// The filter bar of the offers to reconcile: the Amazon account and the search for an article number or name (the
    /// search text the list's resources offer), with refresh, bound to the list's filter.
    /// </summary>
    [ToolboxItem(false)]
    public class AmazonAbgleichAngeboteFilterControl : cylatroUserControl, ILocalizable
    {
        /// <summary>
        /// Holds the filter and carries values between it and the controls named in each Bind call.
        /// </summary>
        private readonly ObjectBinder<AmazonAbgleichAngeboteFilterControl, AmazonAbgleichAngebotsFilter> _objectBinder;
        private readonly ComboBox cbAmazonUser = new ComboBox { Name = "cbAmazonUser", DropDownStyle = ComboBoxStyle.DropDownList, Width = 200 };
        private readonly SearchTextBox stbSuchbox = new SearchTextBox { Name = "stbSuchbox", Width = 300 };
        private readonly Button btnRefresh = new Button { Name = "btnRefresh", Image = Properties.Resources.refresh, Size = new Size(20, 21), UseVisualStyleBackColor = true };
        private readonly ErrorProvider errorProvider = new ErrorProvider();

        public AmazonAbgleichAngeboteFilterControl()
        {
            var leiste = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoSize = true };
            leiste.Controls.Add(cbAmazonUser);
            leiste.Controls.Add(stbSuchbox);
            leiste.Controls.Add(btnRefresh);
            Controls.Add(leiste);
            MinimumSize = new Size(590, 30);
            Size = new Size(813, 30);
            // The error provider belongs to this control and is handed to the binder.
            errorProvider.ContainerControl = this;

            // Each Bind names the filter property, the control property it pairs with and the
            // control that holds the value.
            _objectBinder = new ObjectBinder<AmazonAbgleichAngeboteFilterControl, AmazonAbgleichAngebotsFilter>(this, errorProvider);
            _objectBinder.Bind(filter => filter.AmazonUserForBinding, control => control.AmazonUser, cbAmazonUser);
            _objectBinder.Bind(filter => filter.SearchText, control => control.SearchText, stbSuchbox);
            InitializeLocalizations();

            btnRefresh.Click += (sender, e) => DataSource?.Refresh();
            stbSuchbox.Search += (sender, e) => DataSource?.Refresh();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AmazonAbgleichAngebotsFilter DataSource
        {
            get => _objectBinder.DataSource;
            set
            {
                // The accounts are listed before the binder gets the filter, so the bound account finds its entry.
                AmazonUsers = value?.AmazonUsers;
                _objectBinder.DataSource = value;
            }
        }

        /// <summary>
        /// Combo items come straight from the filter's AmazonUsers; a null filter leaves the combo
        /// with no source.
        /// </summary>
        private IEnumerable AmazonUsers { get => (IEnumerable)cbAmazonUser.DataSource; set => cbAmazonUser.DataSource = value; }

        private object AmazonUser { get => cbAmazonUser.SelectedItem; set => cbAmazonUser.SelectedItem = value; }

        private string SearchText { get => stbSuchbox.Text; set => stbSuchbox.Text = value; }

        /// <summary>
        /// Runs in the constructor; the search box's cue text comes from the marketplace resources.
        /// </summary>
        public void InitializeLocalizations()
        {
            stbSuchbox.CueText = MarktplatzAmazonResources.SearchTextBox_Artikelnummer_Name;
        }
    }
}
