/*
 * Shows two drop-down lists that edit the Lieferant and Status of a RueckstandserinnerungFilter
 * through an ObjectBinder. Setting DataSource first fills both lists from the filter and then
 * hands the filter to the binder. The binder moves values between the filter and the private
 * Lieferant and Status properties, and shows errors through the error provider. Those properties
 * read and write the combo box selections directly.
 */
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using JetBrains.Annotations;
using talteNor.Binding;
using privaNix;
using prireTec.BusinessLayer.Einkaufsverwaltung.Rueckstandserinnerungsliste;

namespace melveFen.Forms.Einkaufsverwaltung.Rückstandserinnerungen.Forms
{
	[SuppressMessage("ReSharper", "InconsistentNaming")]
	[SuppressMessage("ReSharper", "ArrangeThisQualifier")]
	[SuppressMessage("ReSharper", "RedundantNameQualifier")]
	[SuppressMessage("ReSharper", "RedundantExtendsListEntry")]
	[SuppressMessage("ReSharper", "RedundantUsingDirective")]
	[SuppressMessage("ReSharper", "RedundantAssignment")]
	[SuppressMessage("ReSharper", "ConvertPropertyToExpressionBody")]
	[SuppressMessage("ReSharper", "ConvertConstructorToMemberInitializers")]
	[SuppressMessage("ReSharper", "ConvertClosureToMethodGroup")]
	[SuppressMessage("ReSharper", "MergeConditionalExpression")]
	public partial class RückstandserinnerungenFilterControl : cylatroUserControl
	{
		private readonly ObjectBinder<RückstandserinnerungenFilterControl, RueckstandserinnerungFilter> _binder;

		public RueckstandserinnerungFilter DataSource
		{
			get => _binder.DataSource;
			set
			{
				// The binder lets go of the old source first, and a null source stops here so the combo
				// boxes keep whatever lists they already had.
				_binder.DataSource = null;

				if (value is null)
				{
					return;
				}

				// Assigning the lists replaces the combo box items, so they are set before the binder
				// pushes the filter's Lieferant and Status into the selection.
				UIP_LieferantComboBox.DataSource = value.Lieferanten;
				UIP_StatusComboBox.DataSource = value.Statusse;
				_binder.DataSource = value;
			}
		}

		public RückstandserinnerungenFilterControl()
		{
			InitializeComponent();

			// The binder needs the error provider that the designer creates, so it is built after
			// InitializeComponent and before any binding is registered.
			_binder = new ObjectBinder<RückstandserinnerungenFilterControl, RueckstandserinnerungFilter>(this, UIP_ErrorProvider);
			InitializeBindings();
		}

		[UsedImplicitly]
		private RueckstandserinnerungLieferant Lieferant
		{
			get => (RueckstandserinnerungLieferant)UIP_LieferantComboBox.SelectedItem;
			// A null supplier from the filter selects the first entry of Lieferanten instead.
			// Without a DataSource the selection is cleared.
			set => UIP_LieferantComboBox.SelectedItem = value ?? DataSource?.Lieferanten.First();
		}

		[UsedImplicitly]
		private CYLATRO.Framework.Core.Tools.Reflection.EnumValue Status
		{
			get => (CYLATRO.Framework.Core.Tools.Reflection.EnumValue)UIP_StatusComboBox.SelectedItem;
			// This uses the same fallback as Lieferant, taking the first entry of Statusse.
			set => UIP_StatusComboBox.SelectedItem = value ?? DataSource?.Statusse.First();
		}

		private void InitializeBindings()
		{
			// Each call ties one filter property to a private property of this control and to the
			// combo box that edits it.
			_binder.Bind(dataSource => dataSource.Lieferant, userControl => userControl.Lieferant, UIP_LieferantComboBox);
			_binder.Bind(dataSource => dataSource.Status, userControl => userControl.Status, UIP_StatusComboBox);
		}
	}
}
