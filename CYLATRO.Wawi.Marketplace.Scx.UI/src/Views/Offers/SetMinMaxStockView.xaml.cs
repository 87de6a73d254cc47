/*
 * Code-behind for the min/max stock dialog window. It only loads its XAML and binds to
 * SetMinMaxStockViewModel.
 */
using CYLATRO.Wawi.Contracts.Mvcvm.View;
using CYLATRO.Wawi.Marketplace.Scx.UI.ViewModels.Offers;
using CYLATRO.Wawi.Style.Controls;

// ReSharper disable once CheckNamespace
namespace CYLATRO.Wawi.Marketplace.Scx.UI.Views.Offers;

public partial class SetMinMaxStockView : CylatroWindow, IViewFor<SetMinMaxStockViewModel>
{
    public SetMinMaxStockView()
    {
        InitializeComponent();
    }
}
