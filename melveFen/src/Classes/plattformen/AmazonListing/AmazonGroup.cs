using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using prireTec.classes.Interfaces;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.plattformen.AmazonListing
{
    /// <summary>
    /// An Amazon group of one listing: the article, account, marketplace and category (pf_amazon_group), and the
    /// category's template, whose rows are the items (fields) of the listing. The template's columns are the item's
    /// members of the same name (Id, DisplayName, AngabeObErforderlich, DefinitionUndVerwendung, GueltigeWerte with
    /// the values separated by ';', Wert, IsAnImage True for an image field, WawiEigenschaft the article's property
    /// that fills the field; chosen, README).
    /// </summary>
    public class AmazonGroup : IAmazonGroup
    {
        /// <summary>
        /// The text of AngabeObErforderlich of a field Amazon requires.
        /// </summary>
        public const string Erforderlich = "Erforderlich";

        private const string VariationThemeId = "variation_theme";

        private readonly IVorlageGateway _vorlageGateway;

        public AmazonGroup(IVorlageGateway vorlageGateway)
        {
            _vorlageGateway = vorlageGateway;
            Vorlage = new DataTable("Vorlage");
        }

        public int ArtikelKey { get; set; }
        public string ArtikelNumber { get; set; }
        public string ArtikelName { get; set; }
        public int UserKey { get; set; }
        private DataTable _vorlage;

        /// <summary>
        /// The template, with the items' current values in its Wert column.
        /// </summary>
        public DataTable Vorlage
        {
            get
            {
                if (Items.Count > 0)
                {
                    WriteWerteToVorlage();
                }
                return _vorlage;
            }
            private set { _vorlage = value; }
        }
        public int GroupKey { get; set; }
        public int ItemKey { get; set; }
        public string Name { get; set; }
        public int PlattformKey { get; set; }
        public int SpracheKey { get; private set; }

        /// <summary>
        /// The items of the template, in its order.
        /// </summary>
        public List<AmazonItem> Items { get; } = new List<AmazonItem>();

        public AmazonItem GetItemWithId(string id)
        {
            return Items.FirstOrDefault(item => item.Id == id);
        }

        public List<KeyValuePair<string, string>> GetGueltigeWerteOfVariationTheme()
        {
            return GetItemWithId(VariationThemeId)?.GueltigeWerte ?? new List<KeyValuePair<string, string>>();
        }

        public void SetArtikelForAmazonToThis(ArtikelForAmazon artikel)
        {
            ArtikelKey = artikel.ArtikelKey;
            ItemKey = artikel.ItemKey;
            UserKey = artikel.UserKey;
        }

        public void SetDataFromjtlPf_amazon_group(ICylatroPfAmazonGroup amazonGroup)
        {
            GroupKey = amazonGroup.kGroup;
            if (amazonGroup is cylatroPf_amazon_group group)
            {
                Name = group.cName;
                PlattformKey = group.kPlattform;
            }
        }

        public void SetIntialValues(InitialAmazonGroupValues initialValues)
        {
            ArtikelKey = initialValues.ArtikelKey;
            ArtikelNumber = initialValues.ArtikelNumber;
            ArtikelName = initialValues.ArtikelName;
        }

        public void LoadVorlage()
        {
            Items.Clear();
            Vorlage = _vorlageGateway.LoadVorlage(Name, PlattformKey);
            foreach (DataRow row in _vorlage.Rows)
            {
                Items.Add(new AmazonItem
                {
                    Id = Text(row, nameof(AmazonItem.Id)),
                    DisplayName = Text(row, nameof(AmazonItem.DisplayName)),
                    AngabeObErforderlich = Text(row, nameof(AmazonItem.AngabeObErforderlich)),
                    DefinitionUndVerwendung = Text(row, nameof(AmazonItem.DefinitionUndVerwendung)),
                    GueltigeWerte = Text(row, nameof(AmazonItem.GueltigeWerte)).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)
                        .Select(wert => new KeyValuePair<string, string>(wert, wert)).ToList(),
                    Wert = Text(row, nameof(AmazonItem.Wert)),
                    IsAnImage = string.Equals(Text(row, nameof(AmazonItem.IsAnImage)), bool.TrueString, StringComparison.OrdinalIgnoreCase),
                    WawiEigenschaft = Text(row, nameof(AmazonItem.WawiEigenschaft)),
                    Sort = Items.Count
                });
            }
            SetValidationBehaviourOfItems();
        }

        /// <summary>
        /// Writes the items' values into the template's Wert column and stores the template of the group's name and
        /// marketplace.
        /// </summary>
        public void SaveVorlage()
        {
            WriteWerteToVorlage();
            _vorlageGateway.SaveVorlage(_vorlage, Name, PlattformKey);
        }

        private void WriteWerteToVorlage()
        {
            if (!_vorlage.Columns.Contains(nameof(AmazonItem.Wert)))
            {
                _vorlage.Columns.Add(nameof(AmazonItem.Wert), typeof(string));
            }
            for (int i = 0; i < Items.Count && i < _vorlage.Rows.Count; i++)
            {
                _vorlage.Rows[i][nameof(AmazonItem.Wert)] = Items[i].Wert ?? "";
            }
        }

        public void SetValidationBehaviourOfItems()
        {
            foreach (AmazonItem item in Items)
            {
                item.IsErfordelich = string.Equals(item.AngabeObErforderlich, Erforderlich, StringComparison.OrdinalIgnoreCase);
            }
        }

        private static string Text(DataRow row, string column)
        {
            return row.Table.Columns.Contains(column) && row[column] != DBNull.Value ? Convert.ToString(row[column]) : "";
        }
    }
}
