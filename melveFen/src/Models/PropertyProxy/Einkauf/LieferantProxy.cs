/*
 * Gives read-only, attribute-tagged access to one supplier record, cylatroLieferant. All three
 * constructors end in the one that stores the record in _proxyObject, and every getter reads that
 * field when called rather than caching a value. DisplayName, Description and Visible on each
 * property decide its label and the views it appears in: grid, search, browse list, print or user.
 * The proxy has no setters, so any change has to go through the wrapped record.
 */
using System;
using System.ComponentModel;
using prireTec.classes.solsaTec;
using CYLATRO.Framework.Core.Tools.Attributes;

namespace melveFen.Models.PropertyProxy.Einkauf;

/// <summary>
/// Read-only view of a supplier record. Each property passes straight through to the wrapped
/// cylatroLieferant, and its Visible flags decide where it appears: grid, search, browse list, print or
/// user view.
/// </summary>
public class LieferantProxy : PropertyProxyBaseClass<cylatroLieferant>
{
    /// <summary>
    /// Wraps a new cylatroLieferant, so the getters have a record to read before one is loaded.
    /// </summary>
    public LieferantProxy() : this(new cylatroLieferant()) { }

    /// <summary>
    /// Keeps the record in _proxyObject, which every getter below reads. The parameterless and
    /// key-based constructors both reach this one.
    /// </summary>
    public LieferantProxy(cylatroLieferant lieferant) : base(lieferant)
    {
        _proxyObject = lieferant;
    }

    /// <summary>
    /// Builds the record from the key pk and hands it to the main constructor.
    /// </summary>
    public LieferantProxy(int pk) : this(new cylatroLieferant(pk)) { }

    /// <summary>
    /// Supplies the supplier key as the row identity in browse lists, the same value kLieferant
    /// returns. Browsing is its only visibility mode.
    /// </summary>
    [DisplayName("--Suchen--")]
    [Visible(VisibleAttributeModes.Browsing)]
    public override int BrowsePK
    {
        get
        {
            return _proxyObject.kLieferant;
        }
    }

    /// <summary>
    /// Internal key, shown to the user and in print but kept out of grid, search and browse.
    /// </summary>
    [DisplayName("InterneLieferantennummer")]
    [Visible(VisibleAttributeModes.UserOnly | VisibleAttributeModes.Printing)]
    public int kLieferant
    {
        get
        {
            return _proxyObject.kLieferant;
        }
    }

    /// <summary>
    /// cLiefNr and cFirma are the only properties carrying all five visibility modes, so they
    /// appear wherever suppliers are listed or searched.
    /// </summary>
    [Description("Eigene Kundennummer beim Lieferanten")]
    [DisplayName("EigeneKundennummer")]
    [Visible(VisibleAttributeModes.UserOnly | VisibleAttributeModes.Printing | VisibleAttributeModes.Browsing | VisibleAttributeModes.DefaultGrid | VisibleAttributeModes.Searching)]
    public string cLiefNr
    {
        get
        {
            return _proxyObject.cLiefNr;
        }
    }

    [DisplayName("Firma")]
    [Visible(VisibleAttributeModes.UserOnly | VisibleAttributeModes.Printing | VisibleAttributeModes.Browsing | VisibleAttributeModes.DefaultGrid | VisibleAttributeModes.Searching)]
    public string cFirma
    {
        get
        {
            return _proxyObject.cFirma;
        }
    }

    /// <summary>
    /// Searchable and browsable like the company name, but left out of the default grid.
    /// </summary>
    [DisplayName("Kontakt")]
    [Visible(VisibleAttributeModes.UserOnly | VisibleAttributeModes.Printing | VisibleAttributeModes.Browsing | VisibleAttributeModes.Searching)]
    public string cKontakt
    {
        get
        {
            return _proxyObject.cKontakt;
        }
    }

    /// <summary>
    /// Street, postcode and city appear in the default grid, but they are neither searched nor
    /// browsed.
    /// </summary>
    [DisplayName("Straße")]
    [Visible(VisibleAttributeModes.UserOnly | VisibleAttributeModes.Printing | VisibleAttributeModes.DefaultGrid)]
    public string cStrasse
    {
        get
        {
            return _proxyObject.cStrasse;
        }
    }

    [DisplayName("PLZ")]
    [Visible(VisibleAttributeModes.UserOnly | VisibleAttributeModes.Printing | VisibleAttributeModes.DefaultGrid)]
    public string cPLZ
    {
        get
        {
            return _proxyObject.cPLZ;
        }
    }

    [DisplayName("Ort")]
    [Visible(VisibleAttributeModes.UserOnly | VisibleAttributeModes.Printing | VisibleAttributeModes.DefaultGrid)]
    public string cOrt
    {
        get
        {
            return _proxyObject.cOrt;
        }
    }

    /// <summary>
    /// The country as text goes into browse and grid but not search. The country object is the
    /// separate property Land below.
    /// </summary>
    [DisplayName("Landname")]
    [Visible(VisibleAttributeModes.UserOnly | VisibleAttributeModes.Printing | VisibleAttributeModes.Browsing | VisibleAttributeModes.DefaultGrid)]
    public string cLand
    {
        get
        {
            return _proxyObject.cLand;
        }
    }

    [Description("Telefonnummer der Zentrale")]
    [DisplayName("TelefonZentrale")]
    [Visible(VisibleAttributeModes.UserOnly | VisibleAttributeModes.Printing)]
    public string cTelZentralle
    {
        get
        {
            return _proxyObject.cTelZentralle;
        }
    }

    [Description("Telefonnummer direkte Durchwahl")]
    [DisplayName("TelefonDurchwahl")]
    [Visible(VisibleAttributeModes.UserOnly | VisibleAttributeModes.Printing)]
    public string cTelDurchwahl
    {
        get
        {
            return _proxyObject.cTelDurchwahl;
        }
    }

    [Description("Faxnummer")]
    [DisplayName("Fax")]
    [Visible(VisibleAttributeModes.UserOnly | VisibleAttributeModes.Printing)]
    public string cFax
    {
        get
        {
            return _proxyObject.cFax;
        }
    }

    [DisplayName("EMail")]
    [Visible(VisibleAttributeModes.UserOnly | VisibleAttributeModes.Printing)]
    public string cEMail
    {
        get
        {
            return _proxyObject.cEMail;
        }
    }

    [DisplayName("Homepage")]
    [Visible(VisibleAttributeModes.UserOnly | VisibleAttributeModes.Printing)]
    public string cWWW
    {
        get
        {
            return _proxyObject.cWWW;
        }
    }

    [DisplayName("Anmerkung")]
    [Visible(VisibleAttributeModes.UserOnly | VisibleAttributeModes.Printing)]
    public string cAnmerkung
    {
        get
        {
            return _proxyObject.cAnmerkung;
        }
    }

    /// <summary>
    /// DateTime is a value type, so this getter never returns null, even for a record that has not
    /// been loaded.
    /// </summary>
    [DisplayName("Erstelldatum")]
    [Visible(VisibleAttributeModes.UserOnly | VisibleAttributeModes.Printing)]
    public DateTime dErstellt
    {
        get
        {
            return _proxyObject.dErstellt;
        }
    }

    /// <summary>
    /// There is no DisplayName here, so ComponentModel falls back to the property name IstAktiv as
    /// its label.
    /// </summary>
    [Visible(VisibleAttributeModes.UserOnly | VisibleAttributeModes.Printing)]
    public bool IstAktiv
    {
        get
        {
            return _proxyObject.IstAktiv;
        }
    }

    [DisplayName("UstID")]
    [Visible(VisibleAttributeModes.UserOnly | VisibleAttributeModes.Printing)]
    public string cUstid
    {
        get
        {
            return _proxyObject.cUstid;
        }
    }

    [DisplayName("ISOCode")]
    [Visible(VisibleAttributeModes.UserOnly | VisibleAttributeModes.Printing)]
    public string cISO
    {
        get
        {
            return _proxyObject.cISO;
        }
    }

    [DisplayName("InterneSprachennummer")]
    [Visible(VisibleAttributeModes.UserOnly | VisibleAttributeModes.Printing)]
    public int kSprache
    {
        get
        {
            return _proxyObject.kSprache;
        }
    }

    /// <summary>
    /// Shown only in browse lists. Unlike the boolean flags in this class, it passes through an int
    /// from the record.
    /// </summary>
    [Visible(VisibleAttributeModes.Browsing)]
    public int nDropshipping
    {
        get { return _proxyObject.nDropshipping; }
    }

    [DisplayName("FirmenZusatz")]
    [Visible(VisibleAttributeModes.UserOnly | VisibleAttributeModes.Printing)]
    public string cFirmenZusatz
    {
        get
        {
            return _proxyObject.cFirmenZusatz;
        }
    }

    [DisplayName("Adresszusatz")]
    [Visible(VisibleAttributeModes.UserOnly | VisibleAttributeModes.Printing)]
    public string cAdresszusatz
    {
        get
        {
            return _proxyObject.cAdresszusatz;
        }
    }

    [DisplayName("Bundesland")]
    [Visible(VisibleAttributeModes.UserOnly | VisibleAttributeModes.Printing)]
    public string cBundesland
    {
        get
        {
            return _proxyObject.cBundesland;
        }
    }

    [DisplayName("Anrede")]
    [Visible(VisibleAttributeModes.UserOnly | VisibleAttributeModes.Printing)]
    public string cAnrede
    {
        get
        {
            return _proxyObject.cAnrede;
        }
    }

    [DisplayName("Vorname")]
    [Visible(VisibleAttributeModes.UserOnly | VisibleAttributeModes.Printing)]
    public string cVorname
    {
        get
        {
            return _proxyObject.cVorname;
        }
    }

    [DisplayName("Nachname")]
    [Visible(VisibleAttributeModes.UserOnly | VisibleAttributeModes.Printing)]
    public string cNachname
    {
        get
        {
            return _proxyObject.cNachname;
        }
    }

    /// <summary>
    /// Returns whatever object the record holds for Land; the proxy neither copies nor wraps it.
    /// Unlike cLand, it is not part of the default grid.
    /// </summary>
    [DisplayName("Land")]
    [Visible(VisibleAttributeModes.UserOnly | VisibleAttributeModes.Printing | VisibleAttributeModes.Browsing)]
    public cylatroLand Land
    {
        get
        {
            return _proxyObject.Land;
        }
    }

    /// <summary>
    /// The record's bank details list, shown to the user and in print only. With no DisplayName, it
    /// is labelled Banken.
    /// </summary>
    [Visible(VisibleAttributeModes.UserOnly | VisibleAttributeModes.Printing)]
    public cylatroKontodatenList Banken
    {
        get
        {
            return _proxyObject.Banken;
        }
    }

    /// <summary>
    /// Reads IstCylatroFulfillment from the record, which has a different name from this property.
    /// Shown to the user and in the browse list, but not printed.
    /// </summary>
    [DisplayName("IstFFNHändler")]
    [Visible(VisibleAttributeModes.UserOnly | VisibleAttributeModes.Browsing)]
    public bool IstDRADERIOHaendler
    {
        get { return _proxyObject.IstCylatroFulfillment; }
    }
}
