using System.Linq;
using System.Windows.Forms;
using CYLATRO.Shared;
using CYLATRO.Wawi.Sync.Core.Services;
using melveFen.Forms.OnlineshopAbgleich.Controls;
using talteNor.Actions;

namespace melveFen.Forms.OnlineshopAbgleich;

/// <summary>
/// The shop sync dialog: the shops (the one being synced selected), the step rows of the shop chosen, the progress, the
/// start button and the footer with its log book, cancel and close buttons. In no file of the first commit: written
/// from its controller (<see cref="OnlineshopAbgleichController"/>), laid out of the first commit's controls.
/// </summary>
public class OnlineshopAbgleichForm : Form
{
    private readonly SimpleAction _runAbgleichAction = new();
    private readonly OnlineshopAbgleichShopUserControl _shopUserControl = new() { Dock = DockStyle.Fill };
    private readonly OnlineshopAbgleichDetailsControl _detailsControl = new() { Dock = DockStyle.Fill };
    private readonly OnlineshopAbgleichProgressControl _progressControl = new() { Dock = DockStyle.Fill };
    private readonly OnlineshopAbgleichFooterControl _footerControl = new() { Dock = DockStyle.Fill };
    private readonly Button _btnAbgleichStarten = new() { Name = "btnAbgleichStarten", Text = "Abgleich starten", AutoSize = true, Anchor = AnchorStyles.Right };
    private OnlineshopAbgleichDataSource _dataSource;

    public OnlineshopAbgleichForm()
    {
        Text = "Onlineshop-Abgleich";
        StartPosition = FormStartPosition.CenterParent;
        ClientSize = new System.Drawing.Size(900, 560);

        var listen = new SplitContainer { Dock = DockStyle.Fill, SplitterDistance = 280 };
        listen.Panel1.Controls.Add(_shopUserControl);
        listen.Panel2.Controls.Add(_detailsControl);

        var layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 1, RowCount = 4 };
        layout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        layout.RowStyles.Add(new RowStyle(SizeType.AutoSize));
        layout.RowStyles.Add(new RowStyle(SizeType.AutoSize));
        layout.RowStyles.Add(new RowStyle(SizeType.AutoSize));
        layout.Controls.Add(listen, 0, 0);
        layout.Controls.Add(_progressControl, 0, 1);
        layout.Controls.Add(_btnAbgleichStarten, 0, 2);
        layout.Controls.Add(_footerControl, 0, 3);
        Controls.Add(layout);

        _runAbgleichAction.Bind(_btnAbgleichStarten);
    }

    public OnlineshopAbgleichDataSource DataSource
    {
        get => _dataSource;
        set
        {
            _dataSource = value;
            _shopUserControl.DataSource = value?.ShopUserDataSource;
            _detailsControl.DataSource = value?.OnlineshopAbgleichDetailDataSource;
            _footerControl.DataSource = value?.OnlineshopAbgleichFooterDataSource;
        }
    }

    public ISimpleAction RunAbgleichAction => _runAbgleichAction;

    public ISimpleAction LogbuchAction => _footerControl.LogbuchAction;

    public ISimpleAction CancelAction => _footerControl.CancelAction;

    public ISimpleAction CloseAction => _footerControl.CloseAction;

    public void AbgleichStarted()
    {
        _btnAbgleichStarten.Enabled = false;
        _footerControl.AbgleichStarted();
    }

    /// <summary>With "close after the sync" ticked, the dialog closes as OK.</summary>
    public void AbgleichStopped()
    {
        _progressControl.AbgleichStopped();
        _footerControl.AbgleichStopped();
        _btnAbgleichStarten.Enabled = true;
        if (_footerControl.SchließenNachAbgleich)
        {
            DialogResult = DialogResult.OK;
            Close();
        }
    }

    public void RegisterProgress(IProgress progress)
    {
        _progressControl.RegisterProgress(progress);
    }

    public void SetCurrentAbgleichUser(int shopId)
    {
        _shopUserControl.SetCurrentAbgleichUser(shopId);
    }

    /// <summary>A step's counts changed: the row of its kind adds them up again (on the dialog's thread).</summary>
    public void StepStatusChanged(ISyncStep step)
    {
        if (InvokeRequired)
        {
            BeginInvoke(new MethodInvoker(() => StepStatusChanged(step)));
            return;
        }

        _dataSource?.OnlineshopCurrentQueueEntitites?.FirstOrDefault(item => item.SyncStepType == step.SyncStepType)?.ApplyChanges(step.SyncStepMode);
    }
}
