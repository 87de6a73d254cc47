namespace melveFen.Forms.Einstellungen.GlobaleTexte.Resources
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class GlobaleTextBausteineResources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal GlobaleTextBausteineResources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("melveFen.Forms.Einstellungen.GlobaleTexte.Resources.GlobaleTextBau" +
                            "steineResources", typeof(GlobaleTextBausteineResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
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

        internal static string BackgroundProcessQueueControl_InitializeLocalizations_Abbrechen
        {
            get
            {
                return ResourceManager.GetString("BackgroundProcessQueueControl_InitializeLocalizations_Abbrechen", resourceCulture);
            }
        }

        internal static string BackgroundProcessQueueControl_InitializeLocalizations_Bezeichnung
        {
            get
            {
                return ResourceManager.GetString("BackgroundProcessQueueControl_InitializeLocalizations_Bezeichnung", resourceCulture);
            }
        }

        internal static string BackgroundProcessQueueControl_InitializeLocalizations_Erzeugt
        {
            get
            {
                return ResourceManager.GetString("BackgroundProcessQueueControl_InitializeLocalizations_Erzeugt", resourceCulture);
            }
        }

        internal static string BackgroundProcessQueueControl_InitializeLocalizations_Fehler_anzeigen
        {
            get
            {
                return ResourceManager.GetString("BackgroundProcessQueueControl_InitializeLocalizations_Fehler_anzeigen", resourceCulture);
            }
        }

        internal static string BackgroundProcessQueueControl_InitializeLocalizations_http___wiki_cylatro_software_de_
        {
            get
            {
                return ResourceManager.GetString("BackgroundProcessQueueControl_InitializeLocalizations_http___wiki_cylatro_software_de_" +
                        "", resourceCulture);
            }
        }

        internal static string BackgroundProcessQueueControl_InitializeLocalizations_Status
        {
            get
            {
                return ResourceManager.GetString("BackgroundProcessQueueControl_InitializeLocalizations_Status", resourceCulture);
            }
        }

        internal static string BackgroundProcessQueueControl_InitializeLocalizations_StatusCode
        {
            get
            {
                return ResourceManager.GetString("BackgroundProcessQueueControl_InitializeLocalizations_StatusCode", resourceCulture);
            }
        }

        internal static string BackgroundQueueForm_InitializeLocalizations_Dokumentation
        {
            get
            {
                return ResourceManager.GetString("BackgroundQueueForm_InitializeLocalizations_Dokumentation", resourceCulture);
            }
        }

        internal static string BackgroundQueueForm_InitializeLocalizations_Hier_können_Sie_die_Hintergrundprozesse_für_Ausgabe__E_Mails_und_Workflows_prüfen_und_sich_Fehler_anzeigen_lassen_
        {
            get
            {
                return ResourceManager.GetString("BackgroundQueueForm_InitializeLocalizations_Hier_können_Sie_die_Hintergrundprozess" +
                        "e_für_Ausgabe__E_Mails_und_Workflows_prüfen_und_sich_Fehler_anzeigen_lassen_", resourceCulture);
            }
        }

        internal static string BackgroundQueueForm_InitializeLocalizations_Hintergrundprozesse_prüfen
        {
            get
            {
                return ResourceManager.GetString("BackgroundQueueForm_InitializeLocalizations_Hintergrundprozesse_prüfen", resourceCulture);
            }
        }

        internal static string BackgroundQueueForm_InitializeLocalizations_http___cylatro_url_de_8zud2
        {
            get
            {
                return ResourceManager.GetString("BackgroundQueueForm_InitializeLocalizations_http___cylatro_url_de_8zud2", resourceCulture);
            }
        }

        internal static string BackgroundQueueForm_InitializeLocalizations_OK
        {
            get
            {
                return ResourceManager.GetString("BackgroundQueueForm_InitializeLocalizations_OK", resourceCulture);
            }
        }

        internal static string GlobaleTexteBrowserView_DeleteSelectedItem_Das_Löschen_der_aktuellen_Gruppe_führt_dazu__dass_alle_enthaltenen_Felder_gelöscht_werden__Möchten_Sie_wirklich_fortfahren_
        {
            get
            {
                return ResourceManager.GetString("GlobaleTexteBrowserView_DeleteSelectedItem_Das_Löschen_der_aktuellen_Gruppe_führt" +
                        "_dazu__dass_alle_enthaltenen_Felder_gelöscht_werden__Möchten_Sie_wirklich_fortf" +
                        "ahren_", resourceCulture);
            }
        }

        internal static string GlobaleTexteBrowserView_InitializeLocalizations_Gruppe_anlegen
        {
            get
            {
                return ResourceManager.GetString("GlobaleTexteBrowserView_InitializeLocalizations_Gruppe_anlegen", resourceCulture);
            }
        }

        internal static string GlobaleTexteBrowserView_InitializeLocalizations_Gruppe_bearbeiten
        {
            get
            {
                return ResourceManager.GetString("GlobaleTexteBrowserView_InitializeLocalizations_Gruppe_bearbeiten", resourceCulture);
            }
        }

        internal static string GlobaleTexteBrowserView_InitializeLocalizations_Inhalt_anlegen
        {
            get
            {
                return ResourceManager.GetString("GlobaleTexteBrowserView_InitializeLocalizations_Inhalt_anlegen", resourceCulture);
            }
        }

        internal static string GlobaleTexteBrowserView_InitializeLocalizations_Löschen
        {
            get
            {
                return ResourceManager.GetString("GlobaleTexteBrowserView_InitializeLocalizations_Löschen", resourceCulture);
            }
        }

        internal static string GlobaleTexteBrowserView_TreeViewBinderOnEndEdit_Eine_Gruppe_mit_diesem_Namen_existiert_bereits_
        {
            get
            {
                return ResourceManager.GetString("GlobaleTexteBrowserView_TreeViewBinderOnEndEdit_Eine_Gruppe_mit_diesem_Namen_exist" +
                        "iert_bereits_", resourceCulture);
            }
        }

        internal static string GlobaleTexteEditorView_InitializeLocalizations_Allgemeine_Informationen
        {
            get
            {
                return ResourceManager.GetString("GlobaleTexteEditorView_InitializeLocalizations_Allgemeine_Informationen", resourceCulture);
            }
        }

        internal static string GlobaleTexteEditorView_InitializeLocalizations_Beschreibung
        {
            get
            {
                return ResourceManager.GetString("GlobaleTexteEditorView_InitializeLocalizations_Beschreibung", resourceCulture);
            }
        }

        internal static string GlobaleTexteEditorView_InitializeLocalizations_Sprache_
        {
            get
            {
                return ResourceManager.GetString("GlobaleTexteEditorView_InitializeLocalizations_Sprache_", resourceCulture);
            }
        }

        internal static string GlobaleTexteEditorView_InitializeLocalizations_Wert
        {
            get
            {
                return ResourceManager.GetString("GlobaleTexteEditorView_InitializeLocalizations_Wert", resourceCulture);
            }
        }

        internal static string GlobaleTexteVerwaltungView_FooterCancelButtonClicked_Sämtliche_nicht_gespeicherten_Änderungen_gehen_beim_Schließen_verloren__Sind_Sie_sicher__dass_Sie_die_Maske_schließen_wollen_
        {
            get
            {
                return ResourceManager.GetString("GlobaleTexteVerwaltungView_FooterCancelButtonClicked_Sämtliche_nicht_gespeicherten" +
                        "_Änderungen_gehen_beim_Schließen_verloren__Sind_Sie_sicher__dass_Sie_die_Maske_" +
                        "schließen_wollen_", resourceCulture);
            }
        }

        internal static string GlobaleTexteVerwaltungView_InitializeLocalizations_Abbrechen
        {
            get
            {
                return ResourceManager.GetString("GlobaleTexteVerwaltungView_InitializeLocalizations_Abbrechen", resourceCulture);
            }
        }

        internal static string GlobaleTexteVerwaltungView_InitializeLocalizations_Dokumentation
        {
            get
            {
                return ResourceManager.GetString("GlobaleTexteVerwaltungView_InitializeLocalizations_Dokumentation", resourceCulture);
            }
        }

        internal static string GlobaleTexteVerwaltungView_InitializeLocalizations_Globale_Textbausteine
        {
            get
            {
                return ResourceManager.GetString("GlobaleTexteVerwaltungView_InitializeLocalizations_Globale_Textbausteine", resourceCulture);
            }
        }

        internal static string GlobaleTexteVerwaltungView_InitializeLocalizations_Hier_finden_Sie_vordefinierte_Textbausteine_und_können_selbst_Textbausteine_für_die_unterschiedlichsten_Bereiche_anlegen_
        {
            get
            {
                return ResourceManager.GetString("GlobaleTexteVerwaltungView_InitializeLocalizations_Hier_finden_Sie_vordefinierte_Te" +
                        "xtbausteine_und_können_selbst_Textbausteine_für_die_unterschiedlichsten_Bereiche" +
                        "_anlegen_", resourceCulture);
            }
        }

        internal static string GlobaleTexteVerwaltungView_InitializeLocalizations_http___cylatro_url_de_q62cz
        {
            get
            {
                return ResourceManager.GetString("GlobaleTexteVerwaltungView_InitializeLocalizations_http___cylatro_url_de_q62cz", resourceCulture);
            }
        }

        internal static string GlobaleTexteVerwaltungView_InitializeLocalizations_Speichern
        {
            get
            {
                return ResourceManager.GetString("GlobaleTexteVerwaltungView_InitializeLocalizations_Speichern", resourceCulture);
            }
        }

        internal static string GlobaleTexteVerwaltungView_SaveChanges_Globale_Texte_sind_inkonsistent
        {
            get
            {
                return ResourceManager.GetString("GlobaleTexteVerwaltungView_SaveChanges_Globale_Texte_sind_inkonsistent", resourceCulture);
            }
        }

        internal static string GlobaleTexteVerwaltungView_SaveChanges_Leere_Gruppen_werden_nicht_gespeichert_sondern_werden_verworfen__Möchten_Sie_fortfahren_
        {
            get
            {
                return ResourceManager.GetString("GlobaleTexteVerwaltungView_SaveChanges_Leere_Gruppen_werden_nicht_gespeichert_sonde" +
                        "rn_werden_verworfen__Möchten_Sie_fortfahren_", resourceCulture);
            }
        }
    }
}
