/*
 * Code-behind for the Logbuch advanced settings window. It only loads its XAML, and it is tied to
 * ScxLogbuchAdvancedSettingsViewModel through IViewFor.
 */
using CYLATRO.Wawi.Contracts.Mvcvm.View;
using CYLATRO.Wawi.Marketplace.Scx.UI.ViewModels.Logbuch.AdvancedSettings;
using CYLATRO.Wawi.Style.Controls;

// ReSharper disable once CheckNamespace
namespace CYLATRO.Wawi.Marketplace.Scx.UI.Views.Logbuch;

public partial class ScxLogbuchAdvancedSettingsDialog : CylatroWindow, IViewFor<ScxLogbuchAdvancedSettingsViewModel>
{
    public ScxLogbuchAdvancedSettingsDialog()
    {
        InitializeComponent();
    }
}
