/*
 * Models one row of the shop grid for a single attribute. The checkbox state comes from whether
 * the attribute's shop list holds an entry with this shop's key. Changing the checkbox adds such
 * an entry or removes it.
 */
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using CYLATRO.Shared.Patterns.Observable;
using prireTec.classes.solsaTec;
using prireTec.classes.Models.Artikeldetails.AusgabeWege;
using prireTec.classes.Models.Attribute;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace melveFen.Forms.Einstellungen.Attribute
{
	public sealed class AttributShopColumnDefinition : ObservableObject, IListViewCheckableRow
	{
		private readonly IAttribut _attribut;
		private readonly IAusgabeWeg _shop;

		internal AttributShopColumnDefinition(IAusgabeWeg shop, IAttribut attribut)
		{
			_shop = shop;
			_attribut = attribut;
		}

		[Display(ResourceType = typeof(Resources.AttributVerwaltungResources), Name = "AttributEditor_Shops_Columns_Header_Shop")]
		[ListViewColumn("Onlineshop", IsEditable = false, FillsFreeSpace = true, DisplayIndex = 1)]
		public string ShopName => _shop.Name;

		public bool Checked
		{
			get => _attribut.AttributShops.Any(f => f.ShopKey == _shop.ShopPk);

			set
			{
				// The setter ignores the assigned value and flips the state based on the current
				// membership: if no entry exists one is added, otherwise the first one found is
				// removed.
				if (_attribut.AttributShops.All(f => f.ShopKey != _shop.ShopPk))
				{
					// The new link is built from the attribute key and the shop key, so it matches
					// the lookup in the getter.
					_attribut.AttributShops.Add(new AttributShop(new cylatroAttributshop { kAttribut = _attribut.AttributKey, kShop = _shop.ShopPk }));
				}
				else
				{
					_attribut.AttributShops.Remove(_attribut.AttributShops.FirstOrDefault(f => f.ShopKey == _shop.ShopPk));
				}

				RaisePropertyChanged();
			}
		}
	}
}
