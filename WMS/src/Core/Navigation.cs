/*
 * Builds and caches two navigation menus: a main menu and a smaller packing-station menu. Each is
 * a list of root entries whose Nodes hold the dialogs that can be opened. The static properties
 * create each list on first access and keep it afterwards, and GetItem searches the child entries
 * of both lists. Every PermissionNeeded flag is computed while its list is built, from the user's
 * rights in Rechte.Instance and from licence and warehouse-option values in GlobalWMS.Instance.
 * The cached flags therefore reflect the state of those objects at the moment of first access.
 */
using System.Collections.Generic;
using System.Linq;

namespace WMS.Core
{
    using melveFen.Classes.Rechteverwaltung;

    using cyteVo;

    using WMS.Controls;
    using WMS.Core.Hilfsklassen;

    using Applications = melveFen.Classes.License.Config.Applications;
    using Recht = CYLATRO.Data.Contracts.TransferObjects.Authorization.BenutzerRecht;

    /// <summary>
    /// Only static members are declared here, so the menus are shared by every caller in the
    /// process rather than held per instance.
    /// </summary>
    public class Navigation
    {
        #region Felder

        /// <summary>
        /// Cache for the main menu. It stays null until MainNavigation or GetItem is first read,
        /// and is never reset here, so it is built at most once per process.
        /// </summary>
        private static List<NavigationItemData> _mainNavigation;

        /// <summary>
        /// Cache for the packing-station menu. It is filled lazily in the same way as the main menu
        /// cache.
        /// </summary>
        private static List<NavigationItemData> _packtischNavigation;

        #endregion

        #region Eigenschaften

        /// <summary>
        /// On first read the ?? operator finds the field null, builds the menu, stores it and
        /// returns it; later reads return the same list instance. Changes a caller makes to that
        /// list are therefore seen by every other caller.
        /// </summary>
        public static List<NavigationItemData> MainNavigation
        {
            get
            {
                return _mainNavigation ?? (_mainNavigation = CreateMainNavigation());
            }
        }

        /// <summary>
        /// Builds and stores the packing-station list on its first read, then returns the cached
        /// instance from then on.
        /// </summary>
        public static List<NavigationItemData> PacktischNavigation
        {
            get
            {
                return _packtischNavigation ?? (_packtischNavigation = CreatePacktischNavigation());
            }
        }

        #endregion

        #region Methoden

        /// <summary>
        /// Reading both properties forces both menus to be built. The root lists are joined with
        /// the main menu first, flattened to their child Nodes, and the first child whose View
        /// equals eView is returned, or null if none matches. Root entries are not searched, so
        /// Views.Dashboard, which is set only on a root, yields null. Views such as LagerKonfig,
        /// Versandverwaltung or RetoureAnlegen appear in both menus; for these the main-menu entry
        /// is returned.
        /// </summary>
        public static NavigationItemData GetItem(Views eView)
        {
            return MainNavigation.Concat(PacktischNavigation).SelectMany(nodes => nodes.Nodes).FirstOrDefault(node => node.View == eView);
        }

        /// <summary>
        /// The order of the roots here follows their F-key shortcuts, F2 through F7: Dashboard,
        /// Wareneingang, Warenausgang, Intern, Retoure, Einstellungen. Inserting a new root means
        /// choosing a shortcut that no other root in this list uses. CreateRetoureMenuItem is
        /// called without arguments, so it gets the F6 key of the main menu.
        /// </summary>
        private static List<NavigationItemData> CreateMainNavigation()
        {
            var menu = new List<NavigationItemData>();
            menu.Add(CreateDashBoardMenuItem());
            menu.Add(CreateWareneingangMenuItem());

            AddWarenlagerAusgang(menu);

            menu.Add(CreateInternMenuItem());
            menu.Add(CreateRetoureMenuItem());
            menu.Add(CreateEinstellungenMenuItem());
            return menu;
        }

        /// <summary>
        /// Builds the Warenausgang root and appends it to the given list. Called third, it sits at
        /// the F4 position between Wareneingang and Intern.
        /// </summary>
        private static void AddWarenlagerAusgang(List<NavigationItemData> navigationList)
        {
            var menuWarenlagerausgang = CreateWarenausgangMenuItem();
            navigationList.Add(menuWarenlagerausgang);
        }

        /// <summary>
        /// Settings root of the main menu, on F7. Its children are numbered ALT+1 to ALT+7 in list
        /// order, so inserting an entry in the middle means renumbering the ones after it.
        /// </summary>
        private static NavigationItemData CreateEinstellungenMenuItem()
        {
            var res = new NavigationItemData
            {
                IsRoot = true,
                Theme = "Purple",
                Name = "Einstellungen",
                View = Views.None,
                Color = "#dd00a6",
                Shortcut = "F7",
                Icon = "settings.png",
                Tooltip = "Die Einstellungen enthalten alle Dialoge zum Verwalten des Lagers. Hier werden Optionen und Picklistenvorlagen konfiguriert, Lagerplätze und Boxen angelegt und Arbeitsplätze eingerichtet werden.",
                Nodes =
                {
                    new NavigationItemData
                    {
                        // PermissionNeeded is the negation of CheckRecht, so it is true exactly
                        // when the user lacks the right. For Boxenverwaltung, && binds tighter
                        // than ||, so the flag is also true when both nRollendeKommissionierung
                        // and nVersandboxenProzess differ from 1. For example, with the right
                        // present, nRollendeKommissionierung 0 and nVersandboxenProzess 1, the
                        // second part is false and the flag is false. The Arbeitsplatz entry is
                        // gated by the same VERSANDVERWALTUNG right as Versandverwaltung.
                        Theme = "Purple",
                        Name = "Lageroptionen",
                        View = Views.LagerKonfig,
                        Shortcut = "ALT+1",
                        CloseOnShow = false,
                        IsWinform = true,
                        Tooltip = "Hier sind die Grundeinstellungen des Lagers zu finden. Die Optionen zur Konfiguration und Steuerung des Lagers befinden sich in diesem Dialog.",
                        PermissionNeeded = !Rechte.Instance.CheckRecht(Recht.LAGERKONFIG)
                    },
                    new NavigationItemData
                    {
                        Theme = "Purple",
                        Name = "Lagerplatzassistent",
                        View = Views.StellplatzAssistent,
                        Shortcut = "ALT+2",
                        CloseOnShow = false,
                        IsWinform = true,
                        Tooltip = "Der Lagerplatzassistent unterstützt Sie bei der automatischen Anlage von Lagerplätzen. Sinnvoll ist die Verwendung bei der Anlage von vielen gleichartigen Lagerplätzen. ",
                        PermissionNeeded = !Rechte.Instance.CheckRecht(Recht.LAGERKONFIG_LAGERPLATZASS)
                    },
                    new NavigationItemData
                    {
                        Theme = "Purple",
                        Name = "Lagerplatz anlegen",
                        View = Views.WarenlagerplatzAnlegen,
                        Shortcut = "ALT+3",
                        Tooltip = "Hier werden einzelne Lagerplätze angelegt.",
                        PermissionNeeded = !Rechte.Instance.CheckRecht(Recht.LAGERKONFIG_LAGERPLATZ_ANLEGEN)
                    },
                    new NavigationItemData
                    {
                        Theme = "Purple",
                        Name = "Boxenverwaltung",
                        View = Views.LHMVerwaltung,
                        Shortcut = "ALT+4",
                        Tooltip = "Hier können Versandboxen angelegt und gelöscht werden.",
                        PermissionNeeded = !Rechte.Instance.CheckRecht(Recht.LAGERKONFIG_BOXEN_VERWALTEN) || GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nRollendeKommissionierung != 1 && !(GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nVersandboxenProzess == 1)
                    },
                                   new NavigationItemData
                    {
                        Theme = "Purple",
                        Name = "Vorlagenverwaltung",
                        View = Views.VorlagenVerwaltung,
                        Shortcut = "ALT+5",
                        CloseOnShow = false,
                        IsWinform = true,
                        Tooltip = "Hier werden Picklistenvorlagen angelegt, geändert und gelöscht. Diese Vorlagen bilden die Grundlage des Warenausgangsprozesses.",
                        PermissionNeeded = !Rechte.Instance.CheckRecht(Recht.LAGERKONFIG_VORLAGENVERWALTUNG)
                    },
                    new NavigationItemData
                    {
                        Theme = "Purple",
                        Name = "Versandverwaltung",
                        View = Views.Versandverwaltung,
                        Shortcut = "ALT+6",
                        Tooltip = "Hier können Sie Import- & Export Einstellungen vornehmen.",
                        CloseOnShow = false,
                        IsWinform = true,
                        PermissionNeeded = !Rechte.Instance.CheckRecht(Recht.VERSANDVERWALTUNG)
                    },
                    new NavigationItemData
                    {
                        Theme = "Purple",
                        Name = "Arbeitsplatz",
                        View = Views.ArbeitsPlatzKonfiguration,
                        Shortcut = "ALT+7",
                        Tooltip = "Hier wird der aktuelle Arbeitsplatz konfiguriert.",
                        PermissionNeeded = !Rechte.Instance.CheckRecht(Recht.VERSANDVERWALTUNG)
                    }
                }
            };

            return res;
        }

        /// <summary>
        /// Settings root for the packing-station menu. It keeps only Lageroptionen,
        /// Versandverwaltung and Arbeitsplatz, renumbered ALT+1 to ALT+3. The root is on F5, the
        /// last key of that menu, whereas the main menu uses F7.
        /// </summary>
        private static NavigationItemData CreateEinstellungenMenuItemForPacktisch()
        {
            var res = new NavigationItemData
            {
                IsRoot = true,
                Theme = "Purple",
                Name = "Einstellungen",
                View = Views.None,
                Color = "#dd00a6",
                Shortcut = "F5",
                Icon = "settings.png",
                Tooltip = "Die Einstellungen enthalten alle Dialoge zum Verwalten des Lagers. Hier werden Optionen und Picklistenvorlagen konfiguriert, Lagerplätze und Boxen angelegt und Arbeitsplätze eingerichtet werden.",
                Nodes =
                {
                    new NavigationItemData
                    {
                        // The rights checked here are the same as in the main settings menu.
                        // Because both menus contain LagerKonfig and Versandverwaltung, GetItem
                        // returns the main-menu copies of these two views.
                        Theme = "Purple",
                        Name = "Lageroptionen",
                        View = Views.LagerKonfig,
                        Shortcut = "ALT+1",
                        CloseOnShow = false,
                        IsWinform = true,
                        Tooltip = "Hier sind die Grundeinstellungen des Lagers zu finden. Die Optionen zur Konfiguration und Steuerung des Lagers befinden sich in diesem Dialog.",
                        PermissionNeeded = !Rechte.Instance.CheckRecht(Recht.LAGERKONFIG)
                    },
                    new NavigationItemData
                    {
                        Theme = "Purple",
                        Name = "Versandverwaltung",
                        View = Views.Versandverwaltung,
                        Shortcut = "ALT+2",
                        Tooltip = "Hier können Sie Import- & Export Einstellungen vornehmen.",
                        CloseOnShow = false,
                        IsWinform = true,
                        PermissionNeeded = !Rechte.Instance.CheckRecht(Recht.VERSANDVERWALTUNG)
                    },
                    new NavigationItemData
                    {
                        Theme = "Purple",
                        Name = "Arbeitsplatz",
                        View = Views.ArbeitsPlatzKonfiguration,
                        Shortcut = "ALT+3",
                        Tooltip = "Hier wird der aktuelle Arbeitsplatz konfiguriert.",
                        PermissionNeeded = !Rechte.Instance.CheckRecht(Recht.VERSANDVERWALTUNG)
                    }
                }
            };

            return res;
        }

        /// <summary>
        /// The Packtisch argument changes only the root shortcut: F3 in the packing-station menu,
        /// where Retoure is second, and F6 in the main menu, where it is fifth.
        /// </summary>
        private static NavigationItemData CreateRetoureMenuItem(bool Packtisch = false)
        {
            var res = new NavigationItemData
            {
                IsRoot = true,
                Theme = "Green",
                Name = "Retoure",
                View = Views.None,
                Color = "#0ead00",
                Shortcut = Packtisch ? "F3" : "F6",
                Icon = "retouren.png",
                Tooltip = "Im Retouren-Bereich befinden sich die Dialoge zum Anlegen und Bearbeiten von Retouren.",
                Nodes =
                {
                    new NavigationItemData
                    {
                        // Which right is checked depends on GlobalWMS.Instance.AktivApplication,
                        // not on the Packtisch argument. When the active application is
                        // Applikation.Packtisch, STD_PACKTISCH_RETOURE is required; otherwise
                        // WMS_RETOURE is required. This holds even for the copy placed in the main
                        // menu.
                        Theme = "Green",
                        Name = "Retoure",
                        View = Views.RetoureAnlegen,
                        Shortcut = "ALT+1",
                        Tooltip = "Mit diesem Dialog können Retouren angelegt werden. Dieser Dialog kann nur verwendet werden, wenn für den Auftrag noch keine Retouren in QuadeDor angelegt wurde.",
                        PermissionNeeded = GlobalWMS.Instance.AktivApplication == Applikation.Packtisch ? !Rechte.Instance.CheckRecht(Recht.STD_PACKTISCH_RETOURE) : !Rechte.Instance.CheckRecht(Recht.WMS_RETOURE)
                    }
                }
            };

            return res;
        }

        /// <summary>
        /// Root for internal stock movements and overviews, on F5 in the main menu. Its tooltip
        /// contains an explicit \r\n, so it shows as two lines.
        /// </summary>
        private static NavigationItemData CreateInternMenuItem()
        {
            var res = new NavigationItemData
            {
                IsRoot = true,
                Theme = "Orange",
                Name = "Intern",
                View = Views.None,
                Color = "#ff6500",
                Shortcut = "F5",
                Icon = "internal.png",
                Tooltip = "Im Internen-Bereich befinden sich neben allgemeinen Übersichten auch Dialoge, welche interne \r\nBewegungen wie Umlagerungen, Korrekturbuchungen und Inventur betreffen.",
                Nodes =
                {
                    new NavigationItemData
                    {
                        // Each child except the last is gated by its own right. The final entry,
                        // Artikelzustand ändern on ALT+8, has PermissionNeeded fixed to false
                        // here, so no right is checked for it in this menu. The packing-station
                        // copy of the same view checks INTERN_ARTIKELZUSTAND_ANDERN.
                        Theme = "Orange",
                        Name = "Umlagerung",
                        View = Views.Umlagerung,
                        Shortcut = "ALT+1",
                        Tooltip = "Mit diesem Dialog können Artikel innerhalb des Lager zwischen zwei Lagerplätzen umgelagert werden. Es gibt keine Veränderung der Gesamtmenge des Artikels im Lager.",
                        PermissionNeeded = !Rechte.Instance.CheckRecht(Recht.INTERN_UNMLAGERUNG)
                    },
                    new NavigationItemData
                    {
                        Theme = "Orange",
                        Name = "Plusbuchung",
                        View = Views.Plusbuchung,
                        Shortcut = "ALT+2",
                        Tooltip = "Mit diesem Dialog können per Korrekturbuchung Artikel in das Lager gebucht werden.",
                        PermissionNeeded = !Rechte.Instance.CheckRecht(Recht.INTERN_PLUSBUCHUNG)
                    },
                    new NavigationItemData
                    {
                        Theme = "Orange",
                        Name = "Minusbuchung",
                        View = Views.Minusbuchung,
                        Shortcut = "ALT+3",
                        Tooltip = "Mit diesem Dialog können per Korrekturbuchung Artikel aus dem Lager gebucht werden. Fehlmengen, Brüche oder defekte Artikel sollten über diesen Dialog ausgebucht werden.",
                        PermissionNeeded = !Rechte.Instance.CheckRecht(Recht.INTERN_MINUSBUCHUNG)
                    },
                    new NavigationItemData
                    {
                        Theme = "Orange",
                        Name = "Lagerplatzübersicht",
                        View = Views.StellplatzUebersicht,
                        Shortcut = "ALT+4",
                        Tooltip = "Eine Übersicht über alle Lagerplätze mit den wichtigsten Eigenschaften und der aktuellen Belegung.",
                        PermissionNeeded = !Rechte.Instance.CheckRecht(Recht.STELLPLATZ_UEBERSICHT)
                    },
                    new NavigationItemData
                    {
                        Theme = "Orange",
                        Name = "Artikelübersicht",
                        View = Views.ArtikelUebersicht,
                        Shortcut = "ALT+5",
                        Tooltip = "Eine Übersicht über alle Artikel im Lager. Für jedem Artikel wird angezeigt, auf welchen Lagerplätzen in welcher Anzahl der Artikel lagert.",
                        PermissionNeeded = !Rechte.Instance.CheckRecht(Recht.ARTIKELUEBERSICHT)
                    },
                    new NavigationItemData
                    {
                        Theme = "Orange",
                        Name = "Bewegungshistorie",
                        View = Views.ArtikelVerlauf,
                        Shortcut = "ALT+6",
                        Tooltip = "Eine Übersicht über alle Bewegungen der Artikel im Lager.",
                        PermissionNeeded = !Rechte.Instance.CheckRecht(Recht.ARTIKEL_HISTORIE)
                    },
                    new NavigationItemData
                    {
                        Theme = "Orange",
                        Name = "Inventur",
                        View = Views.Inventur,
                        Shortcut = "ALT+7",
                        Tooltip = "Dieser Dialog ist der Ausgangspunkt für eine Inventur im Lager. Es können neue Inventuren angelegt, bearbeitet und gebucht werden.",
                        PermissionNeeded = !Rechte.Instance.CheckRecht(Recht.INTERN_INVENTUR)
                    }
                    ,new NavigationItemData
                    {
                        Theme = "Orange",
                        Name = "Artikelzustand ändern",
                        View = Views.ArtikelzustandAendern,
                        Shortcut = "ALT+8",
                        Tooltip = "Ändert den Zustand eines Artikels und bucht ihn auf den gewünschten Platz.",
                        PermissionNeeded = false
                    }
                }
            };

            return res;
        }

        /// <summary>
        /// Reduced internal root for the packing-station menu, holding only the article-state
        /// dialog. Packtisch true gives F4; the default false would give F5. Unlike the other
        /// roots, it sets no Tooltip.
        /// </summary>
        private static NavigationItemData CreateInternMenuItemPacktisch(bool Packtisch = false)
        {
            var res = new NavigationItemData
            {
                IsRoot = true,
                Theme = "Orange",
                Name = "Intern",
                View = Views.None,
                Color = "#ff6500",
                Shortcut = Packtisch ? "F4" : "F5",
                Icon = "internal.png",
                Nodes =
                {
                    new NavigationItemData
                    {
                        // The dialog moves to ALT+1 because it is the only child here.
                        Theme = "Orange",
                        Name = "Artikelzustand ändern",
                        View = Views.ArtikelzustandAendern,
                        Shortcut = "ALT+1",
                        Tooltip = "Ändert den Zustand eines Artikels und bucht ihn auf den gewünschten Platz.",
                        PermissionNeeded = !Rechte.Instance.CheckRecht(Recht.INTERN_ARTIKELZUSTAND_ANDERN)
                    }
                }
            };

            return res;
        }

        /// <summary>
        /// Outgoing-goods root of the main menu, on F4. The node for Views.EazyShipping takes its
        /// label from AktivApplication, "Pickliste verpacken" under Applikation.Packtisch. It is
        /// blocked without WMS_WA_SCHNELLVERPACKUNG or when nEazyShipping is not 1. Mobiler
        /// Packtisch additionally needs the WmsWarenausgangLight licence.
        /// </summary>
        private static NavigationItemData CreateWarenausgangMenuItem()
        {
            var res = new NavigationItemData
            {
                IsRoot = true,
                Theme = "Red",
                Name = "Warenausgang",
                View = Views.None,
                Color = "#c70e0e",
                Shortcut = "F4",
                Icon = "outgoing_goods.png",
                Tooltip = "Der Warenausgang behandelt den kompletten Auslagerungsprozess für Aufträge aus der QuadeDor. Es werden Picklisten erstellt, Artikel kommissioniert und die Aufträge verpackt.",
                Nodes =
                {
                    new NavigationItemData
                    {
                        // Working through the || chain, Boxen füllen is only unblocked when the
                        // WMS_WARENAUSGANG right, the WmsWarenausgang licence and
                        // nVersandboxenProzess equal to 1 all hold. Boxenübersicht and Boxen
                        // verpacken each need their own right. They also need at least one of the
                        // WmsWarenausgang licence, the WmsWareneingang licence or
                        // BoxenMitBestandImLager. Finally, nRollendeKommissionierung or
                        // nVersandboxenProzess must equal 1. For example, with
                        // nRollendeKommissionierung 1 and nVersandboxenProzess 0, the overview
                        // depends only on the right and the licence check.
                        Theme = "Red",
                        Name = "Picklisten",
                        View = Views.Picklisten,
                        Shortcut = "ALT+1",
                        Tooltip = "Picklisten sind die Grundlage für den Warenausgangsprozess. Hier können Picklisten erstellt und bearbeitet werden.",
                        PermissionNeeded = !Rechte.Instance.CheckRecht(Recht.WE_PICKLIST_UEBERSICHT)
                    },
                    new NavigationItemData
                    {
                        Theme = "Red",
                        Name = "Boxen füllen",
                        View = Views.WAScanInBox,
                        Shortcut = "ALT+2",
                        Tooltip = "Mit diesem Dialog werden Picklisten in Versandboxen umgepackt.",
                        PermissionNeeded = !Rechte.Instance.CheckRecht(Recht.WMS_WARENAUSGANG) || !GlobalWMS.Instance.checkLicence(Applications.WmsWarenausgang) || GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nVersandboxenProzess != 1 || (GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nRollendeKommissionierung != 1 && !(GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nVersandboxenProzess == 1))
                    },
                    new NavigationItemData
                    {
                        Theme = "Red",
                        Name = "Boxenübersicht",
                        View = Views.BoxenUebersicht,
                        Shortcut = "ALT+3",
                        Tooltip = "Eine Übersicht über alle Versandboxen im Lager. Erlaubt die Manipulation von Boxen und Boxeninhalten.",
                        PermissionNeeded = !Rechte.Instance.CheckRecht(Recht.VERSANDBOXEN_ANSICHT) || !(GlobalWMS.Instance.checkLicence(Applications.WmsWarenausgang) || GlobalWMS.Instance.checkLicence(Applications.WmsWareneingang)||GlobalWMS.Instance.BoxenMitBestandImLager) || GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nRollendeKommissionierung != 1 && !(GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nVersandboxenProzess == 1)
                    },
                    new NavigationItemData
                    {
                        Theme = "Red",
                        Name = "Boxen verpacken",
                        View = Views.WAVersandmaske,
                        Shortcut = "ALT+4",
                        Tooltip = "Mit diesem Verpackungsdialog können alle Versandboxen verpackt werden, für die eine Rechnung gedruckt wurde.",
                        PermissionNeeded = !Rechte.Instance.CheckRecht(Recht.VERSANDBOXEN_VERWALTUNG)||!(GlobalWMS.Instance.checkLicence(Applications.WmsWarenausgang) || GlobalWMS.Instance.checkLicence(Applications.WmsWareneingang) || GlobalWMS.Instance.BoxenMitBestandImLager)  || GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nRollendeKommissionierung != 1 && !(GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nVersandboxenProzess == 1)
                    },
                    new NavigationItemData
                    {
                        Theme = "Red",
                        Name =  GlobalWMS.Instance.AktivApplication == Applikation.Packtisch ? "Pickliste verpacken" :"EazyShipping",
                        View = Views.EazyShipping,
                        Shortcut = "ALT+5",
                        Tooltip = "Mit EazyShipping werden EazyShipping-Picklisten verpackt. Es reicht der Scan eines Artikels um einen passenden Auftrag zu identifizieren und zu verpacken.",
                        PermissionNeeded = !Rechte.Instance.CheckRecht(Recht.WMS_WA_SCHNELLVERPACKUNG) || !(GlobalWMS.Instance.cylatroWarenlager.WarenlagerOptionen.nEazyShipping == 1)
                    },
                    new NavigationItemData
                    {
                        Theme = "Red",
                        Name = "Mobiler Packtisch",
                        View = Views.MobilerPacktisch,
                        Shortcut = "ALT+6",
                        Tooltip = "Reservieren von Picklisten,Picken und Verpacken in einem Dialog.",
                        PermissionNeeded = !Rechte.Instance.CheckRecht(Recht.WMS_KOMMI_UND_EINPACKEN) || !GlobalWMS.Instance.checkLicence(Applications.WmsWarenausgangLight)
                    },
                     new NavigationItemData
                    {
                        Theme = "Red",
                        Name = "Auftragsübersicht",
                        View = Views.AuftragsUebersicht,
                        Shortcut = "ALT+7",
                        Tooltip = "Eine Übersicht über alle offenen Aufträge mit den zugehörigen Positionen.",
                        PermissionNeeded = !Rechte.Instance.CheckRecht(Recht.UEBERSICHT_AUFTRAEGE)
                    }

                }
            };

            return res;
        }

        /// <summary>
        /// Incoming-goods root on F3, with one child for order-based receipts and one for free
        /// receipts.
        /// </summary>
        private static NavigationItemData CreateWareneingangMenuItem()
        {
            var res = new NavigationItemData
            {
                IsRoot = true,
                Theme = "Blue",
                Name = "Wareneingang",
                View = Views.None,
                Color = "#144898",
                Shortcut = "F3",
                Icon = "incoming_goods.png",
                Tooltip = "Im Wareneingang werden neue Artikel in den Lagerbestand übernommen. Diese Artikel können Bezug zu Bestellungen der QuadeDor haben oder über den freien Wareneingang vereinnahmt werden.",
                Nodes =
                {
                    new NavigationItemData
                    {
                        // Each child checks its own right, WM_WARENEINGANG or
                        // WM_WARENEINGANG_FREI, so either dialog can be granted without the other.
                        Theme = "Blue",
                        Name = "Wareneingang",
                        View = Views.WEAuswahl,
                        Shortcut = "ALT+1",
                        Tooltip = "Im Wareneingang können Artikel über Bestellungen oder Lieferanten vereinnahmt werden.",
                        PermissionNeeded = !Rechte.Instance.CheckRecht(Recht.WM_WARENEINGANG)
                    },
                    new NavigationItemData
                    {
                        Theme = "Blue",
                        Name = "Freier Wareneingang",
                        View = Views.WareneingangFrei,
                        Shortcut = "ALT+2",
                        Tooltip = "Im freien Wareneingang können Artikel ohne Bestellung vereinnahmt werden.",
                        PermissionNeeded = !Rechte.Instance.CheckRecht(Recht.WM_WARENEINGANG_FREI)
                    }
                }
            };

            return res;
        }

        /// <summary>
        /// The only root without children. It carries its own View and so opens a dialog directly.
        /// No PermissionNeeded is set here, and GetItem never returns it because only child nodes
        /// are searched.
        /// </summary>
        private static NavigationItemData CreateDashBoardMenuItem()
        {
            var res = new NavigationItemData
            {
                IsRoot = true,
                Theme = "Yellow",
                Name = "Dashboard",
                View = Views.Dashboard,
                Color = "#ffba00",
                Shortcut = "F2",
                Icon = "dashboard.png"
            };

            return res;
        }

        /// <summary>
        /// Roots are listed in their F-key order: Packtisch F2, Retoure F3, Intern F4,
        /// Einstellungen F5. The named Packtisch: true arguments switch the shared Retoure and
        /// Intern builders to these keys instead of the main-menu keys F6 and F5.
        /// </summary>
        private static List<NavigationItemData> CreatePacktischNavigation()
        {
            return new List<NavigationItemData>
            {
                CreatePacktischMenu(),
                CreateRetoureMenuItem(Packtisch: true),
                CreateInternMenuItemPacktisch(Packtisch: true),
                CreateEinstellungenMenuItemForPacktisch()
            };
        }

        /// <summary>
        /// Packing root on F2. Although this is the packing-station menu, the label and tooltip of
        /// its first child still depend on AktivApplication.
        /// </summary>
        private static NavigationItemData CreatePacktischMenu()
        {
            var res = new NavigationItemData
            {
                IsRoot = true,
                Theme = "Red",
                Name = "Packtisch",
                View = Views.None,
                Color = "#c70e0e",
                Shortcut = "F2",
                Icon = "outgoing_goods.png",
                Tooltip = "Der Warenausgang behandelt den kompletten Auslagerungsprozess für Aufträge aus der QuadeDor. Es werden Picklisten erstellt, Artikel kommissioniert und die Aufträge verpackt.",
                Nodes =
                {
                    new NavigationItemData
                    {
                        // This child uses the same Views.EazyShipping as the main menu, so GetItem
                        // returns the main-menu entry for that view. Here it checks only
                        // STD_PACKTISCH, whereas the main-menu copy checks
                        // WMS_WA_SCHNELLVERPACKUNG and nEazyShipping.
                        Theme = "Red",
                        Name = GlobalWMS.Instance.AktivApplication == Applikation.Packtisch ? "Pickliste verpacken" :"EazyShipping",
                        View = Views.EazyShipping,
                        Shortcut = "ALT+1",
                        Tooltip = GlobalWMS.Instance.AktivApplication == Applikation.Packtisch ? "Mit dem Packtisch werden Picklisten verpackt. Es reicht der Scan eines Artikels um einen passenden Auftrag zu identifizieren und zu verpacken." : "Mit EazyShipping werden EazyShipping-Picklisten verpackt. Es reicht der Scan eines Artikels um einen passenden Auftrag zu identifizieren und zu verpacken.",
                        PermissionNeeded = !Rechte.Instance.CheckRecht(Recht.STD_PACKTISCH)
                    },
                     new NavigationItemData
                    {
                        Theme = "Red",
                        Name = "Auftrag verpacken",
                        View = Views.AuftragVerpacken,
                        Shortcut = "ALT+2",
                        Tooltip = "Mit dem Packtisch werden Aufträge verpackt. Es reicht der Scan eines Artikels um einen passenden Auftrag zu identifizieren und zu verpacken.",
                        PermissionNeeded = !Rechte.Instance.CheckRecht(Recht.STD_PACKTISCH_AUFTRAG)
                    }
                }
            };

            return res;
        }
        #endregion
    }
}
