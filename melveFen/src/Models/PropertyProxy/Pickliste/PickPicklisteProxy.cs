/*
 * Presents the pick list that owns one pick to the views: its status, creator, last editor,
 * timestamps, orders, articles and picks. Each related object is loaded on first read and cached
 * in a field, so one proxy instance queries for each of them at most once. The BenutzerProxy and
 * ObjektListProxy wrappers are created anew on every read. Two status rows are used. The one keyed
 * by the pick's kPicklisteStatus feeds the "last edited" members, and the pick list's
 * kPicklisteStatusAngelegt row feeds the "created" members.
 */
using System.ComponentModel;
using CYLATRO.Framework.Core.Tools.Attributes;
using melveFen.Models.PropertyProxy.WMS;
using prireTec;
using prireTec.classes.solsaTec;
using prireTec.classes.virtualDBClasses;


namespace melveFen.Models.PropertyProxy.Pickliste
{
    public class PickPicklisteProxy
    {
        /// <summary>
        /// Source of every key used below (kPickliste, kPicklisteStatus, nStatusPickliste). It is
        /// never reassigned, so the caches never go stale against a different pick.
        /// </summary>
        private readonly cylatroPicklistePick _pick;
        /// <summary>
        /// Lazy caches, null until their member is first read. None of them is ever cleared, so
        /// database changes made after loading are not seen through this instance.
        /// </summary>
        private jallaZaList _artikelListe;
        private DispatchableAuftragList _bestellungList;
        private cylatroPicklistestatus _picklisteStatus;
        private cylatroPicklistestatus _picklisteStatusAngelegt;
        private cylatroPicklistePickList _picks;
        private PicklisteProxy _pickliste;


        /// <summary>
        /// Only stores the pick; all database access waits until a member is read.
        /// </summary>
        public PickPicklisteProxy(cylatroPicklistePick pick)
        {
            _pick = pick;
        }

        /// <summary>
        /// Built once from the pick's kPickliste. ArtikelListe also reads its BrowsePK, so querying
        /// articles creates this proxy if it does not exist yet.
        /// </summary>
        [Visible(VisibleAttributeModes.NavigationOnly)]
        public PicklisteProxy Pickliste =>
            _pickliste ?? (_pickliste = new PicklisteProxy(_pick.kPickliste));


        /// <summary>
        /// Status row keyed by the pick's own kPicklisteStatus, loaded once. ZuletztBearbeitetVon
        /// and ZuletztBearbeitetAm read its user and timestamp.
        /// </summary>
        private cylatroPicklistestatus Status
        {
            get
            {
                if (_picklisteStatus == null)
                {
                    _picklisteStatus = new cylatroPicklistestatus();
                    // Fills the new object from the row whose key is the pick's kPicklisteStatus.
                    _picklisteStatus.fillFromDB(_pick.kPicklisteStatus);
                }

                return _picklisteStatus;
            }
        }


        /// <summary>
        /// Loads the status row the pick list's kPicklisteStatusAngelegt references, cached apart from
        /// Status. ErstelltVon and ErstelltAm read its user and timestamp.
        /// </summary>
        private cylatroPicklistestatus StatusAngelegt
        {
            get
            {
                if (_picklisteStatusAngelegt == null)
                {
                    _picklisteStatusAngelegt = new cylatroPicklistestatus();
                    // The creation status key is stored on the pick list, not on the pick. The
                    // pick list is therefore loaded by kPickliste just to read that key.
                    _picklisteStatusAngelegt.fillFromDB(new cylatroPickliste(_pick.kPickliste).kPicklisteStatusAngelegt);
                }

                return _picklisteStatusAngelegt;
            }
        }

        /// <summary>
        ///     enthält den aktuellen Status der Pickliste
        /// </summary>
        [Description("Aktueller Status der Pickliste")]
        [DisplayName("Status")]
        [Visible(VisibleAttributeModes.WorklowView)]
        public cylatroPicklistestatusBase.Status StatusPickliste => (cylatroPicklistestatusBase.Status)_pick.nStatusPickliste;

        /// <summary>
        ///     Benutzer, der diese Pickliste angelegt hat
        /// </summary>
        [Description("Benutzer, der diese Pickliste erstellt hat")]
        [DisplayName("ErstelltVon")]
        [Visible(VisibleAttributeModes.ObjectView)]
        public BenutzerProxy ErstelltVon => new BenutzerProxy(StatusAngelegt.Benutzer);

        /// <summary>
        ///     Benutzer, der diese Pickliste angelegt hat
        /// </summary>
        [Description("Benutzer, der diese Pickliste erstellt hat")]
        [DisplayName("Erstellt von")]
        [Visible(VisibleAttributeModes.TableView)]
        public BenutzerProxy ErstelltVonWorkflow => new BenutzerProxy(StatusAngelegt.Benutzer);

        /// <summary>
        ///     Benutzer, der diese Pickliste zuletzt editiert hat
        /// </summary>
        [Description("Benutzer, der diese Pickliste zuletzt bearbeitet hat")]
        [DisplayName("ZuletztBearbeitetVon")]
        [Visible(VisibleAttributeModes.ObjectView)]
        public BenutzerProxy ZuletztBearbeitetVon => new BenutzerProxy(Status.Benutzer);

        /// <summary>
        ///     Benutzer, der diese Pickliste zuletzt editiert hat
        /// </summary>
        [Description("Benutzer, der diese Pickliste zuletzt bearbeitet hat")]
        [DisplayName("Zuletzt bearbeitet von")]
        [Visible(VisibleAttributeModes.TableView)]
        public BenutzerProxy ZuletztBearbeitetVonWorkflow => new BenutzerProxy(Status.Benutzer);

        /// <summary>
        ///     Zeitpunkt, wann die Pickliste zuletzt bearbeitet wurde
        /// </summary>
        [Description("Zeitpunkt, an dem diese Pickliste zuletzt bearbeitet wurde")]
        [DisplayName("ZuletztBearbeitetAm")]
        [Visible(VisibleAttributeModes.ObjectView)]
        public System.DateTime ZuletztBearbeitetAm => Status.dZeitstempel;

        /// <summary>
        ///     Zeitpunkt, wann die Pickliste zuletzt bearbeitet wurde
        /// </summary>
        [Description("Zeitpunkt, an dem diese Pickliste zuletzt bearbeitet wurde")]
        [DisplayName("Zuletzt bearbeitet am")]
        [Visible(VisibleAttributeModes.TableView)]
        public System.DateTime ZuletztBearbeitetAmWorkflow => Status.dZeitstempel;

        /// <summary>
        ///     Zeitpunkt, an dem die Pickliste angelegt wurde
        /// </summary>
        [Description("Zeitpunkt, an dem diese Pickliste erstellt wurde")]
        [DisplayName("ErstelltAm")]
        [Visible(VisibleAttributeModes.ObjectView)]
        public System.DateTime ErstelltAm => StatusAngelegt.dZeitstempel;

        /// <summary>
        ///     Zeitpunkt, an dem die Pickliste angelegt wurde
        /// </summary>
        [Description("Zeitpunkt, an dem diese Pickliste erstellt wurde")]
        [DisplayName("Erstellt am")]
        [Visible(VisibleAttributeModes.TableView)]
        public System.DateTime ErstelltAmWorkflow => StatusAngelegt.dZeitstempel;

        /// <summary>
        ///     Die zugeordneten Bestellungen
        /// </summary>
        [Description("Enthält die Liste der für diesen Pick zugeordneten Aufträge")]
        [DisplayName("Aufträge")]
        [Visible(VisibleAttributeModes.WorklowView)]
        public DispatchableAuftragList Bestellungen =>
            _bestellungList ?? (_bestellungList = DispatchableAuftragList.FindByPickliste(_pick.kPickliste));


        /// <summary>
        /// The wrapper is new on each read, but it wraps the cached Bestellungen list. The orders
        /// are queried only the first time.
        /// </summary>
        [Visible(VisibleAttributeModes.MenuItemsOnly)]
        [DisplayName("ZusammenfassbareAufträge")]
        public ObjektListProxy<DispatchableAuftrag> AuftraegeProxy => new ObjektListProxy<DispatchableAuftrag>(Bestellungen);


        /// <summary>
        /// Loads every article that appears on a position of this pick list. DISTINCT keeps one row
        /// per article: positions for article 5, 5 and 7 yield two articles. The query runs only on
        /// the first call; later calls return the cached list.
        /// </summary>
        private jallaZaList ArtikelListe()
        {
            if (_artikelListe == null)
            {
                _artikelListe = new jallaZaList();

                const string sql = @"
SELECT DISTINCT Artikel.* FROM tArtikel AS Artikel 
JOIN tPicklistePos AS Pos ON Artikel.kArtikel = Pos.kArtikel
WHERE Pos.kPickliste = @kPickliste
";

                // The key comes from Pickliste.BrowsePK, not directly from _pick.kPickliste.
                // Result columns with no matching property are ignored instead of failing the
                // fill.
                _artikelListe.fillListFromDB(sql, MissingPropertiesMode.Ignore,
                    new pelriTix("@kPickliste", Pickliste.BrowsePK));
            }


            // An empty list is cached like any other result, so a pick list without positions is
            // not queried again.
            return _artikelListe;
        }

        /// <summary>
        /// Wraps ArtikelListe(), so the article query runs at most once even though the wrapper is
        /// new on each read.
        /// </summary>
        [Visible(VisibleAttributeModes.MenuItemsOnly)]
        [DisplayName("Artikelliste")]
        public ObjektListProxy<jallaZa> ArtikellisteProxy => new ObjektListProxy<jallaZa>(ArtikelListe());


        /// <summary>
        ///     Die Picks für diese Pickliste
        /// </summary>
        [Description("Enthält die Liste der Picks")]
        [DisplayName("Picks")]
        [Visible(VisibleAttributeModes.WorklowView)]
        public cylatroPicklistePickList Picks =>
            _picks ?? (_picks = cylatroPicklistePickList.FindByPickliste(_pick.kPickliste));
    }
}
