/*
 * Lists LogConfigurationItem entries in a typed list view and lets the user set or clear each
 * item's LogbuchPfad through two custom footer buttons. The custom buttons are driven by
 * SimpleAction objects bound in Binding. Selection changes enable these buttons for Marktplatz
 * items only. Edits are written directly onto the items, and OK or Cancel only sets DialogResult,
 * so the caller decides whether to persist them.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CYLATRO.Common.Forms.ListView;
using talteNor.Actions;
using privaNix;
using CYLATRO.Data.Contracts.TransferObjects.Sync;

namespace melveFen.Forms.Logging.Controls
{
    public partial class LoggingConfigurationForm : talteNor.cylatroForm.cylatroForm
    {
        /// <summary>
        /// The typed wrapper is created after InitializeComponent, because it needs lvConfiguration
        /// to exist.
        /// </summary>
        private readonly TypedDataListView<LogConfigurationItem> _dataListView;
        /// <summary>
        /// Stays null until the caller assigns DataSource.
        /// </summary>
        private LoggingConfigurationDataSource _dataSource;
        private SimpleAction _actionChooseDirectory;
        private SimpleAction _actionDeleteDirectory;

        public LoggingConfigurationForm()
        {
            this.InitializeComponent();
            // Must run before the getButton calls and Binding, which look up buttons of the types
            // added there.
            this.InitializeFooterButtons();
            this.cylatroDialogFooter1.getButton(cylatroFooterType.OKButton).DialogResult = DialogResult.OK;
            this.cylatroDialogFooter1.getButton(cylatroFooterType.CancelButton).DialogResult = DialogResult.Cancel;

            this._dataListView = new TypedDataListView<LogConfigurationItem>(this.lvConfiguration);
            this._actionChooseDirectory = new SimpleAction();
            this._actionDeleteDirectory = new SimpleAction();
            this.Binding();
            this.lvConfiguration.SelectionChanged += this.LvConfiguration_SelectionChanged;
        }

        /// <summary>
        /// Both properties query the footer again on each access instead of caching the buttons.
        /// </summary>
        private Button ButtonPfadAuswahl => this.cylatroDialogFooter1.getButton(cylatroFooterType.CustomButton1);
        private Button ButtonPfadLoeschen => this.cylatroDialogFooter1.getButton(cylatroFooterType.CustomButton2);

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public LoggingConfigurationDataSource DataSource
        {
            get { return this._dataSource; }
            set
            {
                this._dataSource = value;
                // Assigning the value to the typed wrapper is what makes the list view show the
                // items.
                this._dataListView.DataSource = value;
            }
        }

        private void Binding()
        {
            this._actionChooseDirectory.Bind(this.ButtonPfadAuswahl);
            this._actionDeleteDirectory.Bind(this.ButtonPfadLoeschen);
            this._actionChooseDirectory.Run += (sender, args) => this.ChooseDirectory();
            this._actionDeleteDirectory.Run += (sender, args) => this.DeleteDorectory();
        }

        private void ChooseDirectory()
        {
            // Does nothing unless the selected item is a LogConfigurationItem.
            if (this.lvConfiguration.SelectedItem is LogConfigurationItem configItem)
            {
                using (FolderBrowserDialog dialog = new FolderBrowserDialog())
                {
                    // Cancelling the folder dialog leaves the existing path unchanged.
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        configItem.LogbuchPfad = dialog.SelectedPath;
                    }
                }
            }
        }
        private void DeleteDorectory()
        {
            if (this.lvConfiguration.SelectedItem is LogConfigurationItem configItem)
            {
                // An empty string clears the path.
                configItem.LogbuchPfad = string.Empty;
            }
        }
        private void LvConfiguration_SelectionChanged(object? sender, EventArgs e)
        {
            if (this.lvConfiguration.SelectedItem is LogConfigurationItem configItem)
            {
                // For example, selecting a Marktplatz item enables both buttons, and selecting an
                // item of any other type disables both.
                ButtonPfadAuswahl.Enabled = configItem.LogsitzungTyp == LogsitzungTyp.Marktplatz;
                ButtonPfadLoeschen.Enabled = configItem.LogsitzungTyp == LogsitzungTyp.Marktplatz;
            }
        }

        private void InitializeFooterButtons()
        {
            // Clears the defaults and adds four buttons: OK, Cancel, and two custom buttons for
            // choosing and clearing the directory.
            cylatroDialogFooter1.Buttons.Clear();
            cylatroDialogFooter1.Buttons.Add(new privaNix.cylatroFooterItem() { Type = privaNix.cylatroFooterType.OKButton });
            cylatroDialogFooter1.Buttons.Add(new privaNix.cylatroFooterItem() { Type = privaNix.cylatroFooterType.CancelButton });
            cylatroDialogFooter1.Buttons.Add(new privaNix.cylatroFooterItem() { Type = privaNix.cylatroFooterType.CustomButton1, Name = "Verzeichnis auswählen" });
            cylatroDialogFooter1.Buttons.Add(new privaNix.cylatroFooterItem() { Type = privaNix.cylatroFooterType.CustomButton2, Name = "Verzeichnis löschen" });
        }
    }
}
