/*
 * Holds the ISBN, EAN and UPC lists of a product read from JSON by Newtonsoft.Json. Each getter
 * replaces a null field with an empty list, so reads never yield null, even when the JSON omits
 * the key or sets it to null.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace melveFen.Forms.Marktplatzverwaltung.EbayFehleransicht.ProductBaseShopping.Json;

public class PbsGtin {
    private IList<string> _eanList;

    private IList<string> _isbnList;

    private IList<string> _upcList;

    [JsonProperty("isbn")]
    public IList<string> IsbnList {
        // The new empty list is stored in the field, so later reads return that same instance and
        // items added to it are kept.
        get => _isbnList != null ? _isbnList : _isbnList = [];
        set => _isbnList = value;
    }

    [JsonProperty("ean")]
    public IList<string> EanList {
        get => _eanList != null ? _eanList : _eanList = [];
        set => _eanList = value;
    }

    [JsonProperty("upc")]
    public IList<string> UpcList {
        get => _upcList != null ? _upcList : _upcList = [];
        set => _upcList = value;
    }
}
