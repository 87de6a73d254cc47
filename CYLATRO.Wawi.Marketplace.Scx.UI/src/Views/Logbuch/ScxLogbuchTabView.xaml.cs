/*
 * Tab control that shows the Scx Logbuch. It takes its view model from the constructor and makes
 * it the DataContext. Through IScxLogbuchTabContentControl it exposes a header text, itself, and
 * that model.
 */
using System.Threading;
using CYLATRO.Wawi.Marketplace.Scx.UI.Contracts.Views;
using CYLATRO.Wawi.Marketplace.Scx.UI.ViewModels.Logbuch;
using CYLATRO.Wawi.Style.Controls;
using CYLATRO.Mvvm.ViewModels;

// ReSharper disable once CheckNamespace
namespace CYLATRO.Wawi.Marketplace.Scx.UI.Views.Logbuch;

/// <summary>
/// Interaction logic for ScxLogbuchTabView.xaml
/// </summary>
public partial class ScxLogbuchTabView : CylatroUserControl, IScxLogbuchTabContentControl
{
    public ScxLogbuchTabView(ScxLogbuchViewModel model)
    {
        DataContext = model;
        // The returned task is not awaited, so the XAML is built while the model's initialization
        // may still be running.
        model.InitializeAsync(CancellationToken.None).ConfigureAwait(false);
        
        InitializeComponent();
    }

    public string Header => ScxResources.Scx;
    
    public CylatroUserControl GetControl() => this;
    /// <summary>
    /// Casts DataContext back to the view model. If DataContext has been replaced with another
    /// type, this throws InvalidCastException.
    /// </summary>
    public ViewModelBase Model() => (ScxLogbuchViewModel)DataContext;
}
