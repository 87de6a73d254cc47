/*
 * Holds the suppliers offered for selection and the one the user picks, and raises PropertyChanged
 * only when either reference really changes, so a bound view can refresh. After an OK close, the
 * controller reads SelectedLieferant and returns its SupplierId, or -1 if none is set.
 */
using prireTec.Collections;
using JetBrains.Annotations;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace melveFen.Forms.Einkauf.Lieferantenauswahl
{
	public sealed class LieferantenauswahlDataSource : INotifyPropertyChanged, ICanSaveToDatabase
	{
		#region Fields

		private IList<LieferantenAuswahlLieferant> _lieferantenCollection;
		private LieferantenAuswahlLieferant _selectedLieferant;

		#endregion

		#region Constructor
		public LieferantenauswahlDataSource(IList<LieferantenAuswahlLieferant> query)
		{
			// Setting through the property raises PropertyChanged, but no handler can be
			// subscribed yet inside the constructor.
			LieferantenCollection = query;
		}

		#endregion

		#region Properties
		/// <summary>
		/// Liste mit Lieferanten, die auswahlbereit sind.
		/// </summary>
		public IList<LieferantenAuswahlLieferant> LieferantenCollection
		{
			get => _lieferantenCollection;
			set
			{
				// Assigning a value equal to the current one, including null over null, returns
				// early and raises no event.
				if (Equals(_lieferantenCollection, value))
				{
					return;
				}
				_lieferantenCollection = value;
				OnPropertyChanged(nameof(LieferantenCollection));
			}
		}

		/// <summary>
		/// Ausgewählter Lieferant
		/// </summary>
		public LieferantenAuswahlLieferant SelectedLieferant
		{
			get => _selectedLieferant;
			set
			{
				if (Equals(_selectedLieferant, value))
				{
					return;
				}
				_selectedLieferant = value;
				OnPropertyChanged(nameof(SelectedLieferant));
			}
		}

		#endregion


		#region INotify
		public event PropertyChangedEventHandler PropertyChanged;
		[NotifyPropertyChangedInvocator]
		private void OnPropertyChanged([CallerMemberName] string propertyName = null)
		{
			// With no subscriber the null-conditional call does nothing.
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
		#endregion


		#region ICanSaveToDatabase
		/// <summary>
		/// The body is empty, so calling it writes nothing.
		/// </summary>
		public void SyncToDatabase()
		{

		}
		#endregion

	}

}
