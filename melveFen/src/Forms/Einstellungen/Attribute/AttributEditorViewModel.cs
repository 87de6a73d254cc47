/*
 * Edits one attribute: it holds the chosen attribute and language, and it builds the row lists for
 * the language grid and the shop grid from that attribute. It subscribes to the attribute's change
 * events, turns them into change notifications for the derived lists, and unsubscribes when
 * another attribute is set. The active output channels and the selectable field types are computed
 * once and cached. The field type cache is cleared whenever the attribute or its multilingual flag
 * changes.
 */
using CYLATRO.Shared.Patterns.Observable;
using melveFen.Models.MVCModels.Einstellungen.Attribute;
using prireTec.classes.Models.Artikeldetails.AusgabeWege;
using prireTec.classes.Models.Attribute;
using prireTec.classes.Models.Felder;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using prireTec.classes.solsaTec;
using prireTec.classes.Models.Felder;

namespace melveFen.Forms.Einstellungen.Attribute
{
	internal sealed class AttributEditorViewModel : ObservableObject, IAttributEditorViewModel
	{
		private readonly IAusgabeWegRepository _ausgabeWegRepository;

		private List<IAusgabeWeg> _ausgabeWege;

		private IAttribut _currentAttribut;

		private IAttributSprache _currentSelectedSprache;

		private List<IFeldTyp> _selectableFeldTypen;

		private List<IFeldTyp> _selectableFeldTypenSprachabhaengig;

		private List<IFeldTyp> _selectableFeldTypenSprachunabhaengig;

		internal AttributEditorViewModel(IAusgabeWegRepository ausgabeWegRepository)
		{
			_ausgabeWegRepository = ausgabeWegRepository;
		}

		/// <summary>
		/// Loaded on first access and cached for the life of the view model, so shops that are
		/// activated later do not appear. GetAllShops(true) is filtered further to shops whose
		/// IsAktiv is set.
		/// </summary>
		public List<IAusgabeWeg> AusgabeWege => _ausgabeWege ??= _ausgabeWegRepository.GetAllShops(true).Where(s => s.Shop.IstAktiv).ToList();

		public IAttribut CurrentAttribut
		{
			get { return _currentAttribut; }

			set
			{
				// Reference comparison means assigning the same instance again does not subscribe
				// to it a second time and raises no notifications.
				if (ReferenceEquals(value, CurrentAttribut))
				{
					return;
				}

				if (CurrentAttribut != null)
				{
					// The old attribute must be unhooked first, or its later edits would still
					// refresh this editor's lists.
					CurrentAttribut.PropertyChanged -= CurrentAttributOnPropertyChanged;
				}

				_currentAttribut = value;
				// The choice of field types depends on the new attribute's multilingual flag, so
				// the cached list is dropped before the grid re-reads it.
				_selectableFeldTypen = null;
				RaisePropertyChanged(nameof(SelectableFeldTypen));

				if (CurrentAttribut != null)
				{
					// The language selection starts on the attribute's standard language. Setting
					// null leaves the previous selection in place.
					CurrentSelectedSprache = CurrentAttribut.StandardSprache;
					CurrentAttribut.PropertyChanged += CurrentAttributOnPropertyChanged;
				}

				RaisePropertyChanged();
			}
		}

		public IAttributSprache CurrentSelectedSprache
		{
			get { return _currentSelectedSprache; }

			set
			{
				if (ReferenceEquals(value, CurrentSelectedSprache))
				{
					return;
				}

				_currentSelectedSprache = value;
				RaisePropertyChanged();
			}
		}

		/// <summary>
		/// Rebuilt on every read and sorted by language key, so each read yields new row objects.
		/// </summary>
		public List<AttributSpracheNameColumnDefinition> AttributSpracheNameListViewItems =>
			CurrentAttribut == null ? [] : CurrentAttribut.AttributSpracheList.Select(u => new AttributSpracheNameColumnDefinition(u)).OrderBy(u => u.AttributSprache.SpracheKey).ToList();

		/// <summary>
		/// Each row is bound to the current attribute, so ticking a shop edits that attribute's
		/// shop list. Channels of type ModulEigeneDatenbank are left out.
		/// </summary>
		public List<AttributShopColumnDefinition> AttributShopListViewItems =>
			CurrentAttribut == null
				? []
				: AusgabeWege
					.Where(x => x.ShopTyp != CYLATRO.Data.Contracts.TransferObjects.CommonSelectors.ShopTyp.ModulEigeneDatenbank)
					.Select(u => new AttributShopColumnDefinition(u, CurrentAttribut))
					.OrderBy(u => u.ShopName)
					.ToList();

		public List<IFeldTyp> SelectableFeldTypen => _selectableFeldTypen ??= CreateFeldTypenList();

		private void CurrentAttributOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
		{
			switch (propertyChangedEventArgs.PropertyName)
			{
				case nameof(CurrentAttribut.StandardSpracheName):
				case nameof(CurrentAttribut.AttributSpracheList):
					{
						RaisePropertyChanged(nameof(AttributSpracheNameListViewItems));
						break;
					}
				case nameof(CurrentAttribut.IsMehrsprachig):
					{
						// Switching between multilingual and single-language changes which cached
						// list applies, so the current one is dropped.
						_selectableFeldTypen = null;
						RaisePropertyChanged(nameof(SelectableFeldTypen));
						break;
					}
			}
		}

		private List<IFeldTyp> CreateFeldTypenList()
		{
			// Multilingual attributes may only use the language-dependent list type or
			// HTML-formatted text. Other attributes can pick from every field type. Each of the
			// two lists is built once per view model.
			if (CurrentAttribut != null && CurrentAttribut.IsMehrsprachig)
			{
				return _selectableFeldTypenSprachabhaengig ??= (from IFeldTyp u in (from cylatroFeldtyp u in cylatroFeldtypList.FindAll() select new FeldTyp(u))
																where u.FeldTypAsEnum == CYLATRO.Data.Contracts.TransferObjects.Attribute.FeldTyp.SprachabhaengigeListe ||
																		u.FeldTypAsEnum ==
																		CYLATRO.Data.Contracts.TransferObjects.Attribute.FeldTyp.HtmlFormatiert
																select u).ToList();
			}

			return _selectableFeldTypenSprachunabhaengig ??= (from IFeldTyp u in (from cylatroFeldtyp u in cylatroFeldtypList.FindAll() select new FeldTyp(u))
																select u).ToList();
		}
	}
}
