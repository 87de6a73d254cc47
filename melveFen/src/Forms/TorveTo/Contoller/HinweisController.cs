using melveFen.Forms.TorveTo.Forms.Hinweis;
using melveFen.Forms.TorveTo.Models.Hinweis;
using melveFen.Forms.Binder;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using System;

namespace melveFen.Forms.TorveTo.Contoller
{
  /// <summary>
  /// Class HinweisController.
  /// </summary>
  public class HinweisController
  {
    /// <summary>
    /// The view
    /// </summary>
    private readonly IHinweisView _view;
    /// <summary>
    /// The binder
    /// </summary>
    private SimpleObjectBinder<IHinweisItem> _binder;
    /// <summary>
    /// The datasource
    /// </summary>
    private IHinweisItem _datasource;

    /// <summary>
    /// Initializes a new instance of the <see cref="HinweisController"/> class.
    /// </summary>
    /// <param name="view">The view.</param>
    public HinweisController(IHinweisView view)
    {
      _view = view;
      InitBinding();
    }

    /// <summary>
    /// Initializes the binding.
    /// </summary>
    private void InitBinding()
    {
      // No parent binder is given; the binder edits Hinweis directly on the item assigned through
      // Datasource.
      _binder = new SimpleObjectBinder<IHinweisItem>(_view.MainView, null);
      _binder.Bind(() => Datasource.Hinweis, () => _view.Hinweis, _view.HinweisControl);
      _view.PressedOkAction += PressedOkAction;
      _view.PressedCancelAction += PressedCancelAction;
    }

    /// <summary>
    /// Pressed cancel action.
    /// </summary>
    private void PressedCancelAction()
    {
      // Reset undoes the edits the binder already wrote into the item, so Cancel leaves the note
      // unchanged.
      _datasource.Reset();
      _view.Close();
    }

    /// <summary>
    /// Pressed ok action.
    /// </summary>
    private void PressedOkAction()
    {
      try
      {
        // The save action is optional; without one OK just closes the dialog, keeping the bound
        // value in the item.
        _datasource.SaveHinweisAction?.Invoke();
        _view.Close();
      }
      catch (Exception ex)
      {
        DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(Properties.Resources.HinweisController_SpeichernError_Content + ex.Message, Properties.Resources.HinweisController_SpeichernError_Caption, MessageBoxButton.OK, MessageBoxIcon.Error, false);
        // On a failed save the dialog stays open and the item is reset, so the shown note matches
        // the stored one.
        _datasource.Reset();
      }
    }

    /// <summary>
    /// Datasource
    /// </summary>
    public IHinweisItem Datasource
    {
      get
      {
        return _datasource;
      }
      set
      {
        _datasource = value;
        // The binder must exist before this setter runs, which the constructor ensures by calling
        // InitBinding first.
        _binder.DataSource = value;
      }
    }
  }
}
