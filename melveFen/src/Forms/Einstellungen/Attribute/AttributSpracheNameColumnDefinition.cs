/*
 * Models one row of the language grid. It shows the language name for one language entry of an
 * attribute and lets the user edit that attribute's name in that language.
 */
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using CYLATRO.Shared.Patterns.Observable;
using prireTec.classes.solsaTec;
using prireTec.classes.Models.Attribute;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text.RegularExpressions;

namespace melveFen.Forms.Einstellungen.Attribute
{
	public sealed class AttributSpracheNameColumnDefinition : ObservableObject
	{
		internal AttributSpracheNameColumnDefinition(IAttributSprache attributSpracheObject)
		{
			AttributSprache = attributSpracheObject;
		}

		public IAttributSprache AttributSprache { get; }

		[Display(ResourceType = typeof(Resources.AttributVerwaltungResources), Name = "AttributEditor_Sprache_ListView_Columns_Header_Sprache")]
		[ListViewColumn("Sprache", MinimumWidth = 120, IsEditable = false, DisplayIndex = 0)]
		public string SpracheName => AttributSprache.SpracheKey != 0
				? cylatroSpracheusedList.FindAll().FirstOrDefault(u => u.kSprache == AttributSprache.SpracheKey)?.Name
				: cylatroSpracheusedList.Standard.Name;

		[Display(ResourceType = typeof(Resources.AttributVerwaltungResources), Name = "AttributEditor_Sprache_ListView_Columns_Header_Name")]
		[ListViewColumn("Attributname", DisplayIndex = 1, FillsFreeSpace = true, IsEditable = true)]
		public string AttributName
		{
			get => AttributSprache.AttributName;

			set
			{
				// A name containing '#' is discarded. The notification is still raised so the grid
				// reads back and shows the stored name. A null value makes Regex.IsMatch throw
				// ArgumentNullException.
				if (!Regex.IsMatch(value, "[#]"))
				{
					AttributSprache.AttributName = value;
				}

				RaisePropertyChanged();
			}
		}
	}
}
