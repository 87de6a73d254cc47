/*
 * Shows log sessions in a selector on the left side of a split container and, on the right side,
 * whichever details control the selector reports. DataSource is passed straight through to the
 * selector. When the selector raises DetailsControlChanged, which is wired in the designer, the
 * right panel's content is replaced. The selector's logging-configuration action opens
 * LoggingConfigurationForm modally, and the settings are written back only when that dialog ends
 * with OK.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using melveFen.Properties;
using privaNix;
using CYLATRO.Wawi.Contracts;
using melveFen.Forms.Logging.Controls.Resources;
using CYLATRO.Database;

namespace melveFen.Forms.Logging.Controls;

internal sealed partial class LogViewerForm : talteNor.cylatroForm.cylatroForm, IViewFor<LogViewerDataSource>, ILocalizable
{
    public LogViewerForm()
    {
        this.InitializeComponent();
        this.InitializeilIcons();
        this.InitializeFooterButtons();
        // This must follow InitializeFooterButtons, because the close button is looked up among
        // the footer items added there.
        this.ctrlFooter.getButton(cylatroFooterType.CloseButton).DialogResult = DialogResult.OK;
        this.ctrlSitzungen.LoggingConfigurationAction.Run += this.OpenLoggingConfiguration;

        // Runs last so the resource strings overwrite the German captions set by the designer.
        this.InitializeLocalizations();
    }

    private void OpenLoggingConfiguration(object? sender, EventArgs e)
    {
        using LoggingConfigurationForm loggingConfigurationForm = new LoggingConfigurationForm();
        // A new data source is built for each opening, so edits cancelled earlier are not carried
        // over.
        LoggingConfigurationDataSource dataSource = new LoggingConfigurationDataSource(
            new DbConnectionFactory(DbConnectionManager.Current.GetDbConnection));
        loggingConfigurationForm.DataSource = dataSource;

        // Cancel or closing the dialog skips SyncToDatabase and leaves the database untouched.
        if (loggingConfigurationForm.ShowDialog() == DialogResult.OK)
        {
            dataSource.SyncToDatabase();
        }
    }

    private void ctrlSitzungen_DetailsControlChanged(object? sender, MasterDetailTreeViewEventArgs e)
    {
        this.DetailsControl = e.DetailsControl;
    }

    #region Properties

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public LogViewerDataSource DataSource
    {
        get => this.ctrlSitzungen.DataSource;
        set => this.ctrlSitzungen.DataSource = value;
    }

    private Control? DetailsControl
    {
        // Returns the first control in Panel2, or null when the panel is empty.
        get => this.splitContainer1.Panel2.Controls.OfType<Control>().FirstOrDefault();
        set
        {
            // Reselecting the current instance returns early instead of removing it and adding it
            // again.
            if (this.DetailsControl == value) return;

            SplitterPanel panel = this.splitContainer1.Panel2;

            panel.SuspendLayout();
            // Clear detaches the previous control without disposing it. A null value leaves the
            // panel empty.
            panel.Controls.Clear();

            if (value is not null)
            {
                value.Dock = DockStyle.Fill;
                panel.Controls.Add(value);
            }

            panel.ResumeLayout();
        }
    }

    #endregion

    #region ILocalizable Implementation

    public void InitializeLocalizations()
    {
        this.Text = LogViewerResources.LogViewer_Header_Caption;
        this.ctrlHeader.Text = LogViewerResources.LogViewer_Header_Caption;
        this.ctrlHeader.Description = LogViewerResources.LogViewer_Header_Description;
        this.ctrlHeader.HelpText = LogViewerResources.LogViewer_Header_Helptext;
    }

    #endregion

    private void InitializeFooterButtons()
    {
        this.ctrlFooter.Buttons.Clear();
        this.ctrlFooter.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.CloseButton });
    }

    private void InitializeilIcons()
    {
        // Loading is skipped in the designer. Outside it, four 24x24 images are added in resource
        // order 0 to 3.
        if (!this.DesignMode)
        {
            this.ilIcons.ImageSize = new System.Drawing.Size(24, 24);
            this.ilIcons.ColorDepth = ColorDepth.Depth8Bit;
            this.ilIcons.Images.Add(Properties.Resources.LogViewerForm_ilIcons_0);
            this.ilIcons.Images.Add(Properties.Resources.LogViewerForm_ilIcons_1);
            this.ilIcons.Images.Add(Properties.Resources.LogViewerForm_ilIcons_2);
            this.ilIcons.Images.Add(Properties.Resources.LogViewerForm_ilIcons_3);
        }
    }
}
