/*
 * Holds a typed data source through UserControlExtensions and, after the form is shown, attaches
 * the first cylatroDialogFooter found in its control tree to the form. Setting DataSource stores
 * the value first, then runs the overridable OnDataSourceChanged hook.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using privaNix;
using privaNix.Dialog;
using CYLATRO.Shared.Extensions;

namespace melveFen.Forms.Binder;

public abstract class FormBase<TControl, TData>
	: BaseForm,
		IForm<TControl, TData>,
		IViewFor<TData>
	where TControl : Form
	where TData : class, INotifyPropertyChanged
{
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[Browsable(false)]
	public TData? DataSource
	{
		get { return UserControlExtensions.GetDataSource(this); }
		set
		{
			UserControlExtensions.SetDataSource(this, value);
			OnDataSourceChanged();
		}
	}

	/// <summary>
	/// Pre-order walk that yields the control itself before recursing into each child, so
	/// GetAllControls also returns the form.
	/// </summary>
	private static IEnumerable<Control> GetChildControls(Control control) =>
		control.Yield().Concat(control.Controls.Cast<Control>().SelectMany(GetChildControls));

	protected virtual void OnDataSourceChanged() { }

	protected override void OnShown(System.EventArgs e)
	{
		base.OnShown(e);
		GetAllControls().OfType<cylatroDialogFooter>().FirstOrDefault()?.AssignToForm(this);
	}

	protected IEnumerable<Control> GetAllControls() => GetChildControls(this);
}
