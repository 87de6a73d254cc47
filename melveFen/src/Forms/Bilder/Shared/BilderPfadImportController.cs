/*
 * Opens one of two modal path-import views, chosen by SingleSelect, and copies the entered path
 * text into Pfade only after an OK result. IsDefault records whether that text was the multi-path
 * view's EmptyText.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;

#nullable disable
namespace melveFen.Forms.Bilder.Shared;

public class BilderPfadImportController
{
  private bool isDefault;
  private string pfade;
  private bool singleSelect;

  [MethodImpl(MethodImplOptions.NoInlining)]
  public BilderPfadImportController()
  {
    // Pfade starts as an empty string rather than null.
    this.Pfade = string.Empty;
  }

  public string Pfade
  {
    [MethodImpl(MethodImplOptions.NoInlining)] get => this.pfade;
    [MethodImpl(MethodImplOptions.NoInlining)] set => this.pfade = value;
  }

  public bool SingleSelect
  {
    [MethodImpl(MethodImplOptions.NoInlining)] get => this.singleSelect;
    [MethodImpl(MethodImplOptions.NoInlining)] set => this.singleSelect = value;
  }

  public bool IsDefault
  {
    [MethodImpl(MethodImplOptions.NoInlining)] get => this.isDefault;
    [MethodImpl(MethodImplOptions.NoInlining)] private set => this.isDefault = value;
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public void ShowDialog()
  {
    if (this.SingleSelect)
    {
      using BilderPfadImportSingleView pfadImportSingleView = new BilderPfadImportSingleView();
      // Any result other than OK returns early, so the previous Pfade and IsDefault stay
      // unchanged.
      if (((Form) pfadImportSingleView).ShowDialog() != DialogResult.OK)
        return;
      this.Pfade = pfadImportSingleView.Pfad;
      // The single-path branch always clears IsDefault.
      this.isDefault = false;
    }
    else
    {
      using BilderPfadImportView bilderPfadImportView = new BilderPfadImportView();
      if (((Form) bilderPfadImportView).ShowDialog() != DialogResult.OK)
        return;
      this.Pfade = bilderPfadImportView.Pfade;
      // Uses ordinal string equality, so the text must match EmptyText exactly for IsDefault to be
      // true.
      this.isDefault = this.Pfade == bilderPfadImportView.EmptyText;
    }
  }
}
