/*
 * Collects the dangerous-goods and battery data of one article and writes it as one delimited text
 * row. The constructor takes a list of name-keyed attribute entities. It copies each known name
 * into a typed field, reading the integer, text or decimal value that the name calls for.
 * FormatToCsv turns each field into text through the GetCsvValue overloads, which give an empty
 * cell when no value is set. It then joins 19 values in a fixed column order with the given
 * separator. The object is built once; the only later change comes from FormatToCsv filling in a
 * missing title.
 */
using melveFen.Classes.plattformen.calls.amazon;
using System.Globalization;
using System.Text.RegularExpressions;


namespace melveFen.Classes.Amazon
{
    public class AmazonHazmat
    {
        /// <summary>
        /// Matches any run of whitespace, including tabs and line breaks, so a run collapses to a
        /// single space; it is compiled once and shared by all instances.
        /// </summary>
        private static readonly Regex _regex = new Regex(@"\s+", RegexOptions.Compiled);
        
        /// <summary>
        /// Fields are nullable so an attribute that never appeared yields an empty cell instead of
        /// a zero or false.
        /// </summary>
        private bool? _batteriesRequired;
        private bool? _batteriesIncluded;
        private string _batteryType;
        private int? _numberOfBatteries;
        private string _cellType;
        private decimal? _batteryWeight;
        private int? _numberOfLithiumMetalCell;
        private int? _numberOfLithiumIonCell;
        private string _lithiumBatteryPacking;
        private decimal? _lithiumBatteryEnergyContent;
        private decimal? _lithiumBatteryWeight;
        private string _declareDghz;
        private string _unRegulatoryId;
        private string _safetyDataSheetUrl;
        private int? _itemWeight;
        private string _ghsClassificationClass;
        private int? _itemVolume;
        private int? _flashPoint;
        private string _itemWeightUnit;
        private string _itemVolumeUnit;
        private string _batteryWeightUnit;
        private string _lithiumBatteryWeightUnit;
        private string _lithiumBatteryEnergyContentUnit;
        private string _productTitle;

        /// <summary>
        /// Leaves every attribute unset except the battery type, which is empty; both give empty
        /// cells in the row.
        /// </summary>
        public AmazonHazmat()
        {
            ArtikelId = 0;
            _batteryType = string.Empty;
        }

        public AmazonHazmat(int artikelId, IList<AmazonHazmatArtikelAttributeEntity> amazonHazmatArtikelAttributes)
        {
            ArtikelId = artikelId;
            MapAttributes(amazonHazmatArtikelAttributes);
        }


        public int ArtikelId { get; }

        /// <summary>
        /// Names not listed in the switch are ignored. If a name repeats, the last entry wins.
        /// </summary>
        private void MapAttributes(IList<AmazonHazmatArtikelAttributeEntity> amazonHazmatArtikelAttributes)
        {
            foreach(var amazonHazmatArtikelAttribute in amazonHazmatArtikelAttributes)
            {
                switch (amazonHazmatArtikelAttribute.Name)
                {
                    case "BATTERIES_REQUIRED":
                        // True only when the integer value is 1 and false for any other value, so
                        // a present attribute never leaves the flag unset.
                        _batteriesRequired = amazonHazmatArtikelAttribute.WertInt == 1;
                        break;
                    case "BATTERIES_INCLUDED":
                        _batteriesIncluded = amazonHazmatArtikelAttribute.WertInt == 1;
                        break;
                    case "BATTERY_TYPE": 
                        _batteryType = amazonHazmatArtikelAttribute.WertVarchar;
                        break;
                    case "NUMBER_OF_BATTERIES": 
                        _numberOfBatteries = amazonHazmatArtikelAttribute.WertInt;
                        break;
                    case "CELL_TYPE": 
                        _cellType = amazonHazmatArtikelAttribute.WertVarchar;
                        break;
                    case "BATTERY_WEIGHT": 
                        _batteryWeight = amazonHazmatArtikelAttribute.WertDecimal;
                        break;
                    case "NUM_OF_LITHIUM_METAL_CELL":
                        _numberOfLithiumMetalCell = amazonHazmatArtikelAttribute.WertInt;
                        break;
                    case "NUM_OF_LITHIUM_ION_CELL":
                        _numberOfLithiumIonCell = amazonHazmatArtikelAttribute.WertInt;
                        break;
                    case "LITHIUM_BATTERY_PACKING":
                        _lithiumBatteryPacking = amazonHazmatArtikelAttribute.WertVarchar;
                        break;
                    case "LITHIUM_BATTERY_ENERGY_CONTENT":
                        _lithiumBatteryEnergyContent = amazonHazmatArtikelAttribute.WertDecimal;
                        break;
                    case "LITHIUM_BATTERY_WEIGHT":
                        _lithiumBatteryWeight = amazonHazmatArtikelAttribute.WertDecimal;
                        break;
                    case "DECLARE_DGHZ":
                        _declareDghz = amazonHazmatArtikelAttribute.WertVarchar;
                        break;
                    case "UN_REGULATORY_ID":
                        // A null varchar value stays null and becomes an empty field.
                        _unRegulatoryId = EscapeStrings(amazonHazmatArtikelAttribute.WertVarchar);
                        break;
                    case "SAFETY_DATA_SHEET_URL":
                        _safetyDataSheetUrl = EscapeStrings(amazonHazmatArtikelAttribute.WertVarchar);
                        break;
                    case "ITEM_WEIGHT":
                        _itemWeight = amazonHazmatArtikelAttribute.WertInt;
                        break;
                    case "GHS_CLASSIFCATION_CLASS":
                        _ghsClassificationClass = amazonHazmatArtikelAttribute.WertVarchar;
                        break;
                    case "ITEM_VOLUME":
                        _itemVolume = amazonHazmatArtikelAttribute.WertInt;
                        break;
                    case "FLASH_POINT":
                        _flashPoint = amazonHazmatArtikelAttribute.WertInt;
                        break;
                    case "ITEM_WEIGHT_UNIT":
                        _itemWeightUnit = amazonHazmatArtikelAttribute.WertVarchar;
                        break;
                    case "PRODUCT_TITLE":
                        _productTitle = amazonHazmatArtikelAttribute.WertVarchar;
                        break;
                    case "ITEM_VOLUME_UNIT":
                        _itemVolumeUnit = amazonHazmatArtikelAttribute.WertVarchar;
                        break;
                    case "BATTERY_WEIGHT_UNIT":
                        _batteryWeightUnit = amazonHazmatArtikelAttribute.WertVarchar;
                        break;
                    case "LITHIUM_BATTERY_WEIGHT_UNIT":
                        _lithiumBatteryWeightUnit = amazonHazmatArtikelAttribute.WertVarchar;
                        break;
                    case "LITHIUM_BATTERY_ENERGY_CONTENT_UNIT":
                        _lithiumBatteryEnergyContentUnit = amazonHazmatArtikelAttribute.WertVarchar;
                        break;
                }
            }
        }

        /// <summary>
        /// Returns null for null, so the field stays unset; for example, "UN\t 1234" becomes "UN
        /// 1234".
        /// </summary>
        private string EscapeStrings(string value)
        {
            return value == null ? null : _regex.Replace(value, " ");
        }

        /// <summary>
        /// Unset gives an empty cell, true gives "1" and false gives "0".
        /// </summary>
        private string GetCsvValue(bool? value)
        {
            return value.HasValue ? value.Value ? "1" : "0" : string.Empty;
        }

        private string GetCsvValue(string value)
        {
            return value ?? string.Empty;
        }

        /// <summary>
        /// Format "N" with the invariant culture gives two decimals and comma grouping, and the
        /// unit is appended with no space: 1234.5 with "kg" gives "1,234.50kg". A null unit adds
        /// nothing.
        /// </summary>
        private string GetCsvValue(decimal? value, string unit)
        {
            return value.HasValue ? value.Value.ToString("N", CultureInfo.InvariantCulture) + unit : string.Empty;
        }

        /// <summary>
        /// The int overload adds no unit; an unset value gives an empty cell.
        /// </summary>
        private string GetCsvValue(int? value)
        {
            return value.HasValue ? value.ToString() : string.Empty;
        }

        /// <summary>
        /// The values are joined without quoting, so the separator must not occur inside them.
        /// </summary>
        public string FormatToCsv(string productTitle, string separator)
        {
            // The stored title is replaced only when it is empty. Because the field itself is
            // overwritten, later calls keep this first fallback title even if another one is
            // passed.
            if (string.IsNullOrEmpty(_productTitle))
            {
                _productTitle = productTitle;
            }
            var csvSeparator = separator;
            var values = new[]
            {
                GetCsvValue(_batteriesRequired),
                GetCsvValue(_batteriesIncluded),
                GetCsvValue(_batteryType),
                GetCsvValue(_numberOfBatteries),
                GetCsvValue(_cellType),
                GetCsvValue(_batteryWeight, _batteryWeightUnit),
                GetCsvValue(_numberOfLithiumMetalCell),
                GetCsvValue(_numberOfLithiumIonCell),
                GetCsvValue(_lithiumBatteryPacking),
                GetCsvValue(_lithiumBatteryEnergyContent, _lithiumBatteryEnergyContentUnit?.ToLower()),
                GetCsvValue(_lithiumBatteryWeight, _lithiumBatteryWeightUnit),
                GetCsvValue(_declareDghz?.ToLower()),
                GetCsvValue(_unRegulatoryId),
                GetCsvValue(_safetyDataSheetUrl),
                GetCsvValue(_itemWeight, _itemWeightUnit),
                GetCsvValue(_productTitle),
                GetCsvValue(_itemVolume, _itemVolumeUnit),
                GetCsvValue(_flashPoint),
                GetCsvValue(_ghsClassificationClass)
            };

            return string.Join(csvSeparator, values);
        }
    }
}
