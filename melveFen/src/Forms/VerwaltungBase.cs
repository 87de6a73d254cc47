using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CYLATRO.Infrastructure.Ioc;
using Easy.MessageHub;

namespace melveFen.Forms;

/// <summary>
/// Base of the main areas (sales, shipping, purchasing, …): the area creates its data source at once and its window
/// on first use (<see cref="CreateForm"/>), hands the data source to the window, and releases window, data source and
/// its message subscriptions with itself. The main program embeds the window by its <see cref="Handle"/>; the tester
/// shows it on its own (<see cref="RunTester"/>).
/// </summary>
public abstract class VerwaltungBase<TForm, TDataSource> : IVerwaltung
    where TForm : Form, IVerwaltungForm<TDataSource>
    where TDataSource : class, new()
{
    private readonly List<Guid> _messages = new List<Guid>();
    private TForm _form;
    private bool _disposed;

    protected VerwaltungBase()
    {
        // The data source exists before the window, as CreateForm hands its lists to the controllers.
        DataSource = new TDataSource();
    }

    /// <summary>The area's data source.</summary>
    protected TDataSource DataSource { get; }

    /// <summary>The area's window, created on first use with the data source set.</summary>
    protected TForm Form
    {
        get
        {
            if (_form == null)
            {
                _form = CreateForm();
                _form.DataSource = DataSource;
            }

            return _form;
        }
    }

    /// <summary>The signed-in user's rights, which the area checks before its actions.</summary>
    protected Classes.Rechteverwaltung.Rechte Rechte => Classes.Rechteverwaltung.Rechte.Instance;

    /// <summary>The name under which the area keeps its window's layout; the type's name unless the area names one.</summary>
    protected virtual string SerializationIdentifier => GetType().Name;

    /// <summary>The program's message hub, whose subscriptions the area registers with <see cref="RegisterMessage"/>.</summary>
    protected IMessageHub MessageHub => this.GetDependencyResolver().GetInstance<IMessageHub>();

    /// <summary>Handle of the area's window (created on first use), which the main program embeds.</summary>
    public IntPtr Handle => Form.Handle;

    /// <summary>
    /// Lets the area's window be shown embedded by the main program: no minimum size, normal state and no border.
    /// </summary>
    public void RemoveStyles()
    {
        Form.MinimumSize = new System.Drawing.Size(0, 0);
        Form.WindowState = FormWindowState.Normal;
        Form.FormBorderStyle = FormBorderStyle.None;
    }

    /// <summary>Creates the area's window and joins its actions to the area.</summary>
    protected abstract TForm CreateForm();

    /// <summary>
    /// Shows the area's current data when the main program brings its window to the front; the areas that reload
    /// their data source then override it (the payment area declares none).
    /// </summary>
    public virtual void RefreshView()
    {
    }

    /// <summary>Keeps a subscription of <see cref="MessageHub"/>, which ends with the area.</summary>
    protected void RegisterMessage(Guid subscription)
    {
        _messages.Add(subscription);
    }

    /// <summary>Shows the area's window on its own until it is closed (the tester's start of an area).</summary>
    public void RunTester()
    {
        Form.ShowDialog();
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing)
    {
        if (_disposed || !disposing)
        {
            return;
        }

        _disposed = true;
        if (_messages.Count > 0)
        {
            var messageHub = MessageHub;
            _messages.ForEach(messageHub.Unsubscribe);
            _messages.Clear();
        }

        _form?.Dispose();
        (DataSource as IDisposable)?.Dispose();
    }
}
