/*
 * Shows a log-viewer dialog with a session selector on the left and a detail view on the right.
 * The data source is handed straight through to the session selector. When the selector reports a
 * new details control, the form swaps it into the right-hand split panel. The footer is rebuilt to
 * hold a single Close button, and the icon list is filled from resources at run time.
 */
#region namespaces

using System.ComponentModel;
using System.Windows.Forms;
using CYLATRO.Framework.Core.Tools.Reflection;
using melveFen.Classes;
using melveFen.Forms.Marktplatzverwaltung.LogViewer.Controls.Sitzungen;
using melveFen.Properties;
using privaNix;
using System.Linq;
using talteNor.cylatroForm;
using prireTec.Attributes;

#endregion

namespace melveFen.Forms.Marktplatzverwaltung.LogViewer.Controls;

internal sealed partial class LogViewerForm : cylatroForm, IViewFor<LogViewerDataSource>
{
  #region constructors

  public LogViewerForm()
  {
    InitializeComponent();
    InitializeilIcons();
    // Must run before the next line: it clears the footer and adds the Close item that getButton
    // looks up.
    InitializeFooterButtons();

    ctrlFooter.getButton(cylatroFooterType.Close).DialogResult = DialogResult.OK;
  }

  #endregion

  #region event handling

  /// <summary>
  /// The selector decides which detail view fits the current selection. The form only hosts that
  /// view.
  /// </summary>
  private void ctrlSitzungen_DetailsControlChanged(object sender, MasterDetailTreeViewEventArgs e)
  {
    DetailsControl = e.DetailsControl;
  }

  #endregion
  
  #region properties
  
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public LogViewerDataSource DataSource
  {
    get => ctrlSitzungen.DataSource;
    set => ctrlSitzungen.DataSource = value;
  }

  private Control DetailsControl
  {
    // Returns null when the right panel is empty, so the first assignment always passes the check
    // below.
    get => ((Control)splitContainer1.Panel2).Controls.OfType<Control>().FirstOrDefault();
    set
    {
      // Passing the control that is already shown skips the clear, re-add and layout pass.
      if (DetailsControl == value)
        return;
      var panel = splitContainer1.Panel2;
      panel.SuspendLayout();
      // Clear only detaches the previous control and does not dispose it.
      panel.Controls.Clear();

      // Null leaves the right panel empty.
      if (value != null)
      {
        value.Dock = DockStyle.Fill;
        panel.Controls.Add(value);
      }
      panel.ResumeLayout();
    }
  }

  private void InitializeFooterButtons()
  {
    ctrlFooter.Buttons.Clear();
    ctrlFooter.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.Close });
  }

  private void InitializeilIcons()
  {
    // Nothing is loaded when running inside the designer.
    if (DesignMode)
      return;
    ilIcons.ImageSize = new System.Drawing.Size(16, 16);
    ilIcons.ColorDepth = ColorDepth.Depth8Bit;
    ilIcons.Images.Add(Properties.Resources.LogViewerForm_ilIcons_0);
    ilIcons.Images.Add(Properties.Resources.LogViewerForm_ilIcons_1);
    ilIcons.Images.Add(Properties.Resources.LogViewerForm_ilIcons_2);
    ilIcons.Images.Add(Properties.Resources.LogViewerForm_ilIcons_3);
  }

  #endregion
}
