/*
 * Holds the warehouse list and the user's current selection for the selection dialog, raising
 * PropertyChanged whenever either property takes a different value so bound views can refresh.
 */
#nullable enable
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using prireTec.Collections;
using JetBrains.Annotations;

namespace melveFen.Forms.Einkauf.Lagerauswahl
{
	public sealed class LagerauswahlDataSource : INotifyPropertyChanged, ICanSaveToDatabase
	{
		/// <summary>
		/// null! holds only because the constructor assigns this field at once through
		/// LagerCollection.
		/// </summary>
		private IList<LagerauswahlLager> _lagerCollection = null!;
		private LagerauswahlLager? _selectedLager;

		public LagerauswahlDataSource(IList<LagerauswahlLager> collection)
		{
			LagerCollection = collection;
		}

		public IList<LagerauswahlLager> LagerCollection
		{
			get => _lagerCollection;
			set
			{
				if (Equals(_lagerCollection, value))
				{
					return;
				}

				_lagerCollection = value;
				NotifyPropertyChanged();
			}
		}

		public LagerauswahlLager? SelectedLager
		{
			get => _selectedLager;
			set
			{
				// Assigning an equal value, including null over null, returns early and raises no
				// event.
				if (Equals(_selectedLager, value))
				{
					return;
				}

				_selectedLager = value;
				NotifyPropertyChanged();
			}
		}

		/// <inheritdoc />
		public void SyncToDatabase()
		{
		}

		public event PropertyChangedEventHandler? PropertyChanged;

		/// <summary>
		/// CallerMemberName fills in the calling property's name, so setters pass no argument.
		/// </summary>
		[NotifyPropertyChangedInvocator]
		private void NotifyPropertyChanged([CallerMemberName] string? propertyName = null)
		{
			PropertyChanged?.Invoke(this, new(propertyName));
		}
	}
}
