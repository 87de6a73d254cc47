namespace melveFen.Forms.Rechteverwaltung.Resources {
    public partial class RechtResources {
        
        public static System.String Recht_Description_699_ProduktionsartikelOeffnen {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1483102), resourceCulture);
            }
        }
        
        public static System.String Recht_Description_7_PicklistenbeimAnlegenaendern {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1483200), resourceCulture);
            }
        }
        
        public static System.String Recht_Description_700_Arbeitsgänge {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1483300), resourceCulture);
            }
        }
        
        public static System.String Recht_Description_701_ArbeitsgängeOeffnen {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1483372), resourceCulture);
            }
        }
        
        public static System.String Recht_Description_702_Ressourcen {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1483458), resourceCulture);
            }
        }
        
        public static System.String Recht_Description_703_Benutzerresourcen {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1483526), resourceCulture);
            }
        }
        
        public static System.String Recht_Description_704_BenutzerresourcenOeffnen {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1483608), resourceCulture);
            }
        }
        
        public static System.String Recht_Description_705_Arbeitsplätze {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1483704), resourceCulture);
            }
        }
        
        public static System.String Recht_Description_706_ArbeitsplätzeOeffnen {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1483778), resourceCulture);
            }
        }
        
        public static System.String Recht_Description_707_Werkzeuge {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1483866), resourceCulture);
            }
        }
        
        public static System.String Recht_Description_708_WerkzeugeOeffnen {
            [global::System.Runtime.CompilerServices.MethodImpl(   global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1483932), resourceCulture);
            }
        }
        
        public static System.String Recht_Description_709_Planung {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1484012), resourceCulture);
            }
        }
        
        public static System.String Recht_Description_710_Disposition {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1484074), resourceCulture);
            }
        }
        
        public static System.String Recht_Description_711_DispositionOeffnen {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1484144), resourceCulture);
            }
        }
        
        public static System.String Recht_Description_712_Produktionsangebote {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1484228), resourceCulture);
            }
        }
        
        public static System.String Recht_Description_713_ProduktionsangeboteOeffnen {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1484314), resourceCulture);
            }
        }
        
        public static System.String Recht_Description_714_Fertigungsaufträge {
            [global::System.Runtime.CompilerServices.MethodImpl(   global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1484414), resourceCulture);
            }
        }
        
        public static System.String Recht_Description_715_FertigungsaufträgeOeffnen {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1484498), resourceCulture);
            }
        }
        
        public static System.String Recht_Description_716_Kanban_Board {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1484596), resourceCulture);
            }
        }
        
        public static System.String Recht_Description_717_Gantt_Diagramm {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1484668), resourceCulture);
            }
        }
        
        public static System.String Recht_Description_718_Bedarfliste {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1484744), resourceCulture);
            }
        }
        
        public static System.String Recht_Description_719_BedarflisteOeffnen {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1484814), resourceCulture);
            }
        }
        
        public static System.String Recht_Description_720_Fertigung {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1484898), resourceCulture);
            }
        }
        
        public static System.String Recht_Description_721_Produktionssitzungen {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1484964), resourceCulture);
            }
        }
        
        public static System.String Recht_Description_722_ProduktionssitzungenOeffnen {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1485052), resourceCulture);
            }
        }
        
        public static System.String Recht_Description_723_Nachschubaufträge {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1485154), resourceCulture);
            }
        }
        
        public static System.String Recht_Description_724_NachschubaufträgeOeffnen {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1485236), resourceCulture);
            }
        }
        
        public static System.String Recht_Description_725_NachschubaufträgeStornieren {
            [global::System.Runtime.CompilerServices.MethodImpl(   global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1485332), resourceCulture);
            }
        }
        
        public static System.String Recht_Description_8_Picklistenloeschen {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1485434), resourceCulture);
            }
        }
        
        public static System.String Recht_Description_9_PicklisteninArbeitloeschen {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1485514), resourceCulture);
            }
        }
        
        public static System.String Recht_Description_90_Mengenreduzieren {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1485610), resourceCulture);
            }
        }
        
        public static System.String Recht_Description_91_Mengenreduzieren {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1485688), resourceCulture);
            }
        }
        
        public static System.String Recht_Description_92_Allgemeines {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1485766), resourceCulture);
            }
        }
        
        public static System.String Recht_Description_93_Benutzerabmelden {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1485834), resourceCulture);
            }
        }
        
        public static System.String Recht_Description_94_Arbeitsplatzkonfiguration {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1485912), resourceCulture);
            }
        }
        
        public static System.String Recht_Description_95_Bewegungshistorie {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1486008), resourceCulture);
            }
        }
        
        public static System.String Recht_Description_96_Picklisteverpacken {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1486088), resourceCulture);
            }
        }
        
        public static System.String Recht_Description_97_Pakethinzufuegen {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1486170), resourceCulture);
            }
        }
        
        public static System.String Recht_Description_98_KomplettenAuftragineinemSchritteinbuchen {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1486248), resourceCulture);
            }
        }
        
        public static System.String Recht_Description_99_RSSReader {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1486374), resourceCulture);
            }
        }
        
        public static System.String Recht_Name_1_WMS {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1486438), resourceCulture);
            }
        }
        
        public static System.String Recht_Name_10_Pickpositionenbearbeiten {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1486474), resourceCulture);
            }
        }
        
        public static System.String Recht_Name_100_UnbezahlteEingangsrechnungen {
            [global::System.Runtime.CompilerServices.MethodImpl(   global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1486554), resourceCulture);
            }
        }
        
        public static System.String Recht_Name_101_OffeneBestellungen {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1486644), resourceCulture);
            }
        }
        
        public static System.String Recht_Name_102_StatistikausVorlagen {
            [global::System.Runtime.CompilerServices.MethodImpl(   global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1486714), resourceCulture);
            }
        }
        
        public static System.String Recht_Name_103_Statistik {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1486788), resourceCulture);
            }
        }
        
        public static System.String Recht_Name_104_ueberblickBestellungen {
            [global::System.Runtime.CompilerServices.MethodImpl(   global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1486840), resourceCulture);
            }
        }
        
        public static System.String Recht_Name_105_OffeneAuftraege {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1486918), resourceCulture);
            }
        }
        
        public static System.String Recht_Name_106_NichtbezahlteAuftraege {
            [global::System.Runtime.CompilerServices.MethodImpl(   global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1486982), resourceCulture);
            }
        }
        
        public static System.String Recht_Name_107_BestellungenvongesperrtenKunden {
            [global::System.Runtime.CompilerServices.MethodImpl(   global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1487060), resourceCulture);
            }
        }
        
        public static System.String Recht_Name_108_OffeneExpressAuftraege {
            [global::System.Runtime.CompilerServices.MethodImpl(   global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1487156), resourceCulture);
            }
        }
        
        public static System.String Recht_Name_109_AuftraegeohneVersandart {
            [global::System.Runtime.CompilerServices.MethodImpl(   global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1487234), resourceCulture);
            }
        }
        
        public static System.String Recht_Name_11_Artikelausbuchen {
            [global::System.Runtime.CompilerServices.MethodImpl(   global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1487314), resourceCulture);
            }
        }
        
        public static System.String Recht_Name_110_NichtlieferbareAuftraege {
            [global::System.Runtime.CompilerServices.MethodImpl(   global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1487378), resourceCulture);
            }
        }
        
        public static System.String Recht_Name_111_Abonnements {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1487460), resourceCulture);
            }
        }
        
        public static System.String Recht_Name_112_BestellungenproOnlineshop {
            [global::System.Runtime.CompilerServices.MethodImpl(   global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1487516), resourceCulture);
            }
        }
        
        public static System.String Recht_Name_113_PaketeproMitarbeiter {
            [global::System.Runtime.CompilerServices.MethodImpl(   global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1487600), resourceCulture);
            }
        }
        
        public static System.String Recht_Name_114_TopPacker {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
               return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1487674), resourceCulture);
            }
        }
        
        public static System.String Recht_Name_115_PaketeproMitarbeiterBalkendiagramm {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1487726), resourceCulture);
            }
        }
        
        public static System.String Recht_Name_116_DashboardauchCYLATROPacktischundELNENIX {
            [global::System.Runtime.CompilerServices.MethodImpl(   global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1487828), resourceCulture);
            }
        }
        
        public static System.String Recht_Name_117_Allgemein {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1487930), resourceCulture);
            }
        }
        
        public static System.String Recht_Name_118_Lager {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1487982), resourceCulture);
            }
        }
        
        public static System.String Recht_Name_119_Beschaffung {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1488026), resourceCulture);
            }
        }
        
        public static System.String Recht_Name_12_Boxenfuellen {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1488082), resourceCulture);
            }
        }
        
        public static System.String Recht_Name_120_Statistik {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1488138), resourceCulture);
            }
        }
        
        public static System.String Recht_Name_121_Verkauf {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1488190), resourceCulture);
            }
        }
        
        public static System.String Recht_Name_123_Lagerwert {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1488238), resourceCulture);
            }
        }
        
        public static System.String Recht_Name_124_LoginmitallenFirmen {
            [global::System.Runtime.CompilerServices.MethodImpl(   global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1488290), resourceCulture);
            }
        }
        
        public static System.String Recht_Name_125_AuftraegemitAuftragsfarben {
            [global::System.Runtime.CompilerServices.MethodImpl(   global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1488362), resourceCulture);
            }
        }
        
        public static System.String Recht_Name_126_TeillieferbareAuftraege {
            [global::System.Runtime.CompilerServices.MethodImpl(   global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1488448), resourceCulture);
            }
        }
        
        public static System.String Recht_Name_127_ueberbuchungenerlauben {
            [global::System.Runtime.CompilerServices.MethodImpl(   global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1488528), resourceCulture);
            }
        }
        
        public static System.String Recht_Name_128_QuadeDor {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1488606), resourceCulture);
            }
        }
        
        public static System.String Recht_Name_129_Artikel {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1488654), resourceCulture);
            }
        }
        
        public static System.String Recht_Name_13_Boxenuebersicht {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1488702), resourceCulture);
            }
        }
        
        public static System.String Recht_Name_130_Artikeldetails {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1488764), resourceCulture);
            }
        }
        
        public static System.String Recht_Name_131_KategorieWarengruppe {
            [global::System.Runtime.CompilerServices.MethodImpl(   global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1488826), resourceCulture);
            }
        }
        
        public static System.String Recht_Name_132_Stammdaten {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1488900), resourceCulture);
            }
        }
        
        public static System.String Recht_Name_133_Verkaufspreise {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1488954), resourceCulture);
            }
        }
        
        public static System.String Recht_Name_134_Lageroptionen {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1489016), resourceCulture);
            }
        }
        
        public static System.String Recht_Name_135_Onlineshops {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1489076), resourceCulture);
            }
        }
        
        public static System.String Recht_Name_136_EigeneFelder {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1489132), resourceCulture);
            }
        }
    }
}
