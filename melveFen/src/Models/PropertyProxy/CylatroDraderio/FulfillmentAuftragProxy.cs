using System;
using System.ComponentModel;
using System.Linq;
using melveFen.Models.PropertyProxy.Kunde;
using melveFen.Models.PropertyProxy.Versand;
using melveFen.Models.PropertyProxy.WMS;

using prireTec.classes.solsaTec;
using CYLATRO.Framework.Core.Tools.Attributes;
using VisibleAttribute = CYLATRO.Framework.Core.Tools.Attributes.VisibleAttribute;
using VisibleAttributeModes = CYLATRO.Framework.Core.Tools.Attributes.VisibleAttributeModes;

namespace melveFen.Models.PropertyProxy.CylatroDraderio
{
    /// <summary>
    /// Proxy für CYLATRO-Draderio.CYLATRO-Fulfillmentauftrag
    /// </summary>
    [DisplayName("CYLATRO-Fulfillmentauftrag")]
    public class FulfillmentAuftragProxy : PropertyProxyAusgabeClass<prireTec.classes.solsaTec.cylatroFulfillmentauftrag>
    {
        /// <summary>
        /// Initialisiert die Proxy-Klasse mit einem neuen cylatroFulfillmentauftrag-Objekt.
        /// </summary>
        public FulfillmentAuftragProxy()
        {
            // The wrapped order starts empty, so every property returns whatever default that
            // object holds. The Lieferschein, Warenlager and Kunde properties still build a new
            // proxy from the key fields on every read, even when those keys were never set.
            _proxyObject = new cylatroFulfillmentauftrag();
        }

        /// <summary>
        /// Initialisiert die Proxy-Klasse und lädt das cylatroFulfillmentauftrag-Objekt anhand der kFulfillmentAuftrag aus der Datenbank.
        /// </summary>
        /// <param name="kFulfillmentAuftrag">Die kFulfillmentAuftrag des abzurufenden Objekts.</param>
        public FulfillmentAuftragProxy(int kFulfillmentAuftrag)
        {
            // The order object must exist before fillFromDB can fill it in place, so construction
            // comes first. The call goes through the cylatroFulfillmentauftragBase view of the
            // object. This constructor does no handling of its own if kFulfillmentAuftrag matches
            // no row or the load throws; the outcome depends entirely on fillFromDB.
            _proxyObject = new cylatroFulfillmentauftrag();
            ((cylatroFulfillmentauftragBase)_proxyObject).fillFromDB(kFulfillmentAuftrag);
        }

        /// <summary>
        /// Initialisiert die Proxy-Klasse mit einem bestehenden cylatroFulfillmentauftrag-Objekt.
        /// </summary>
        /// <param name="proxyObject">Das zu wrappende cylatroFulfillmentauftrag-Objekt.</param>
        public FulfillmentAuftragProxy(cylatroFulfillmentauftrag proxyObject)
        {
            // The given instance is wrapped as is, not copied, so later changes to it show up in
            // every property of this proxy. A null argument is not rejected here. The first
            // property read would then throw a NullReferenceException.
            _proxyObject = proxyObject;
        }

        #region Properties

        /// <summary>
        /// Liefert den Wert der Eigenschaft 'cOutboundId' des zugrundeliegenden Objekts.
        /// </summary>
        [Description("OutboundId")]
        [Visible(VisibleAttributeModes.All)]
        [DisplayName("OutboundId")]
        [SortProperty(1)]
        public string OutboundId => _proxyObject.cOutboundId;

        /// <summary>
        /// Liefert den Wert der Eigenschaft 'cBestellnummer' des zugrundeliegenden Objekts.
        /// </summary>
        [Description("Bestellnummer")]
        [Visible(VisibleAttributeModes.All)]
        [DisplayName("Bestellnummer")]
        [SortProperty(2)]
        public string BestellNummer => _proxyObject.cBestellnummer;

        /// <summary>
        /// Liefert den Wert der Eigenschaft 'cLieferscheinnummer' des zugrundeliegenden Objekts.
        /// </summary>
        [Description("Lieferscheinnummer")]
        [Visible(VisibleAttributeModes.All)]
        [DisplayName("Lieferscheinnummer")]
        [SortProperty(3)]
        public string LieferscheinNummer => _proxyObject.cLieferscheinnummer;

        /// <summary>
        /// Liefert den Wert der Eigenschaft 'cKommentar' des zugrundeliegenden Objekts.
        /// </summary>
        [Description("Kommentar")]
        [Visible(VisibleAttributeModes.All)]
        [DisplayName("Kommentar")]
        [SortProperty(3)]
        public string Kommentar => _proxyObject.cKommentar;

        /// <summary>
        /// Liefert den Wert der Eigenschaft 'cLieferAdresseKundennummer' des zugrundeliegenden Objekts.
        /// </summary>
        [Description("Kundennummer der Lieferadresse")]
        [Visible(VisibleAttributeModes.All)]
        [DisplayName("Lieferadresse-KundenNummer")]
        [SortProperty(4)]
        public string LieferadresseKundenNummer => _proxyObject.cLieferAdresseKundennummer;

        /// <summary>
        /// Liefert Proxy für den Schlüssel 'kLieferschein' des zugrundeliegenden Objekts.
        /// </summary>
        [Description("Lieferschein, der diesem Fulfillmentauftrag zugewiesen ist.")]
        [Visible(VisibleAttributeModes.All | VisibleAttributeModes.ReadOnly | VisibleAttributeModes.Disabled)]
        [DisplayName("Lieferschein")]
        [SortProperty(5)]
        public LieferscheinProxy Lieferschein => new LieferscheinProxy(_proxyObject.kLieferschein);

        /// <summary>
        /// Liefert Proxy für den Schlüssel 'kWarenlager' des zugrundeliegenden Objekts.
        /// </summary>
        [Description("Warenlager, das diesem Fulfillmentauftrag zugewiesen ist.")]
        [Visible(VisibleAttributeModes.All | VisibleAttributeModes.Disabled)]
        [DisplayName("Warenlager")]
        [SortProperty(6)]
        public WarenlagerProxy Warenlager => new WarenlagerProxy(_proxyObject.kWarenlager);
        
        /// <summary>
        /// Liefert Proxy für den Schlüssel 'kKunde' des zugrundeliegenden Objekts.
        /// </summary>
        [Description("Kunde, der diesem Fulfillmentauftrag zugewiesen ist.")]
        [Visible(VisibleAttributeModes.All | VisibleAttributeModes.ReadOnly | VisibleAttributeModes.Disabled)]
        [DisplayName("Kunde")]
        [SortProperty(7)]
        public KundeProxy Kunde => new KundeProxy(new cylatroKunde(_proxyObject.kKunde));

    

        /// <summary>
        /// Liefert den Wert der Eigenschaft 'cLieferAdresseFirma' des zugrundeliegenden Objekts.
        /// </summary>
        [Description("Firma der Lieferadresse")]
        [Visible(VisibleAttributeModes.All)]
        [DisplayName("Lieferadresse-Firma")]
        [SortProperty(8)]
        public string LieferAdresseFirma => _proxyObject.cLieferAdresseFirma;


        /// <summary>
        /// Liefert den Wert der Eigenschaft 'cLieferAdresseAnrede' des zugrundeliegenden Objekts.
        /// </summary>
        [Description("Anrede der Lieferadresse")]
        [Visible(VisibleAttributeModes.All)]
        [DisplayName("Lieferadresse-Anrede")]
        [SortProperty(9)]
        public string LieferAdresseAnrede => _proxyObject.cLieferAdresseAnrede;

        /// <summary>
        /// Liefert den Wert der Eigenschaft 'cLieferAdresseTitel' des zugrundeliegenden Objekts.
        /// </summary>
        [Description("Titel der Lieferadresse")]
        [Visible(VisibleAttributeModes.All)]
        [DisplayName("Lieferadresse-Titel")]
        [SortProperty(10)]
        public string LieferAdresseTitel => _proxyObject.cLieferAdresseTitel;

        /// <summary>
        /// Liefert den Wert der Eigenschaft 'cLieferAdresseVorname' des zugrundeliegenden Objekts.
        /// </summary>
        [Description("Vorname der Lieferadresse")]
        [Visible(VisibleAttributeModes.All)]
        [DisplayName("Lieferadresse-Vorname")]
        [SortProperty(11)]
        public string LieferAdresseVorname => _proxyObject.cLieferAdresseVorname;

        /// <summary>
        /// Unlike most delivery address fields, this property and Strasse drop the "Lieferadresse"
        /// prefix in their member names. The display name still says "Lieferadresse-Name", and the
        /// value comes from cLieferAdresseName. Templates that bind by member name must use "Name"
        /// and "Strasse", so renaming either one breaks those bindings.
        /// </summary>
        [Description("Name der Lieferadresse")]
        [Visible(VisibleAttributeModes.All)]
        [DisplayName("Lieferadresse-Name")]
        [SortProperty(12)]
        public string Name => _proxyObject.cLieferAdresseName;

        /// <summary>
        /// Liefert den Wert der Eigenschaft 'cLieferAdresseStrasse' des zugrundeliegenden Objekts.
        /// </summary>
        [Description("Straße der Lieferadresse")]
        [Visible(VisibleAttributeModes.All)]
        [DisplayName("Lieferadresse-Straße")]
        [SortProperty(13)]
        public string Strasse => _proxyObject.cLieferAdresseStrasse;

        /// <summary>
        /// Liefert den Wert der Eigenschaft 'cLieferAdressePLZ' des zugrundeliegenden Objekts.
        /// </summary>
        [Description("PLZ der Lieferadresse")]
        [Visible(VisibleAttributeModes.All)]
        [DisplayName("Lieferadresse-PLZ")]
        [SortProperty(14)]
        public string LieferAdressePLZ => _proxyObject.cLieferAdressePLZ;

        /// <summary>
        /// Liefert den Wert der Eigenschaft 'cLieferAdresseOrt' des zugrundeliegenden Objekts.
        /// </summary>
        [Description("Ort der Lieferadresse")]
        [Visible(VisibleAttributeModes.All)]
        [DisplayName("Lieferadresse-Ort")]
        [SortProperty(15)]
        public string LieferAdresseOrt => _proxyObject.cLieferAdresseOrt;

        /// <summary>
        /// Liefert den Wert der Eigenschaft 'cLieferAdresseLand' des zugrundeliegenden Objekts.
        /// </summary>
        [Description("Land der Lieferadresse")]
        [Visible(VisibleAttributeModes.All)]
        [DisplayName("Lieferadresse-Land")]
        [SortProperty(16)]
        public string LieferAdresseLand => _proxyObject.cLieferAdresseLand;

        /// <summary>
        /// Liefert den Wert der Eigenschaft 'cLieferAdresseTel' des zugrundeliegenden Objekts.
        /// </summary>
        [Description("Telefonnummer der Lieferadresse")]
        [Visible(VisibleAttributeModes.All)]
        [DisplayName("Lieferadresse-Tel")]
        [SortProperty(17)]
        public string LieferAdresseTel => _proxyObject.cLieferAdresseTel;

        /// <summary>
        /// Liefert den Wert der Eigenschaft 'cLieferAdresseFax' des zugrundeliegenden Objekts.
        /// </summary>
        [Description("Faxnummer der Lieferadresse")]
        [Visible(VisibleAttributeModes.All)]
        [DisplayName("Lieferadresse-Fax")]
        [SortProperty(18)]
        public string LieferAdresseFax => _proxyObject.cLieferAdresseFax;

        /// <summary>
        /// Liefert den Wert der Eigenschaft 'cLieferAdresseEmail' des zugrundeliegenden Objekts.
        /// </summary>
        [Description("EMail der Lieferadresse")]
        [Visible(VisibleAttributeModes.All)]
        [DisplayName("Lieferadresse-EMail")]
        [SortProperty(19)]
        public string LieferAdresseEMail => _proxyObject.cLieferAdresseEmail;

        /// <summary>
        /// Liefert den Wert der Eigenschaft 'cLieferAdressZusatz' des zugrundeliegenden Objekts.
        /// </summary>
        [Description("Zusatz der Lieferadresse")]
        [Visible(VisibleAttributeModes.All)]
        [DisplayName("Lieferadresse-Zusatz")]
        [SortProperty(20)]
        public string LieferAdressZusatz => _proxyObject.cLieferAdressZusatz;

        /// <summary>
        /// Liefert den Wert der Eigenschaft 'cLieferAdresseBundesland' des zugrundeliegenden Objekts.
        /// </summary>
        [Description("Bundesland der Lieferadresse")]
        [Visible(VisibleAttributeModes.All)]
        [DisplayName("Lieferadresse-Bundesland")]
        [SortProperty(21)]
        public string LieferadresseBundesland => _proxyObject.cLieferadresseBundesland;

        /// <summary>
        /// Liefert den Wert der Eigenschaft 'dErstellt' des zugrundeliegenden Objekts.
        /// </summary>
        [Description("Erstellt am")]
        [Visible(VisibleAttributeModes.All)]
        [DisplayName("Erstellt am")]
        [SortProperty(22)]
        public DateTime Erstellt => _proxyObject.dErstellt;

        /// <summary>
        /// Liefert den Wert der Eigenschaft 'dGedruckt' des zugrundeliegenden Objekts.
        /// </summary>
        [Description("Gedruckt am")]
        [Visible(VisibleAttributeModes.All)]
        [DisplayName("Gedruckt am")]
        [SortProperty(23)]
        public DateTime Gedruckt => _proxyObject.dGedruckt;

        /// <summary>
        /// Liefert den Wert der Eigenschaft 'dGemailt' des zugrundeliegenden Objekts.
        /// </summary>
        [Description("Gemailt am")]
        [Visible(VisibleAttributeModes.All)]
        [DisplayName("Gemailt am")]
        [SortProperty(24)]
        public DateTime Gemailt => _proxyObject.dGemailt;

        /// <summary>
        /// Liefert den Wert der Eigenschaft 'dGefaxt' des zugrundeliegenden Objekts.
        /// </summary>
        [Description("Gefaxt am")]
        [Visible(VisibleAttributeModes.All)]
        [DisplayName("Gefaxt am")]
        [SortProperty(25)]
        public DateTime Gefaxt => _proxyObject.dGefaxt;

        /// <summary>
        /// Liefert den Wert der Eigenschaft 'dApiVersendet' des zugrundeliegenden Objekts.
        /// </summary>
        [Description("Versendet über API am")]
        [Visible(VisibleAttributeModes.All)]
        [DisplayName("ApiVersendet")]
        [SortProperty(26)]
        public DateTime ApiVersendet => _proxyObject.dApiVersendet;

        /// <summary>
        /// Liefert den Wert der Eigenschaft 'dInBearbeitung' des zugrundeliegenden Objekts.
        /// </summary>
        [Description("InBearbeitung seit")]
        [Visible(VisibleAttributeModes.All)]
        [DisplayName("InBearbeitung")]
        [SortProperty(27)]
        public DateTime InBearbeitung => _proxyObject.dInBearbeitung;

        /// <summary>
        /// Liefert den Wert der Eigenschaft 'cLieferPrioritaet' des zugrundeliegenden Objekts.
        /// </summary>
        [Description("Priorität")]
        [Visible(VisibleAttributeModes.All)]
        [DisplayName("Priorität")]
        [SortProperty(28)]
        public string LieferPrioritaet => _proxyObject.cLieferPrioritaet;

        /// <summary>
        /// Liefert den Wert der Eigenschaft 'cFehlermeldung' des zugrundeliegenden Objekts.
        /// </summary>
        [Description("Fehlermeldung")]
        [Visible(VisibleAttributeModes.All)]
        [DisplayName("Fehlermeldung")]
        [SortProperty(29)]
        public string Fehlermeldung => _proxyObject.cFehlermeldung;

        /// <summary>
        /// Liefert den Wert der Eigenschaft 'dBestelldatum' des zugrundeliegenden Objekts.
        /// </summary>
        [Description("Bestelldatum")]
        [Visible(VisibleAttributeModes.All)]
        [DisplayName("Bestelldatum")]
        [SortProperty(30)]
        public DateTime Bestelldatum => _proxyObject.dBestelldatum;

        /// <summary>
        /// Liefert den Wert der Eigenschaft 'cStornoGrund' des zugrundeliegenden Objekts.
        /// </summary>
        [Description("StornoGrund")]
        [Visible(VisibleAttributeModes.All)]
        [DisplayName("StornoGrund")]
        [SortProperty(31)]
        public string StornoGrund => _proxyObject.cStornoGrund;

        /// <summary>
        /// Liefert den Wert der Eigenschaft 'cStornoCode' des zugrundeliegenden Objekts.
        /// </summary>
        [Description("StornoCode")]
        [Visible(VisibleAttributeModes.All)]
        [DisplayName("StornoCode")]
        [SortProperty(32)]
        public string StornoCode => _proxyObject.cStornoCode;

        #endregion

    }
}
