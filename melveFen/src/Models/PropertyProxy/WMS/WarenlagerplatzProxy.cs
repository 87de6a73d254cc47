/*
 * Presents one warehouse bin (cylatroWarenlagerplatz) to attribute-driven views. Each property
 * reads straight from the wrapped object, and the Visible flags decide which of the AddNew, Edit,
 * Details and List views show it. None of the properties has a setter, so this proxy only reads
 * the bin's values and never writes them back. Two members build new objects on every read instead
 * of returning a stored value: the article list, which is filled from the bin key, and the
 * warehouse proxy, which is built from the warehouse key. Every constructor assigns _proxyObject
 * because every getter dereferences it with no null check.
 */
using System;
using System.ComponentModel;
using CYLATRO.Framework.Core.Tools.Attributes;
using prireTec.classes.solsaTec;

namespace melveFen.Models.PropertyProxy.WMS
{
    /// <summary>
    /// Warenlagerplatz PropertyProxy
    /// </summary>
    public class WarenlagerplatzProxy : PropertyProxyAusgabeClass<cylatroWarenlagerplatz>
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public WarenlagerplatzProxy()
        {
            // The parameterless constructor wraps a freshly constructed bin, so the getters read
            // whatever defaults cylatroWarenlagerplatz sets rather than failing on a null field.
            _proxyObject = new cylatroWarenlagerplatz();
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="proxyObject">proxyObject</param>
        public WarenlagerplatzProxy(cylatroWarenlagerplatz proxyObject)
        {
            // Stores the given instance as it is, with no copy and no null check, so later changes
            // to that object show through this proxy; passing null makes every getter throw a
            // NullReferenceException.
            _proxyObject = proxyObject;
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="kWarenlagerplatz">kWarenlagerplatz</param>
        public WarenlagerplatzProxy(int kWarenlagerplatz)
        {
            // Hands the key to cylatroWarenlagerplatz's int constructor; this proxy does no lookup
            // of its own.
            _proxyObject = new cylatroWarenlagerplatz(kWarenlagerplatz);
        }

        /// <summary>
        /// Browsing
        /// </summary>
        [DisplayName( "--Suchen--")]
        [Visible(VisibleAttributeModes.Details)]
        [SortProperty(0)]
        public override int BrowsePK => _proxyObject.BrowsePK;

        /// <summary>
        /// ArtikelList
        /// </summary>
        [Visible(VisibleAttributeModes.Details)]
        [Description("Liste der auf dem Platz vorhandenen Artikel")]
        [DisplayName("Artikel")]
        public jallaZaList ArtikelList
        {
            // No caching: each read of ArtikelList creates a new jallaZaList and refills it, so a
            // view that reads the property twice triggers two fills.
            get
            {
                var artikelList = new jallaZaList();
                // The fill is keyed on the wrapped bin's kWarenLagerPlatz, so a bin built by the
                // parameterless constructor passes whatever default key that object holds.
                artikelList.FillWithWMSArtikelByLagerplatz(_proxyObject.kWarenLagerPlatz);
                return artikelList;
            }
        }

        /// <summary>
        /// MaximalesGewicht
        /// </summary>
        [DisplayName("MaximalesGewicht")]
        [Visible(VisibleAttributeModes.AddNew | VisibleAttributeModes.Edit | VisibleAttributeModes.Details)]
        [Description("Maximales Gewicht")]
        public double fGewichtMax
        {
            // Getter only: even though AddNew and Edit list this field, values entered there
            // cannot be assigned through this property.
            get => _proxyObject.fGewichtMax;
        }

        /// <summary>
        /// Kommentar
        /// </summary>
        [DisplayName("Kommentar")]
        [Visible(VisibleAttributeModes.AddNew | VisibleAttributeModes.Edit | VisibleAttributeModes.Details | VisibleAttributeModes.List)]
        [Description("Kommentar")]
        public string cKommentar
        {
            get => _proxyObject.cKommentar;
        }

        /// <summary>
        /// Länge
        /// </summary>
        [DisplayName("Länge")]
        [Visible(VisibleAttributeModes.AddNew | VisibleAttributeModes.Edit | VisibleAttributeModes.Details)]
        [Description("Länge")]
        public double fLaenge
        {
            get => _proxyObject.fLaenge;
        }

        /// <summary>
        /// Breite
        /// </summary>
        [DisplayName("Breite")]
        [Visible(VisibleAttributeModes.AddNew | VisibleAttributeModes.Edit | VisibleAttributeModes.Details)]
        [Description("Breite")]
        public double fBreite
        {
            get => _proxyObject.fBreite;
        }

        /// <summary>
        /// Höhe
        /// </summary>
        [DisplayName("Höhe")]
        [Visible(VisibleAttributeModes.AddNew | VisibleAttributeModes.Edit | VisibleAttributeModes.Details)]
        [Description("Höhe")]
        public double fHoehe
        {
            get => _proxyObject.fHoehe;
        }

        /// <summary>
        /// Sortiernummer
        /// </summary>
        [DisplayName("Sortiernummer")]
        [Visible(VisibleAttributeModes.AddNew | VisibleAttributeModes.Edit | VisibleAttributeModes.Details)]
        [Description("Sortiernummer für Weg-optimierung")]
        public int nSort
        {
            get => _proxyObject.nSort;
        }

        /// <summary>
        /// Name des Platzes
        /// </summary>
        [DisplayName("Name")]
        [Visible(VisibleAttributeModes.AddNew | VisibleAttributeModes.Edit | VisibleAttributeModes.Details | VisibleAttributeModes.List)]
        [Description("Names des Platzes")]
        public string cName
        {
            // Name and cKommentar are the only fields here whose Visible flags include List, so
            // they are the only ones offered for list columns.
            get => _proxyObject.cName;
        }

        /// <summary>
        /// Status
        /// </summary>
        [DisplayName("Status")]
        [Visible(VisibleAttributeModes.AddNew | VisibleAttributeModes.Edit | VisibleAttributeModes.Details)]
        [Description("Status des Warenlagerplatzes")]
        public cylatroWarenlagerplatz.Status nStatus
        {
            // Returns the enum type nested in cylatroWarenlagerplatz, so any view that renders
            // this field works with that type's members.
            get => _proxyObject.nStatus;
        }

        /// <summary>
        /// Inventurdatum
        /// </summary>
        [DisplayName("Inventurdatum")]
        [Visible(VisibleAttributeModes.AddNew | VisibleAttributeModes.Edit | VisibleAttributeModes.Details)]
        [Description("Letztes Inventurdatum")]
        public DateTime dWmsInventurDatum
        {
            get => _proxyObject.dWmsInventurDatum;
        }

        /// <summary>
        /// Gesperrt
        /// </summary>
        [DisplayName("Gesperrt")]
        [Visible(VisibleAttributeModes.AddNew | VisibleAttributeModes.Edit | VisibleAttributeModes.Details)]
        [Description("Gibt an ob ein Warenlagerplatz zum verfügbaren Bestand hinzugerechnet werden soll.")]
        public bool Gesperrt
        {
            // The description reads as if true means the bin counts toward available stock; the
            // name suggests the opposite, so check the flag's meaning in cylatroWarenlagerplatz before
            // relying on it.
            get => _proxyObject.Gesperrt;
        }

        /// <summary>
        /// Warenlager
        /// </summary>
        [DisplayName("Warenlager")]
        [Visible(VisibleAttributeModes.AddNew | VisibleAttributeModes.Edit | VisibleAttributeModes.Details)]
        public WarenlagerProxy Warenlager
        {
            // Target-typed new builds a WarenlagerProxy from the bin's kWarenLager on every read,
            // so callers receive a separate proxy instance each time.
            get => new(_proxyObject.kWarenLager);
        }
    }
}
