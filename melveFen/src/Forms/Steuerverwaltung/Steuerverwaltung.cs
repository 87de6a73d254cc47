/*
 * Loads the sales tax configuration into one flat list of tree nodes, lets the dialog add and
 * remove zones in memory, and saves everything back in a single command. Laden reads countries and
 * tax classes first, then firms, zones, zone countries, rates and rate assignments. It builds each
 * firm node followed by its zone nodes, linked by node ids taken from one counter.
 * SteuerzoneAnlegen and Loeschen change only Knoten. Speichern turns each remaining zone node into
 * the command and sends it over a new connection, so a zone missing from Knoten is simply not part
 * of what is saved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Database;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Shared.Patterns.Maybe;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using CYLATRO.Wawi.Sales.Types.Shared;
using CYLATRO.Wawi.Steuern.Core.Contracts.TaxDomain.Commands;
using CYLATRO.Wawi.Steuern.Core.TaxDomain;
using CYLATRO.Wawi.Taxes.Types.TaxDomain;
using melveFen.Classes.CppConnector;
using melveFen.Forms.Steuerverwaltung.Resources;
using melveFen.Forms.Steuerverwaltung.ViewModels;
using melveFen.Forms.Steuerverwaltung.Views;
using prireTec.classes.Models.Steuerverwaltung;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Steuerverwaltung
{
    /// <summary>
    /// The tax management: the firms with their tax zones (dbo.tSteuerzone) as the nodes of
    /// <see cref="SteuerverwaltungVerkaufForm" />, each zone with its countries (tSteuerzoneLand) and the rates of the tax
    /// classes (tSteuersatz); saved as a whole through the tax domain's <see cref="SaveTaxConfigurationCommand" />. Zones of
    /// no firm of their own hang under a node of key 0.
    /// </summary>
    public class Steuerverwaltung
    {
        /// <summary>A row of the tax management's queries: each fills the columns it names.</summary>
        public class Zeile
        {
            /// <summary>
            /// The queries' column aliases match these property names; a query that does not select
            /// a column leaves that property at its default.
            /// </summary>
            public int Id { get; set; }
            public int Firma { get; set; }
            public string Name { get; set; }
            public string Iso { get; set; }
            public string Land { get; set; }
            public string UstId { get; set; }
            public int UstIdB2B { get; set; }
            public int UstIdB2C { get; set; }
            public int Steuerzone { get; set; }
            public string KuerzelBundesland { get; set; }
            public int Steuerklasse { get; set; }
            public decimal Satz { get; set; }
            public int Schluessel { get; set; }
            public int SchluesselIG { get; set; }
            public int SchluesselDrittland { get; set; }
            public int SchluesselReverseCharge { get; set; }
            public int Steuersatz { get; set; }
            public int Warengruppe { get; set; }
            public int Versandart { get; set; }
            public int Positionstyp { get; set; }
        }

        private const string FirmenSql = "SELECT kFirma AS Firma, cName AS Name, cLand AS Land, cUSTID AS UstId FROM dbo.tFirma ORDER BY kFirma";
        private const string LaenderSql = "SELECT cISO AS Iso, cName AS Name FROM dbo.tLand ORDER BY cName";
        private const string SteuerklassenSql = "SELECT kSteuerklasse AS Id, cName AS Name FROM dbo.tSteuerklasse ORDER BY kSteuerklasse";

        /// <summary>
        /// The UStId flags are cast to INT to fit the int properties UstIdB2B and UstIdB2C, which
        /// Speichern casts on to VatIdSource.
        /// </summary>
        private const string SteuerzonenSql =
            "SELECT kSteuerzone AS Id, kFirma AS Firma, cName AS Name, cAbgangslandISO AS Iso, CAST(nUStIdB2B AS INT) AS UstIdB2B,"
            + " CAST(nUStIdB2C AS INT) AS UstIdB2C FROM dbo.tSteuerzone ORDER BY kSteuerzone";

        private const string SteuerzonenLaenderSql = "SELECT kSteuerzone AS Steuerzone, cISO AS Iso, cBundesland AS KuerzelBundesland FROM dbo.tSteuerzoneLand";

        /// <summary>
        /// A rate without one of its four tax keys reads that key as 0; Schluessel turns 0 back
        /// into no key on save.
        /// </summary>
        private const string SteuersaetzeSql =
            "SELECT kSteuersatz AS Id, kSteuerzone AS Steuerzone, kSteuerklasse AS Steuerklasse, fSteuersatz AS Satz,"
            + " ISNULL(kSteuerschluessel, 0) AS Schluessel, ISNULL(kSteuerschluesselIG, 0) AS SchluesselIG,"
            + " ISNULL(kSteuerschluesselDrittland, 0) AS SchluesselDrittland, ISNULL(kSteuerschluesselReverseCharge, 0) AS SchluesselReverseCharge"
            + " FROM dbo.tSteuersatz ORDER BY kSteuersatz";

        /// <summary>
        /// An assignment row belongs to a rate through kSteuersatz and names a product group, a
        /// shipping method and a line item type.
        /// </summary>
        private const string ZuordnungenSql =
            "SELECT kSteuersatz AS Steuersatz, kWarengruppe AS Warengruppe, kVersandart AS Versandart, nPositionTyp AS Positionstyp FROM dbo.tSteuersatzZuordnung";

        private readonly Func<IDatabaseConnection> _connectionFactory;
        private readonly IMessageWindowService _messageWindowService;
        /// <summary>
        /// Node id counter: reset to 0 in Laden and incremented before each use, so the first node
        /// gets 1 and 0 can serve as a firm node's parent.
        /// </summary>
        private int _naechsteNodeId;

        public Steuerverwaltung(Func<IDatabaseConnection> connectionFactory, IMessageWindowService messageWindowService)
        {
            _connectionFactory = connectionFactory;
            _messageWindowService = messageWindowService;
        }

        /// <summary>The firms and, under each (<see cref="SteuerverwaltungSteuereinstellungenViewModelBase.ParentNodeId" />), their zones.</summary>
        public List<SteuerverwaltungSteuereinstellungenViewModelBase> Knoten { get; } = new List<SteuerverwaltungSteuereinstellungenViewModelBase>();

        /// <summary>All countries (tLand), by name.</summary>
        public List<SteuerverwaltungLand> Laender { get; } = new List<SteuerverwaltungLand>();

        /// <summary>The tax classes' names by key.</summary>
        public Dictionary<int, string> Steuerklassen { get; } = new Dictionary<int, string>();

        /// <summary>Opens the dialog over the main window and returns when it is closed.</summary>
        public static void Run()
        {
            var verwaltung = new Steuerverwaltung(DiContainer.Instance.GetInstance<Func<IDatabaseConnection>>(),
                DiContainer.Instance.GetInstance<IMessageWindowService>());
            verwaltung.Laden();
            using (var oDialog = new SteuerverwaltungVerkaufForm(verwaltung))
            {
                oDialog.ShowDialog(CppConnector.Instance.MainWindow);
            }
        }

        public void Laden()
        {
            // Everything is rebuilt from scratch, including the node counter, so a second Laden
            // drops unsaved changes.
            Knoten.Clear();
            Laender.Clear();
            Steuerklassen.Clear();
            _naechsteNodeId = 0;
            using (var connection = _connectionFactory())
            {
                // Countries come first because Land and FirmaHinzufuegen look them up and count
                // them. Tax classes come before the zones, whose nodes receive their count.
                Laender.AddRange(connection.Query<Zeile>(LaenderSql).Select(land => new SteuerverwaltungLand(land.Iso, land.Name)));
                foreach (var steuerklasse in connection.Query<Zeile>(SteuerklassenSql))
                {
                    Steuerklassen[steuerklasse.Id] = steuerklasse.Name;
                }

                // Materialised as a list because the node for key 0 may have to be inserted in
                // front.
                var firmen = connection.Query<Zeile>(FirmenSql).ToList();
                // The zone rows are enumerated once for the check below and again for each firm.
                var zonen = connection.Query<Zeile>(SteuerzonenSql);
                // Example: with firms 1 and 2 only, a zone of firm 5 or of firm 0 matches no firm,
                // so a node for key 0 is added and listed first.
                if (zonen.Any(zone => firmen.All(firma => firma.Firma != zone.Firma)))
                {
                    firmen.Insert(0, new Zeile { Firma = 0, Name = SteuerverwaltungResources.ListViewColumn_Standard });
                }

                // Lookups by zone id and by rate id; a zone or rate without rows yields an empty
                // sequence, not an error.
                var laender = connection.Query<Zeile>(SteuerzonenLaenderSql).ToLookup(land => land.Steuerzone);
                var zuordnungen = connection.Query<Zeile>(ZuordnungenSql).ToLookup(zuordnung => zuordnung.Steuersatz);
                var saetze = connection.Query<Zeile>(SteuersaetzeSql).ToLookup(satz => satz.Steuerzone);
                // Each firm node is added before its zones, so Knoten lists every firm directly
                // followed by its zone nodes.
                foreach (var firmaZeile in firmen)
                {
                    var firmenKnoten = FirmaHinzufuegen(firmaZeile);
                    // A zone whose firm is missing goes with the zones of key 0.
                    foreach (var zone in zonen.Where(zone => zone.Firma == firmaZeile.Firma
                                 || firmaZeile.Firma == 0 && firmen.All(firma => firma.Firma != zone.Firma)))
                    {
                        var steuerzone = new SteuerverwaltungSteuerzone
                        {
                            Id = zone.Id,
                            Name = zone.Name,
                            Land = Land(zone.Iso),
                            UstIdB2B = zone.UstIdB2B,
                            UstIdB2C = zone.UstIdB2C,
                        };
                        steuerzone.Laender.AddRange(laender[zone.Id].Select(land => new SteuerverwaltungSteuerzoneLand { Iso = land.Iso, KuerzelBundesland = land.KuerzelBundesland }));
                        foreach (var satz in saetze[zone.Id])
                        {
                            var steuersatz = new SteuerverwaltungSteuersatz
                            {
                                Id = satz.Id,
                                Steuerklasse = satz.Steuerklasse,
                                Satz = satz.Satz,
                                InterneSteuerschluesselnummer = satz.Schluessel,
                                InterneSteuerschluesselnummerSteuerfreieIGL = satz.SchluesselIG,
                                InterneSteuerschluesselnummerSteuerpflichtigeIGL = satz.SchluesselDrittland,
                                InterneSteuerschluesselnummerReverse = satz.SchluesselReverseCharge,
                            };
                            // The assignments are kept as tuples of product group, shipping method
                            // and line item type.
                            steuersatz.Zuordnungen.AddRange(zuordnungen[satz.Id].Select(zuordnung => (zuordnung.Warengruppe, zuordnung.Versandart, zuordnung.Positionstyp)));
                            steuerzone.Steuersaetze.Add(steuersatz);
                        }

                        // The zone node gets the next id and the firm node's id as its parent,
                        // which is how Steuerzonen and Loeschen find it later.
                        Knoten.Add(new SteuerverwaltungSteuereinstellungenViewModelSteuerzone(++_naechsteNodeId, firmenKnoten.NodeId, firmenKnoten.Firma, steuerzone, Steuerklassen.Count));
                    }
                }
            }
        }

        /// <summary>Adds a zone to the firm, in the firm's country, with a rate of 0 for each tax class.</summary>
        public SteuerverwaltungSteuereinstellungenViewModelSteuerzone SteuerzoneAnlegen(SteuerverwaltungSteuereinstellungenViewModelBase firmenKnoten)
        {
            // The zone starts at Id 0, which Speichern sends together with the firm's key. With
            // three tax classes it gets three rates, one for each class key.
            var steuerzone = new SteuerverwaltungSteuerzone { Name = SteuerverwaltungResources.Steuerverwaltung_String_Neue_Zone, Land = firmenKnoten.Land };
            steuerzone.Steuersaetze.AddRange(Steuerklassen.Keys.Select(steuerklasse => new SteuerverwaltungSteuersatz { Steuerklasse = steuerklasse }));
            var knoten = new SteuerverwaltungSteuereinstellungenViewModelSteuerzone(++_naechsteNodeId, firmenKnoten.NodeId, firmenKnoten.Firma, steuerzone, Steuerklassen.Count);
            Knoten.Add(knoten);
            return knoten;
        }

        /// <summary>
        /// Removes a zone, or all zones of a firm; the firm of key 0 and its node stay. Deleted from the database on save.
        /// </summary>
        public bool Loeschen(SteuerverwaltungSteuereinstellungenViewModelBase knoten)
        {
            // Whether a node may be removed is decided by the node itself; a refusal shows a
            // warning and leaves Knoten untouched.
            if (!knoten.IstLoeschbar)
            {
                _messageWindowService.ShowMessage(SteuerverwaltungResources.Steuerverwaltung_MessageBox_Steuerzone_Kann_Nicht_Geloescht_Werden,
                    SteuerverwaltungResources.SteuerverwaltungVerkaufForm_Header_Title, MessageBoxButton.OK, MessageBoxIcon.Warning, false);
                return false;
            }

            // A zone node is matched by reference, so only that node goes. For a firm node, every
            // node whose parent it is goes, while the firm node itself, whose parent is 0, is not
            // matched.
            Knoten.RemoveAll(anderer => knoten.IstSteuerzone ? ReferenceEquals(anderer, knoten) : anderer.ParentNodeId == knoten.NodeId);
            return true;
        }

        /// <summary>Saves every zone with its countries, rates and their assignments; what was removed is deleted.</summary>
        public void Speichern()
        {
            // Only zone nodes feed the command; firm nodes supply nothing but their firm key for
            // new zones.
            var command = new SaveTaxConfigurationCommand();
            foreach (var knoten in Knoten.Where(knoten => knoten.IstSteuerzone))
            {
                var steuerzone = knoten.Steuerzone;
                // Ids are passed as they stand, 0 for a zone or rate not yet stored. A zone
                // without a country sends an empty ISO code, and the UStId ints are cast to
                // VatIdSource.
                command.TaxZones.Add(new SaveTaxConfigurationTaxZone
                {
                    Id = new SteuerzoneKey(steuerzone.Id),
                    // A stored zone keeps its firm, also one that tFirma no longer holds (shown under key 0).
                    CompanyId = steuerzone.Id == 0 ? new FirmaKey(knoten.Firma.InternerFirmenschluessel) : May<FirmaKey>.NoValue,
                    Name = steuerzone.Name,
                    DepartureCountryIso = steuerzone.Land?.Iso ?? string.Empty,
                    VatIdB2B = (VatIdSource)steuerzone.UstIdB2B,
                    VatIdB2C = (VatIdSource)steuerzone.UstIdB2C,
                    Countries = steuerzone.Laender.Select(land => new SaveTaxConfigurationTaxZoneCountry { CountryIso = land.Iso, StateCode = land.KuerzelBundesland }).ToList(),
                    TaxRates = steuerzone.Steuersaetze.Select(satz => new SaveTaxConfigurationTaxRate
                    {
                        Id = new SteuersatzKey(satz.Id),
                        TaxClassId = new SteuerklasseKey(satz.Steuerklasse),
                        VatRate = satz.Satz,
                        TaxCodeId = Schluessel(satz.InterneSteuerschluesselnummer),
                        IntraCommunityDeliveryTaxCodeId = Schluessel(satz.InterneSteuerschluesselnummerSteuerfreieIGL),
                        ExemptFromVatNotEuTaxCodeId = Schluessel(satz.InterneSteuerschluesselnummerSteuerpflichtigeIGL),
                        ReverseChargeTaxCodeId = Schluessel(satz.InterneSteuerschluesselnummerReverse),
                        // Only their keys: their tax keys stay as they are.
                        TaxRateAssignments = satz.Zuordnungen.Select(zuordnung => new SaveTaxConfigurationTaxRateAssignment
                        {
                            ProductGroupId = new WarengruppeKey(zuordnung.Warengruppe),
                            ShippingMethodId = new VersandartKey(zuordnung.Versandart),
                            LineItemType = (LineItemType)zuordnung.Positionstyp,
                        }).ToList(),
                    }).ToList(),
                });
            }

            using (var connection = _connectionFactory())
            {
                // The whole configuration goes as one command over one connection;
                // GetAwaiter().GetResult() blocks the calling thread until the handler is done.
                new SaveTaxConfigurationCommandHandler(connection).HandleAsync(command, CancellationToken.None).GetAwaiter().GetResult();
            }
        }

        /// <summary>The zones in the tree under the firm's node.</summary>
        public IEnumerable<SteuerverwaltungSteuereinstellungenViewModelBase> Steuerzonen(SteuerverwaltungSteuereinstellungenViewModelBase firmenKnoten) =>
            Knoten.Where(knoten => knoten.ParentNodeId == firmenKnoten.NodeId);

        private SteuerverwaltungSteuereinstellungenViewModelFirma FirmaHinzufuegen(Zeile firma)
        {
            // The firm's country from tFirma is resolved through Land, which accepts an ISO code
            // or a name; the firm node's parent is 0.
            var datensatz = new cylatroFirmaBase { kFirma = firma.Firma, cName = firma.Name, cLand = firma.Land };
            var knoten = new SteuerverwaltungSteuereinstellungenViewModelFirma(Knoten, ++_naechsteNodeId, 0,
                new SteuerverwaltungFirma(datensatz, firma.UstId), Land(firma.Land), Laender.Count);
            Knoten.Add(knoten);
            return knoten;
        }

        /// <summary>The country of an ISO code or a name; one that tLand does not hold keeps what was given.</summary>
        private SteuerverwaltungLand Land(string isoOderName) =>
            Laender.FirstOrDefault(land => land.Iso == isoOderName || land.Name == isoOderName) ?? new SteuerverwaltungLand(isoOderName, isoOderName);

        /// <summary>
        /// 0, the value the query gives for a missing key, becomes null; any other number becomes a
        /// key. Example: 0 gives null, 7 gives a key of 7.
        /// </summary>
        private static SteuerschluesselKey Schluessel(int id) => id == 0 ? null : new SteuerschluesselKey(id);
    }
}
