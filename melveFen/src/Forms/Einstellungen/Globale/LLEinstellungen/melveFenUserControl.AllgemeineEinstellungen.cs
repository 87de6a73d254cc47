/*
 * Settings page that builds its controls, applies localized texts and hides the English-variables
 * checkbox.
 */
using System.ComponentModel;
using CYLATRO.Wawi.Contracts;
using privaNix;
using privaNix.Dialog;
using melveFen.Forms.Binder;

namespace melveFen.Forms.Einstellungen.Globale.LLEinstellungen;
[ToolboxItem(false)]
internal partial class AllgemeineEinstellungen : cylatroUserControl, IUserControl<AllgemeineEinstellungen, AllgemeineEinstellungenDataSource>, ILocalizable
{
    public AllgemeineEinstellungen()
    {
        InitializeComponent();
        InitializeLocalizations();
        // Must follow InitializeComponent, which creates the checkbox.
        cbUseEnglishVariable.Visible = false;
    }

    /// <summary>
    /// Kept out of designer serialization.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public new AllgemeineEinstellungenDataSource DataSource
    {
        get => this.GetDataSource();
        set => this.SetDataSource(value);
    }
}
