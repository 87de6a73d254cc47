/*
 * Reads product-feed values out of WinForms controls by scanning the sibling controls inside a
 * shared container and turning combo box selections into enum values and text box contents into
 * strings. The static AmazonCategory and AmazonSubCategory properties are shared state: they must
 * be set before GetArray(ComboBox) is called, because they choose which enum the selections are
 * parsed into. Enum.Parse throws when a selected item's text is not a member name of the target
 * enum.
 */
using melveFen.Classes.plattformen.AmazonFeeds.AmazonBase;
using melveFen.Classes.plattformen.AmazonFeeds.Products.AutoAccessory;
using melveFen.Classes.plattformen.AmazonFeeds.Products.ProductClothing;
using melveFen.Classes.plattformen.AmazonFeeds.Products.CameraPhoto;
using melveFen.Classes.plattformen.AmazonFeeds.Products.SoftwareVideoGames;
using melveFen.Classes.plattformen.AmazonFeeds.Products.ToysBaby;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace melveFen.Forms.Amazon.AmazonXmlFeeds
{
	public static partial class AmazonClassSave
	{
		/// <summary>
		/// Compared by exact, case-sensitive string equality in GetArray(ComboBox); null matches no
		/// branch, so the result stays empty.
		/// </summary>
		public static string AmazonCategory { get; set; }
		public static string AmazonSubCategory { get; set; }
		public static SoftwarePlatform[] GetSoftwarePlattform(Control c)
		{
			SoftwarePlatform[] platforms = new SoftwarePlatform[] {
				new SoftwarePlatform(), new SoftwarePlatform(), new SoftwarePlatform(), new SoftwarePlatform() };
			// Expects the grandparent of c to be a GroupBox whose first four child controls are
			// GroupBoxes, one per platform; otherwise the casts throw.
			GroupBox g = (GroupBox)c.Parent.Parent;

			for (int i = 0; i < 4; i++)
			{
				GroupBox g2 = (GroupBox)g.Controls[i];

				SoftwarePlatform sp = new SoftwarePlatform();

				// If a box holds several TextBoxes, the last one in Controls order sets
				// SystemRequirements.
				foreach (Control con in g2.Controls)
				{
					if (con is ComboBox cb)
					{
						if (cb.SelectedItem != null)
						{
							sp.HardwarePlatform = (HardwarePlatformType)Enum.Parse(typeof(HardwarePlatformType), cb.SelectedItem.ToString());
						}
					}
					else if (con is TextBox tb)
					{
						sp.SystemRequirements = tb.Text;
					}
				}

				// Replaces the placeholder built above, so every slot holds a freshly read
				// platform even when nothing was selected.
				platforms[i] = sp;
			}

			return platforms;
		}
		public static List<Object> GetArray(ComboBox cb, string cName)
		{
			List<Object> list = new List<object>();
			// The combo box passed in matters only for its parent, and it is scanned along with
			// its siblings; unselected boxes are skipped.
			foreach (var c in cb.Parent.Controls)
			{
				if (c is ComboBox cb2)
				{
					#region Bekleidung u. Accessoires
					// The branch conditions do not depend on the individual control, so every
					// combo box in the container takes the same branch, and none when nothing
					// matches.
					if (AmazonCategory == "bekleidung" && cName == "ClothingClassificationDataPerformanceRating")
					{
						if (cb2.SelectedItem != null)
						{
							list.Add((ClothingClassificationDataPerformanceRating)Enum.Parse(typeof(ClothingClassificationDataPerformanceRating), cb2.SelectedItem.ToString()));
						}
					}
					#endregion

					#region Spielwaren
					else if (AmazonCategory == "spielwaren" && cName == "ToysBabyToyAwardName")
					{
						if (cb2.SelectedItem != null)
						{
							list.Add((ToysBabyToyAwardName)Enum.Parse(typeof(ToysBabyToyAwardName), cb2.SelectedItem.ToString()));
						}
					}
					#endregion

					#region Auto & Motorrad - Zubehör
					else if (AmazonCategory == "Auto & Motorrad: Zubehör")
					{
						if (cb2.SelectedItem != null) list.Add((SafetyRating)Enum.Parse(typeof(SafetyRating), cb2.SelectedItem.ToString()));
					}
					#endregion

					#region Auto & Motorrad - Übergroßes Zubehör - Übergroßes Zubehör
					else if (AmazonCategory == "uebergrosses" && cName == "UebergroßesZubehör")
					{
						if (cb2.SelectedItem != null) list.Add((LengthDimension)Enum.Parse(typeof(LengthDimension), cb2.SelectedItem.ToString()));
					}
					#endregion

					#region Camera & Photo - Camcorder
					else if (AmazonCategory == "cameraphoto" && cName == "ComboBoxCategoryCamcorder" && AmazonSubCategory == "camcorder")
					{
						if (cb2.SelectedItem != null) list.Add((CamcorderFeatures)Enum.Parse(typeof(CamcorderFeatures), cb2.SelectedItem.ToString()));
					}
					#endregion

					#region Camera & Photo - BagCase
					else if (AmazonCategory == "cameraphoto" && cName == "ComboBoxCategoryBagCase" && AmazonSubCategory == "bagcase")
					{
						if (cb2.SelectedItem != null) list.Add((BagCaseFeatures)Enum.Parse(typeof(BagCaseFeatures), cb2.SelectedItem.ToString()));
					}
					#endregion

					#region Camera & Photo - Telescope
					else if (AmazonCategory == "cameraphoto" && cName == "ComboBoxCategoryTelescope")
					{
						if (cb2.SelectedItem != null) list.Add((TelescopeTelescopeType)Enum.Parse(typeof(TelescopeTelescopeType), cb2.SelectedItem.ToString()));
					}
					#endregion

					#region Camera & Photo - Microscope
					else if (AmazonCategory == "cameraphoto" && cName == "ComboBoxCategoryMicroscope")
					{
						if (cb2.SelectedItem != null) list.Add((MicroscopeFeatures)Enum.Parse(typeof(MicroscopeFeatures), cb2.SelectedItem.ToString()));
					}
					#endregion
				}
			}

			return list;
		}
		public static GroupBox GetParentGroupBox(Control c)
		{
			var parent = c.Parent;

			// Climbs until it finds a GroupBox whose name ends in "_GB"; a GroupBox with any other
			// name is passed over.
			if (parent != null) {
				switch (parent is GroupBox ? 1 : 0)
				{
					case 0:
						parent = GetParentGroupBox(parent);
						break;
					case 1:
						if (!parent.Name.EndsWith("_GB"))
						{
							parent = GetParentGroupBox(parent);
						}
						break;
				}

				return (GroupBox)parent;
			}

			// When the root is reached without a match, an unattached GroupBox with a fixed name
			// is returned instead of null.
			var gb = new GroupBox();
			gb.Name = "TJsaosj";
			return gb;
		}
		public static string[] GetArray(TextBox tb)
		{
			var list = new List<string>();
			// Includes tb itself and keeps empty strings, in the container's Controls order.
			foreach (var c in tb.Parent.Controls)
			{
				if (c is TextBox tb2)
				{
					list.Add(tb2.Text);
				}
			}

			return list.ToArray();
		}
	}
}
