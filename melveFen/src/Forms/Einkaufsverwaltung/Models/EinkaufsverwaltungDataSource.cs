/*
 * Keeps the list data sources of the Einkaufsverwaltung area in one place. For each list kind it
 * holds one default instance, created in the constructor and exposed through a property tagged
 * with IsSetting, plus a dictionary of extra instances keyed by a caller-supplied id. The Request
 * methods return the default when the id is null, the cached instance when the id is known, and
 * otherwise create, register and return a new one. Suspend and Refresh act on six of the defaults
 * and on every keyed instance in the six dictionaries that SuspendableDataSources joins, while
 * ResumeCustom resumes one keyed instance found by id. No keyed instance is ever removed, so an id
 * keeps its data source for the life of this object.
 */
using System.Collections.Generic;
using System.Linq;
using melveFen.Classes.ListView;
using melveFen.Forms.Einkaufsverwaltung.Einkaufsliste.Models;
using melveFen.Forms.Einkaufsverwaltung.Eingangsrechnungsliste.Models;
using melveFen.Forms.Einkaufsverwaltung.Lieferantenliste.Models;
using melveFen.Forms.Einkaufsverwaltung.Bestellungsliste.Models;
using melveFen.Forms.Einkaufsverwaltung.Preisanfragenliste.Models;
using melveFen.Forms.Einkaufsverwaltung.Rückstandserinnerungen.Models;
using CYLATRO.Framework.Core.Tools.Serialization.Settings;
using BestellungslisteDataSource = melveFen.Forms.Einkaufsverwaltung.Lieferantenliste.Models.BestellungslisteDataSource;

namespace melveFen.Forms.Einkaufsverwaltung.Models
{
    /// <summary>
    /// Only the default-instance properties carry IsSetting keys; the keyed instances held in the
    /// dictionaries have none.
    /// </summary>
    [HasSettings("Einkaufsverwaltung")]
    public class EinkaufsverwaltungDataSource : IRefreshable
    {
        #region SharedDataSource

        /// <summary>
        /// Keyed instances, one dictionary per list kind, keyed by the ids passed to the Request
        /// methods. Each dictionary is separate, so the same id can name an instance in several of
        /// them at once.
        /// </summary>
        private readonly Dictionary<string, LieferantenlisteDataSource> _lieferantenlisteDataSources;
        private readonly Dictionary<string, AnsprechpartnerlisteDataSource> _ansprechpartnerlisteDataSources;
        /// <summary>
        /// Holds the aliased Lieferantenliste.Models type, while the next dictionary holds the
        /// Bestellungsliste.Models type of the same name.
        /// </summary>
        private readonly Dictionary<string, BestellungslisteDataSource> _lieferantBestellungslisteDataSources;
        private readonly Dictionary<string, Bestellungsliste.Models.BestellungslisteDataSource> _bestellungslisteDataSources;
        private readonly Dictionary<string, PositionslisteDataSource> _positionslisteDataSources;

        private readonly Dictionary<string, EinkaufslisteDataSource> _einkaufslisteDataSources;

        private readonly Dictionary<string, PreisanfragelisteDataSource> _preisanfragenlisteDataSources;
        private readonly Dictionary<string, PreisanfragePositionslisteDataSource>  _preisanfragePositionslisteDataSources;
        
        private readonly Dictionary<string, EingangsrechnungListeDataSource> _eingangsrechnungListeDataSources;
        private readonly Dictionary<string, EingangsrechnungPoslisteDataSource>  _eingangsrechnungPosListeDataSources;
        private readonly Dictionary<string, EingangsrechnungBestellunglisteDataSource>  _eingangsrechnungBestellunglisteDataSources;

        private readonly Dictionary<string, RückstandserinnerungDataSource>  _rückstandserinnerungDataSources;
        private readonly Dictionary<string, RückstandserinnerungspositionDataSource>  _rückstandserinnerungpositionDataSources;
        
        /// <summary>
        /// Default instances, returned for a null id and exposed by the IsSetting properties; being
        /// readonly, each stays the same object for the life of this one.
        /// </summary>
        private readonly LieferantenlisteDataSource _lieferantenlisteDataSource;
        private readonly AnsprechpartnerlisteDataSource _ansprechpartnerlisteDataSource;
        private readonly BestellungslisteDataSource _lieferantBestellungslisteDataSource;
        private readonly Bestellungsliste.Models.BestellungslisteDataSource _bestellungslisteDataSource;
        private readonly PositionslisteDataSource _positionslisteDataSource;
        private readonly EinkaufslisteDataSource _einkaufslisteDataSource;

        private readonly PreisanfragelisteDataSource _preisanfragenlisteDataSource;
        private readonly PreisanfragePositionslisteDataSource _preisanfragePositionslisteDataSource;
        
        private readonly EingangsrechnungListeDataSource _eingangsrechnungListeDataSource;
        private readonly EingangsrechnungPoslisteDataSource _eingangsrechnungPosListeDataSource;
        private readonly EingangsrechnungBestellunglisteDataSource _eingangsrechnungBestellunglisteDataSource;

        private readonly RückstandserinnerungDataSource  _rückstandserinnerungDataSource;
        private readonly RückstandserinnerungspositionDataSource  _rückstandserinnerungpositionDataSource;

        /// <summary>
        /// Built anew on every read, so it includes keyed instances added after construction. The
        /// first Concat names ISuspendableDataSource as its type argument so the differently typed
        /// dictionary values join into one sequence. It covers six of the thirteen dictionaries;
        /// the Ansprechpartner, Lieferant-Bestellung, Positions, Preisanfrage-Positions,
        /// Eingangsrechnung-Pos, Eingangsrechnung-Bestellung and Rückstandserinnerungsposition
        /// dictionaries are not part of it.
        /// </summary>
        private IEnumerable<ISuspendableDataSource> SuspendableDataSources =>
            _lieferantenlisteDataSources.Values
                .Concat<ISuspendableDataSource>(_bestellungslisteDataSources.Values)
                .Concat(_einkaufslisteDataSources.Values)
                .Concat(_preisanfragenlisteDataSources.Values)
                .Concat(_eingangsrechnungListeDataSources.Values)
                .Concat(_rückstandserinnerungDataSources.Values);

        #endregion

        /// <summary>
        /// Creates every dictionary empty and every default instance up front, so the properties
        /// and the null-id branch of each Request method never return null.
        /// </summary>
        public EinkaufsverwaltungDataSource()
        {
            #region Básico

            _lieferantenlisteDataSources = new Dictionary<string, LieferantenlisteDataSource>();
            _ansprechpartnerlisteDataSources = new Dictionary<string, AnsprechpartnerlisteDataSource>();
            _lieferantBestellungslisteDataSources = new Dictionary<string, BestellungslisteDataSource>();
            _bestellungslisteDataSources = new Dictionary<string, Bestellungsliste.Models.BestellungslisteDataSource>();
            _positionslisteDataSources = new Dictionary<string, PositionslisteDataSource>();
            _einkaufslisteDataSources = new Dictionary<string, EinkaufslisteDataSource>();

            _preisanfragenlisteDataSources = new Dictionary<string, PreisanfragelisteDataSource>();
            _preisanfragePositionslisteDataSources = new Dictionary<string, PreisanfragePositionslisteDataSource>();

            _eingangsrechnungListeDataSources = new Dictionary<string, EingangsrechnungListeDataSource>();
            _eingangsrechnungPosListeDataSources = new Dictionary<string, EingangsrechnungPoslisteDataSource>();
            _eingangsrechnungBestellunglisteDataSources = new Dictionary<string, EingangsrechnungBestellunglisteDataSource>();

            _rückstandserinnerungDataSources = new Dictionary<string, RückstandserinnerungDataSource>();
            _rückstandserinnerungpositionDataSources = new Dictionary<string, RückstandserinnerungspositionDataSource>();

            #endregion

            #region DataSources

            _lieferantenlisteDataSource = new LieferantenlisteDataSource();
            _ansprechpartnerlisteDataSource = new AnsprechpartnerlisteDataSource();
            _lieferantBestellungslisteDataSource = new BestellungslisteDataSource();
            _bestellungslisteDataSource = new Bestellungsliste.Models.BestellungslisteDataSource();
            _positionslisteDataSource = new PositionslisteDataSource();
            _einkaufslisteDataSource = new EinkaufslisteDataSource();

            _preisanfragenlisteDataSource = new PreisanfragelisteDataSource();
            _preisanfragePositionslisteDataSource = new PreisanfragePositionslisteDataSource();
            
            _eingangsrechnungListeDataSource = new EingangsrechnungListeDataSource();
            _eingangsrechnungPosListeDataSource = new EingangsrechnungPoslisteDataSource();
            _eingangsrechnungBestellunglisteDataSource = new EingangsrechnungBestellunglisteDataSource();
            
            _rückstandserinnerungDataSource = new RückstandserinnerungDataSource();
            _rückstandserinnerungpositionDataSource = new RückstandserinnerungspositionDataSource();

            #endregion
        }

        /// <summary>
        /// Suspends six defaults first, then each keyed instance from SuspendableDataSources. The
        /// other seven defaults are not suspended here.
        /// </summary>
        public void Suspend()
        {
            LieferantLieferantenliste.Suspend();
            BestellungBestellungsliste.Suspend();
            RückstandserinnerungDataSource.Suspend();
            Einkaufsliste.Suspend();
            Preisanfragenliste.Suspend();
            EingangsrechnungListeDataSource.Suspend();

            // Enumerates the dictionaries as they are now, so every keyed instance requested
            // before this call is included.
            foreach (var suspendableDataSource in SuspendableDataSources)
            {
                suspendableDataSource.Suspend();
            }
        }

        /// <summary>
        /// Looks the id up in six dictionaries in the fixed order Lieferanten, Bestellungen,
        /// Einkauf, Preisanfragen, Eingangsrechnung, Rückstandserinnerung and resumes only the
        /// first match; if two of them share the id, the later one is not resumed. An unknown id
        /// does nothing, default instances are never resumed here, and a null id makes
        /// Dictionary.TryGetValue throw ArgumentNullException.
        /// </summary>
        public void ResumeCustom(string id)
        {
            if (_lieferantenlisteDataSources.TryGetValue(id, out var lieferantDataSource))
            {
                lieferantDataSource.Resume(true);
            }
            else if (_bestellungslisteDataSources.TryGetValue(id, out var bestellungDataSource))
            {
                bestellungDataSource.Resume(true);
            }
            else if (_einkaufslisteDataSources.TryGetValue(id, out var einkaufDataSource))
            {
                einkaufDataSource.Resume(true);
            }
            else if (_preisanfragenlisteDataSources.TryGetValue(id, out var preisanfragenDataSource))
            {
                preisanfragenDataSource.Resume(true);
            }
            else if (_eingangsrechnungListeDataSources.TryGetValue(id, out var eingangsrechnungDataSource))
            {
                eingangsrechnungDataSource.Resume(true);
            }
            else if (_rückstandserinnerungDataSources.TryGetValue(id, out var rückstandserinnerungDataSource))
            {
                rückstandserinnerungDataSource.Resume(true);
            }
        }

        /// <summary>
        /// Pattern shared by every Request method. A null id returns the default instance; a known
        /// id returns the cached one and ignores customSql; an unknown id creates, registers and
        /// returns a new instance. Example: asking for id "A" with sql S1 and then for "A" with S2
        /// returns the same object both times, still carrying S1.
        /// </summary>
        public LieferantenlisteDataSource RequestLieferantenlisteDataSource(string id, string customSql)
        {
            if (id == null)
            {
                return LieferantLieferantenliste;
            }

            if (_lieferantenlisteDataSources.TryGetValue(id, out var dataSource))
            {
                return dataSource;
            }

            var newDataSource = new LieferantenlisteDataSource();
            // The custom SQL is applied only here, at creation and before the instance is stored.
            newDataSource.Filter.CustomSqlText = customSql;
            // Add cannot meet a duplicate key here because TryGetValue has just missed for this
            // id.
            _lieferantenlisteDataSources.Add(id, newDataSource);

            return newDataSource;
        }

        /// <summary>
        /// Takes no SQL, and no filter setting is applied to new keyed instances.
        /// </summary>
        public AnsprechpartnerlisteDataSource RequestLieferantAnsprechpartnerlisteDataSource(string id)
        {
            if (id == null)
            {
                return LieferantAnsprechpartnerliste;
            }

            if (_ansprechpartnerlisteDataSources.TryGetValue(id, out var dataSource))
            {
                return dataSource;
            }

            var newDataSource = new AnsprechpartnerlisteDataSource();
            _ansprechpartnerlisteDataSources.Add(id, newDataSource);

            return newDataSource;
        }

        /// <summary>
        /// Creates and returns the aliased Lieferantenliste.Models type, not the
        /// Bestellungsliste.Models one.
        /// </summary>
        public BestellungslisteDataSource RequestLieferantBestellungslisteDataSource(string id)
        {
            if (id == null)
            {
                return LieferantBestellungsliste;
            }

            if (_lieferantBestellungslisteDataSources.TryGetValue(id, out var dataSource))
            {
                return dataSource;
            }

            var newDataSource = new BestellungslisteDataSource();
            _lieferantBestellungslisteDataSources.Add(id, newDataSource);

            return newDataSource;
        }

        /// <summary>
        /// Besides the custom SQL, new keyed instances get FilterModus.Alle; this class never sets
        /// a mode on the default instance.
        /// </summary>
        public Bestellungsliste.Models.BestellungslisteDataSource RequestBestellungBestellungslisteDataSource(string id, string customSql)
        {
            if (id == null)
            {
                return BestellungBestellungsliste;
            }

            if (_bestellungslisteDataSources.TryGetValue(id, out var dataSource))
            {
                return dataSource;
            }

            var newDataSource = new Bestellungsliste.Models.BestellungslisteDataSource();
            newDataSource.Filter.CustomSqlText = customSql;
            // A later request for the same id returns the cached instance without setting Modus
            // again.
            newDataSource.Filter.Modus = prireTec.BusinessLayer.Einkaufsverwaltung.Bestellungsliste.BestellungFilter.FilterModus.Alle;
            _bestellungslisteDataSources.Add(id, newDataSource);

            return newDataSource;
        }

        /// <summary>
        /// Keyed instances made here are not in SuspendableDataSources, so this class never
        /// suspends, resumes or refreshes them.
        /// </summary>
        public PositionslisteDataSource RequestBestellungPositionslisteDataSource(string id)
        {
            if (id == null)
            {
                return BestellungPositionsliste;
            }

            if (_positionslisteDataSources.TryGetValue(id, out var dataSource))
            {
                return dataSource;
            }

            var newDataSource = new PositionslisteDataSource();
            _positionslisteDataSources.Add(id, newDataSource);

            return newDataSource;
        }

        /// <summary>
        /// Keyed instances made here join SuspendableDataSources, so Suspend and Refresh reach
        /// them, and ResumeCustom finds them third in its lookup order.
        /// </summary>
        public EinkaufslisteDataSource RequestEinkaufslisteDataSource(string id, string customSql)
        {
            if (id == null)
            {
                return Einkaufsliste;
            }

            if (_einkaufslisteDataSources.TryGetValue(id, out var dataSource))
            {
                return dataSource;
            }

            var newDataSource = new EinkaufslisteDataSource();
            newDataSource.Filter.CustomSqlText = customSql;
            _einkaufslisteDataSources.Add(id, newDataSource);

            return newDataSource;
        }

        /// <summary>
        /// Keyed instances made here are fourth in the ResumeCustom lookup order.
        /// </summary>
        public PreisanfragelisteDataSource RequestPreisanfragelisteDataSource(string id, string customSql)
        {
            if (id == null)
            {
                return Preisanfragenliste;
            }

            if (_preisanfragenlisteDataSources.TryGetValue(id, out var dataSource))
            {
                return dataSource;
            }

            var newDataSource = new PreisanfragelisteDataSource();
            newDataSource.Filter.CustomSqlText = customSql;
            _preisanfragenlisteDataSources.Add(id, newDataSource);

            return newDataSource;
        }

        /// <summary>
        /// The null-id branch returns the property that shares its name with the type, that is, the
        /// default instance.
        /// </summary>
        public PreisanfragePositionslisteDataSource RequestPreisanfragePositionslisteDataSource(string id)
        {
            if (id == null)
            {
                return PreisanfragePositionslisteDataSource;
            }

            if (_preisanfragePositionslisteDataSources.TryGetValue(id, out var dataSource))
            {
                return dataSource;
            }

            var newDataSource = new PreisanfragePositionslisteDataSource();
            _preisanfragePositionslisteDataSources.Add(id, newDataSource);

            return newDataSource;
        }
        
        /// <summary>
        /// Like the Bestellungen request: custom SQL plus FilterModus.Alle, both applied once at
        /// creation.
        /// </summary>
        public EingangsrechnungListeDataSource RequestEingangsrechnungListeDataSource(string id, string customSql)
        {
            if (id == null)
            {
                return EingangsrechnungListeDataSource;
            }

            if (_eingangsrechnungListeDataSources.TryGetValue(id, out var dataSource))
            {
                return dataSource;
            }

            var newDataSource = new EingangsrechnungListeDataSource();
            newDataSource.Filter.CustomSqlText = customSql;
            newDataSource.Filter.Modus = prireTec.BusinessLayer.Einkaufsverwaltung.Eingangsrechnungsliste.EingangsrechnungFilter.FilterModus.Alle;
            _eingangsrechnungListeDataSources.Add(id, newDataSource);

            return newDataSource;
        }

        /// <summary>
        /// No SQL or mode is applied, and keyed instances made here are not covered by Suspend,
        /// Refresh or ResumeCustom.
        /// </summary>
        public EingangsrechnungPoslisteDataSource RequestEingangsrechnungPoslisteDataSource(string id)
        {
            if (id == null)
            {
                return EingangsrechnungPosListeDataSource;
            }

            if (_eingangsrechnungPosListeDataSources.TryGetValue(id, out var dataSource))
            {
                return dataSource;
            }

            var newDataSource = new EingangsrechnungPoslisteDataSource();
            _eingangsrechnungPosListeDataSources.Add(id, newDataSource);

            return newDataSource;
        }

        /// <summary>
        /// Same pattern as the other position lists: a null id gives the default, keyed instances
        /// get no filter settings.
        /// </summary>
        public EingangsrechnungBestellunglisteDataSource RequestEingangsrechnungBestellunglisteDataSource(string id)
        {
            if (id == null)
            {
                return EingangsrechnungBestellunglisteDataSource;
            }

            if (_eingangsrechnungBestellunglisteDataSources.TryGetValue(id, out var dataSource))
            {
                return dataSource;
            }

            var newDataSource = new EingangsrechnungBestellunglisteDataSource();
            _eingangsrechnungBestellunglisteDataSources.Add(id, newDataSource);

            return newDataSource;
        }
        
        /// <summary>
        /// New keyed instances take only the custom SQL; no mode is set, unlike the Bestellungen
        /// and Eingangsrechnung requests.
        /// </summary>
        public RückstandserinnerungDataSource RequestRückstandserinnerungDataSource(string id, string customSql)
        {
            if (id == null)
            {
                return RückstandserinnerungDataSource;
            }

            if (_rückstandserinnerungDataSources.TryGetValue(id, out var dataSource))
            {
                return dataSource;
            }

            var newDataSource = new RückstandserinnerungDataSource();
            newDataSource.Filter.CustomSqlText = customSql;
            _rückstandserinnerungDataSources.Add(id, newDataSource);

            return newDataSource;
        }

        /// <summary>
        /// Keyed instances made here stay outside SuspendableDataSources, like those of the other
        /// position lists.
        /// </summary>
        public RückstandserinnerungspositionDataSource RequestRückstandserinnerungspositionDataSource(string id)
        {
            if (id == null)
            {
                return RückstandserinnerungspositionDataSource;
            }

            if (_rückstandserinnerungpositionDataSources.TryGetValue(id, out var dataSource))
            {
                return dataSource;
            }

            var newDataSource = new RückstandserinnerungspositionDataSource();
            _rückstandserinnerungpositionDataSources.Add(id, newDataSource);

            return newDataSource;
        }

        /// <summary>
        /// These getter-only properties expose the readonly default instances under their IsSetting
        /// keys, so callers can use a default but cannot replace it.
        /// </summary>
        [IsSetting("LieferantLieferanten")]
        public LieferantenlisteDataSource LieferantLieferantenliste
            => _lieferantenlisteDataSource;

        [IsSetting("LieferantAnsprechpartner")]
        public AnsprechpartnerlisteDataSource LieferantAnsprechpartnerliste
            => _ansprechpartnerlisteDataSource;

        [IsSetting("LieferantBestellungen")]
        public BestellungslisteDataSource LieferantBestellungsliste
            => _lieferantBestellungslisteDataSource;

        [IsSetting("BestellungBestellungen")]
        public Bestellungsliste.Models.BestellungslisteDataSource BestellungBestellungsliste
            => _bestellungslisteDataSource;

        [IsSetting("BestellungPositionsliste")]
        public PositionslisteDataSource BestellungPositionsliste
            => _positionslisteDataSource;

        [IsSetting("Einkaufsliste")]
        public EinkaufslisteDataSource Einkaufsliste
            => _einkaufslisteDataSource;

        [IsSetting("Preisanfragenliste")]
        public PreisanfragelisteDataSource Preisanfragenliste
            => _preisanfragenlisteDataSource;

        /// <summary>
        /// The IsSetting key PreisanfragenPosListe differs from the property name; the attribute
        /// records the key string.
        /// </summary>
        [IsSetting("PreisanfragenPosListe")]
        public PreisanfragePositionslisteDataSource PreisanfragePositionslisteDataSource
            => _preisanfragePositionslisteDataSource;
        
        [IsSetting("EingangsrechnungsListe")]
        public EingangsrechnungListeDataSource EingangsrechnungListeDataSource
            => _eingangsrechnungListeDataSource;

        [IsSetting("EingangsrechnungPosListe")]
        public EingangsrechnungPoslisteDataSource EingangsrechnungPosListeDataSource
            => _eingangsrechnungPosListeDataSource;

        [IsSetting("EingangsrechnungBestellungListe")]
        public EingangsrechnungBestellunglisteDataSource EingangsrechnungBestellunglisteDataSource
            => _eingangsrechnungBestellunglisteDataSource;

        [IsSetting("RückstandserinnerungListe")]
        public RückstandserinnerungDataSource RückstandserinnerungDataSource
            => _rückstandserinnerungDataSource;

        [IsSetting("RückstandserinnerungPosListe")]
        public RückstandserinnerungspositionDataSource RückstandserinnerungspositionDataSource
            => _rückstandserinnerungpositionDataSource;

        /// <summary>
        /// Refreshes six defaults, in an order that differs from Suspend, then every keyed instance
        /// from SuspendableDataSources. The remaining seven defaults and the keyed instances of the
        /// other seven dictionaries are not refreshed here.
        /// </summary>
        public void Refresh()
        {
            LieferantLieferantenliste.Refresh();
            Einkaufsliste.Refresh();
            BestellungBestellungsliste.Refresh();
            RückstandserinnerungDataSource.Refresh();
            Preisanfragenliste.Refresh();
            EingangsrechnungListeDataSource.Refresh();

            // The sequence is rebuilt at this point, so instances requested since the last Suspend
            // or Refresh are included.
            foreach (var suspendableDataSource in SuspendableDataSources)
            {
                suspendableDataSource.Refresh();
            }
        }
    }
}
