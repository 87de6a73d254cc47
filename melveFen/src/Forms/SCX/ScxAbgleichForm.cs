using System.Windows.Forms;
using CYLATRO.Shared;
using CYLATRO.Wawi.Contracts;
using melveFen.Forms.SCX.Controls;
using privaNix;
using talteNor.Actions;

namespace melveFen.Forms.SCX;

/// <summary>
/// The SCX sync dialog, in no file and written from its controller (<see cref="ScxAbgleichController"/>) and its texts
/// (<see cref="ScxAbgleichResources"/>' ScxAbgleichForm_*): the header, the seller shops (their state in the run) beside
/// the chosen shop's step rows, the progress, the choice to create the export orders' PDFs after the sync, and the
/// footer with log book, cancel, close and start.
/// </summary>
public sealed class ScxAbgleichForm : cylatroDialog, ILocalizable
{
    private readonly cylatroDialogHeader _header = new() { Dock = DockStyle.Top, Height = 50 };
    private readonly cylatroGroupBox _gbSeller = new() { Dock = DockStyle.Left, Width = 300 };
    private readonly cylatroGroupBox _gbDetails = new() { Dock = DockStyle.Fill };
    private readonly ScxAbgleichShopUserControl _shopUser = new() { Dock = DockStyle.Fill };
    private readonly ScxAbgleichDetailsControl _details = new() { Dock = DockStyle.Fill };
    private readonly ScxAbgleichProgressControl _progress = new() { Dock = DockStyle.Bottom };
    private readonly cylatroCheckBox _cbPdfErstellung = new() { Dock = DockStyle.Bottom, Height = 24 };
    private readonly ScxAbgleichFooterControl _footer = new() { Dock = DockStyle.Bottom };
    private readonly Panel _pnlListen = new() { Dock = DockStyle.Fill };
    private ScxAbgleichDataSource _dataSource;

    public ScxAbgleichForm()
    {
        SuspendLayout();
        Name = nameof(ScxAbgleichForm);
        StartPosition = FormStartPosition.CenterParent;
        ClientSize = new System.Drawing.Size(900, 600);
        _gbSeller.Controls.Add(_shopUser);
        _gbDetails.Controls.Add(_details);
        _pnlListen.Controls.Add(_gbDetails);
        _pnlListen.Controls.Add(_gbSeller);
        Controls.Add(_pnlListen);
        Controls.Add(_header);
        Controls.Add(_progress);
        Controls.Add(_cbPdfErstellung);
        Controls.Add(_footer);
        _cbPdfErstellung.CheckedChanged += (sender, args) =>
        {
            if (_dataSource != null)
            {
                _dataSource.StartPdfCreation = _cbPdfErstellung.Checked;
            }
        };
        InitializeLocalizations();
        ResumeLayout(true);
    }

    /// <summary>The dialog's data: the seller shops, the step rows and the PDF choice.</summary>
    public ScxAbgleichDataSource DataSource
    {
        get => _dataSource;
        set
        {
            _dataSource = value;
            _shopUser.DataSource = value?.SellerUserDataSource;
            _details.DataSource = value?.ScxAbgleichDetailDataSource;
            _cbPdfErstellung.Checked = value?.StartPdfCreation ?? false;
        }
    }

    public ISimpleAction LogbuchAction => _footer.LogbuchAction;

    public ISimpleAction CancelAction => _footer.CancelAction;

    public ISimpleAction CloseAction => _footer.CloseAction;

    public ISimpleAction StartAction => _footer.StartAction;

    /// <summary>The run has begun: the footer shows its start and offers only cancel.</summary>
    public void AbgleichStarted()
    {
        _footer.AbgleichStarted();
    }

    /// <summary>The run has ended: the progress shows 100 % and the footer offers close and start again.</summary>
    public void AbgleichStopped()
    {
        _progress.AbgleichStopped();
        _footer.AbgleichStopped();
    }

    /// <summary>The progress bar follows the run's log.</summary>
    public void RegisterProgress(IProgress progress)
    {
        _progress.RegisterProgress(progress);
    }

    /// <summary>The shop that is being synced is chosen, so its step rows are shown.</summary>
    public void SetCurrentAbgleichUser(int shopId)
    {
        _shopUser.SetCurrentAbgleichUser(shopId);
    }

    public void InitializeLocalizations()
    {
        Text = ScxAbgleichResources.ScxAbgleichForm_Text_Titel;
        _header.Text = ScxAbgleichResources.ScxAbgleichForm_Header_Text;
        _header.Description = ScxAbgleichResources.ScxAbgleichForm_Header_Description;
        _header.HelpText = ScxAbgleichResources.ScxAbgleichForm_Header_HelpText;
        _header.HelpUrl = ScxAbgleichResources.ScxAbgleichForm_Header_HelpUrl;
        _gbSeller.Text = ScxAbgleichResources.ScxAbgleichForm_Groupbox_Seller;
        _gbDetails.Text = ScxAbgleichResources.ScxAbgleichForm_Groupbox_Details;
        _cbPdfErstellung.Text = ScxAbgleichResources.ScxAbgleichForm_Pdf_Erstellung_Checkbox;
    }
}
