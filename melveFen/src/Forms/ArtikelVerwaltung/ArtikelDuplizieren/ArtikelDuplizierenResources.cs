namespace melveFen.Forms.ArtikelVerwaltung.ArtikelDuplizieren
{
    using System.Diagnostics;
    using System.Resources;

    [DebuggerNonUserCode()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    public class ArtikelDuplizierenResources
    {
        private static ResourceManager resourceMan;

        private static System.Globalization.CultureInfo resourceCulture;

        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ArtikelDuplizierenResources()
        {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public static ResourceManager ResourceManager
        {
            get
            {
                if ((resourceMan == null))
                {
                    ResourceManager temp = new ResourceManager("melveFen.Forms.ArtikelVerwaltung.ArtikelDuplizieren.ArtikelDuplizierenRes" +
                                "ources", typeof(ArtikelDuplizierenResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public static System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }
        public static string ButtonAbbrechen_Text
        {
            get
            {
                return ResourceManager.GetString("ButtonAbbrechen.Text", resourceCulture);
            }
        }

        public static string ButtonDuplizieren_Text
        {
            get
            {
                return ResourceManager.GetString("ButtonDuplizieren.Text", resourceCulture);
            }
        }

        public static string CheckBoxNachErstellenOeffnen_InitializeLocalizations_Text
        {
            get
            {
                return ResourceManager.GetString("CheckBoxNachErstellenOeffnen.InitializeLocalizations.Text", resourceCulture);
            }
        }

        public static string CheckBoxNameUebernehmen_InitializeLocalizations_Text
        {
            get
            {
                return ResourceManager.GetString("CheckBoxNameUebernehmen.InitializeLocalizations.Text", resourceCulture);
            }
        }

        public static string Dialog_InitializeLocalizations_Ueberschrift
        {
            get
            {
                return ResourceManager.GetString("Dialog.InitializeLocalizations.Ueberschrift", resourceCulture);
            }
        }

        public static string Eigenschaftenliste_InitializeLocalizations_Leer
        {
            get
            {
                return ResourceManager.GetString("Eigenschaftenliste.InitializeLocalizations.Leer", resourceCulture);
            }
        }

        public static string Fehlermeldung_ArtikelnummerBereitsVorhanden_MitArtikelnummer_Text
        {
            get
            {
                return ResourceManager.GetString("Fehlermeldung_ArtikelnummerBereitsVorhanden_MitArtikelnummer_Text", resourceCulture);
            }
        }

        public static string Fehlermeldung_ArtikelnummerBereitsVorhanden_MitArtikelnummer_Ueberschrift
        {
            get
            {
                return ResourceManager.GetString("Fehlermeldung_ArtikelnummerBereitsVorhanden_MitArtikelnummer_Ueberschrift", resourceCulture);
            }
        }

        public static string Fehlermeldung_ArtikelnummerBereitsVorhanden_OhneArtikelnummer_Text
        {
            get
            {
                return ResourceManager.GetString("Fehlermeldung_ArtikelnummerBereitsVorhanden_OhneArtikelnummer_Text", resourceCulture);
            }
        }

        public static string Fehlermeldung_ArtikelnummerBereitsVorhanden_OhneArtikelnummer_Ueberschrift
        {
            get
            {
                return ResourceManager.GetString("Fehlermeldung_ArtikelnummerBereitsVorhanden_OhneArtikelnummer_Ueberschrift", resourceCulture);
            }
        }

        public static string Fehlermeldung_KeineArtikelnummerEingegeben_Text
        {
            get
            {
                return ResourceManager.GetString("Fehlermeldung_KeineArtikelnummerEingegeben_Text", resourceCulture);
            }
        }

        public static string Fehlermeldung_KeineArtikelnummerEingegeben_Ueberschrift
        {
            get
            {
                return ResourceManager.GetString("Fehlermeldung_KeineArtikelnummerEingegeben_Ueberschrift", resourceCulture);
            }
        }

        public static string Header_InitializeLocalizations_Description
        {
            get
            {
                return ResourceManager.GetString("Header.InitializeLocalizations.Description", resourceCulture);
            }
        }

        public static string Header_InitializeLocalizations_HotlinkTitle
        {
            get
            {
                return ResourceManager.GetString("Header.InitializeLocalizations.HotlinkTitle", resourceCulture);
            }
        }

        public static string Header_InitializeLocalizations_Title
        {
            get
            {
                return ResourceManager.GetString("Header.InitializeLocalizations.Title", resourceCulture);
            }
        }

        public static string Header_MitArtikelName_Text
        {
            get
            {
                return ResourceManager.GetString("Header.MitArtikelName.Text", resourceCulture);
            }
        }

        public static string LabelArtikelname_InitializeLocalizations_Text
        {
            get
            {
                return ResourceManager.GetString("LabelArtikelname.InitializeLocalizations.Text", resourceCulture);
            }
        }

        public static string LabelArtikelnummer_InitializeLocalizations_Text
        {
            get
            {
                return ResourceManager.GetString("LabelArtikelnummer.InitializeLocalizations.Text", resourceCulture);
            }
        }

        public static string Neuer_Artikelname
        {
            get
            {
                return ResourceManager.GetString("Neuer_Artikelname", resourceCulture);
            }
        }
    }
}
