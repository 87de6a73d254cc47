namespace melveFen.WPF.Login.Resources {
    using System;
    using System.Globalization;
    
    
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die ResX-Datei und führen dann ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class LoginResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal LoginResources() {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("melveFen.WPF.Login.Resources.LoginResources", typeof(LoginResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Überschreibt die CurrentUICulture-Eigenschaft des aktuellen Threads für alle
        ///   Ressourcenzuordnungen, die diese stark typisierte Ressourcenklasse verwenden.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Daten werden geladen, bitte warten sie ähnelt.
        /// </summary>
        public static string BusyIndicatingContentControl_BusyIndicatingText {
            get {
                return ResourceManager.GetString("BusyIndicatingContentControl_BusyIndicatingText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die die Datenbankwartung öffnet ähnelt.
        /// </summary>
        public static string Button_DBTool_ToolTip_Content {
            get {
                return ResourceManager.GetString("Button_DBTool_ToolTip_Content", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anmelden ähnelt.
        /// </summary>
        public static string Button_Login_Content {
            get {
                return ResourceManager.GetString("Button_Login_Content", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Möchten Sie die CYLATRO-Wawi wirklich beenden? ähnelt.
        /// </summary>
        public static string Button_Logout_MessageBox_MöchtenBeenden {
            get {
                return ResourceManager.GetString("Button_Logout_MessageBox_MöchtenBeenden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wird die CYLATRO-Wawi wirklich beendet? ähnelt.
        /// </summary>
        public static string Button_Logout_MessageBox_WirklichBeenden {
            get {
                return ResourceManager.GetString("Button_Logout_MessageBox_WirklichBeenden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beendet die CYLATRO-Wawi ähnelt.
        /// </summary>
        public static string Button_Logout_Tooltip_BeendetWawi {
            get {
                return ResourceManager.GetString("Button_Logout_Tooltip_BeendetWawi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es wurden noch Artikel in falschen Kategorien positioniert! Diese wurden automatisch anhand der Standardkategorie verschoben. ähnelt.
        /// </summary>
        public static string FalschKategorisierteArtikelVerschoben_MessageBox {
            get {
                return ResourceManager.GetString("FalschKategorisierteArtikelVerschoben_MessageBox", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Achtung! Die Feststelltaste ist aktiviert. ähnelt.
        /// </summary>
        public static string Label_Error_CapslockWarning_FeststelltasteIstAktiv {
            get {
                return ResourceManager.GetString("Label_Error_CapslockWarning_FeststelltasteIstAktiv", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beim letzten Update ist ein Fehler aufgetreten. Bitte spielen Sie das aktuelle Backup wieder ein und wiederholen Sie das Update. ähnelt.
        /// </summary>
        public static string Label_Error_ErrorDuringUpdateMessage_FehlerVorherigesBackupEinspielen {
            get {
                return ResourceManager.GetString("Label_Error_ErrorDuringUpdateMessage_FehlerVorherigesBackupEinspielen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nachdem Sie das Backup eingespielt haben, melden Sie sich bitte erneut an, um das Update durchzuführen. ähnelt.
        /// </summary>
        public static string Label_Error_HasPreviousUpdateFailed_NachBackupErneutEinloggen {
            get {
                return ResourceManager.GetString("Label_Error_HasPreviousUpdateFailed_NachBackupErneutEinloggen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das letzte Update konnte nicht installiert werden. Bitte spielen Sie das Backup erneut ein und versuchen Sie es nocheinmal. ähnelt.
        /// </summary>
        public static string Label_Error_HasPreviousUpdateFailed_UpdateFehlgeschlagen {
            get {
                return ResourceManager.GetString("Label_Error_HasPreviousUpdateFailed_UpdateFehlgeschlagen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Datenbank wird nicht mehr unterstützt. Bitte erstellen Sie von ihrer eazyBusiness ein Backup. Stellen Sie dieses Backup wieder her, so dass die CYLATRO-Wawi auf die bestehende Datenbank migriert werden kann (z.B. Backup auf der eazyBusiness 2.90p einspielen). Starten Sie anschließend die CYLATRO-Wawi erneut, um die Datenbank zu Aktualisieren. ähnelt.
        /// </summary>
        public static string Label_Error_IsCurrentDatabaseMinimumReleaseVersion_DatenbankZuAlt {
            get {
                return ResourceManager.GetString("Label_Error_IsCurrentDatabaseMinimumReleaseVersion_DatenbankZuAlt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die x ähnelt.
        /// </summary>
        public static string Label_Error_IsCurrentDatabaseMinimumReleaseVersion_ErrorHelpUrl {
            get {
                return ResourceManager.GetString("Label_Error_IsCurrentDatabaseMinimumReleaseVersion_ErrorHelpUrl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es ist ein Servicepack für Ihren SQL-Server verfügbar. Bitte führen Sie vor der Ausführung des eazyBusiness 3-Wide MFP Updates eine Aktualisierung Ihres SQL-Servers durch. ähnelt.
        /// </summary>
        public static string Label_Error_IsCurrentSqlServerSupported_SqlServerHinweiseServicePackVerfügbar {
            get {
                return ResourceManager.GetString("Label_Error_IsCurrentSqlServerSupported_SqlServerHinweiseServicePackVerfügbar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ihr SQL-Server wird nicht mehr von der CYLATRO-Wawi unterstützt. Die CYLATRO-Wawi wird zukünftig nur von SQL-Server 2008 R2, aufwärts, unterstützt. Bitte aktualisieren Sie Ihren SQL-Server. ähnelt.
        /// </summary>
        public static string Label_Error_IsCurrentSqlServerSupported_SqlServerWirdNichtUnterstützt {
            get {
                return ResourceManager.GetString("Label_Error_IsCurrentSqlServerSupported_SqlServerWirdNichtUnterstützt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ein Update läuft an anderen Arbeitsplätzen. Ihre Datenbank kann zur Zeit nicht geöffnet werden. Bitte beenden Sie zuerst das Update an den anderen Arbeitsplätzen. ähnelt.
        /// </summary>
        public static string Label_Error_IsUpdateRunningOnOtherMachines_UpdateWirdDurchgeführt {
            get {
                return ResourceManager.GetString("Label_Error_IsUpdateRunningOnOtherMachines_UpdateWirdDurchgeführt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte geben Sie Ihr Passwort ein. ähnelt.
        /// </summary>
        public static string Label_Error_PasswordMissingMessage_PasswortErforderlich {
            get {
                return ResourceManager.GetString("Label_Error_PasswordMissingMessage_PasswortErforderlich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte geben Sie ein Passwort mit maximal 15 Zeichen ein. ähnelt.
        /// </summary>
        public static string Label_Error_PasswordTooLongMessage_PasswortMaximal15Zeichen {
            get {
                return ResourceManager.GetString("Label_Error_PasswordTooLongMessage_PasswortMaximal15Zeichen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte wählen Sie einen Torsatorn. ähnelt.
        /// </summary>
        public static string Label_Error_SelectMandantMessage_MandantWählen {
            get {
                return ResourceManager.GetString("Label_Error_SelectMandantMessage_MandantWählen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte wählen Sie ein Profil aus bzw. erstellen ein neues Profil. ähnelt.
        /// </summary>
        public static string Label_Error_SelectProfileMessage_ProfilWählenErstellen {
            get {
                return ResourceManager.GetString("Label_Error_SelectProfileMessage_ProfilWählenErstellen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der angegebene Server konnte nicht erreicht werden. ähnelt.
        /// </summary>
        public static string Label_Error_ServerNotReachableMessage_DerAngegebeneServerNichtErreichbar {
            get {
                return ResourceManager.GetString("Label_Error_ServerNotReachableMessage_DerAngegebeneServerNichtErreichbar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das Update musste mit Fehlern abgebrochen werden! Bitte spielen Sie das aktuelle Backup wieder ein und führen Sie das Update erneut durch. ähnelt.
        /// </summary>
        public static string Label_Error_UpdateErrorMessage_UpdateMitFehlernAbgebrochen {
            get {
                return ResourceManager.GetString("Label_Error_UpdateErrorMessage_UpdateMitFehlernAbgebrochen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ein CYLATRO-Wawi Update wurde bereits gestartet, versuchen Sie es in 1-2 Minuten erneut. ähnelt.
        /// </summary>
        public static string Label_Error_UpdatePendingMessage_QuadeDorUpdateBereitsGestartet {
            get {
                return ResourceManager.GetString("Label_Error_UpdatePendingMessage_QuadeDorUpdateBereitsGestartet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte geben Sie Ihren Benutzernamen ein. ähnelt.
        /// </summary>
        public static string Label_Error_UsernameMissingMessage_BenutzernameErforderlich {
            get {
                return ResourceManager.GetString("Label_Error_UsernameMissingMessage_BenutzernameErforderlich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Datenbank wird nicht mehr unterstützt. Die eazyBusiness ist zu alt. Bitte erstellen Sie von ihrer eazyBusiness ein Backup. Stellen Sie dieses Backup wieder her, so dass die CYLATRO-Wawi auf die bestehende Datenbank migriert werden kann (z.B. Backup auf der eazyBusiness 2.90p einspielen). Starten Sie anschließend die CYLATRO-Wawi erneut, um die Datenbank zu Aktualisieren. Hinweise zu den unterstüzten eazyBusiness Versionen finden Sie unter {Label_Error_ValidateEazyBusinessVersion_ErrorHelpUrl}. ähnelt.
        /// </summary>
        public static string Label_Error_ValidateEazyBusinessVersion_DatenbankZuAlt {
            get {
                return ResourceManager.GetString("Label_Error_ValidateEazyBusinessVersion_DatenbankZuAlt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die x ähnelt.
        /// </summary>
        public static string Label_Error_ValidateEazyBusinessVersion_ErrorHelpUrl {
            get {
                return ResourceManager.GetString("Label_Error_ValidateEazyBusinessVersion_ErrorHelpUrl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die CYLATRO-Wawi muss aktualisiert werden, bevor der Mandant bearbeitet werden kann. ähnelt.
        /// </summary>
        public static string Label_Error_ValidateMandantVersion_WawiZuAlt {
            get {
                return ResourceManager.GetString("Label_Error_ValidateMandantVersion_WawiZuAlt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine Verbindung zur Datenbank möglich. Bitte überprüfen Sie die Profileinstellungen. ähnelt.
        /// </summary>
        public static string Label_Error_ValidateSqlConnectivity_KeineVerbindungZurDatenbank {
            get {
                return ResourceManager.GetString("Label_Error_ValidateSqlConnectivity_KeineVerbindungZurDatenbank", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Benutzerdaten konnten nicht überprüft werden. Bitte überprüfen Sie die Profileinstellungen. ähnelt.
        /// </summary>
        public static string Label_Error_ValidateUserCredentials_BenutzerdatenKonnteNichtGeprüftWerden {
            get {
                return ResourceManager.GetString("Label_Error_ValidateUserCredentials_BenutzerdatenKonnteNichtGeprüftWerden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Benutzername und/oder Kennwort falsch ähnelt.
        /// </summary>
        public static string Label_Error_ValidateUserCredentials_BenutzernameKennwortFalsch {
            get {
                return ResourceManager.GetString("Label_Error_ValidateUserCredentials_BenutzernameKennwortFalsch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Benutzer ist keinem Torsatorn zugeordnet! Zugriff nicht möglich. ähnelt.
        /// </summary>
        public static string Label_Error_ValidateUserRechte_KeineZugriffsrechteAufTorsatorn {
            get {
                return ResourceManager.GetString("Label_Error_ValidateUserRechte_KeineZugriffsrechteAufTorsatorn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Version ähnelt.
        /// </summary>
        public static string Label_Version {
            get {
                return ResourceManager.GetString("Label_Version", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anmeldung ähnelt.
        /// </summary>
        public static string Login_MessageBox_Title {
            get {
                return ResourceManager.GetString("Login_MessageBox_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Übersetzung in Arbeit! ähnelt.
        /// </summary>
        public static string Login_Warning_TranslationInBeta {
            get {
                return ResourceManager.GetString("Login_Warning_TranslationInBeta", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Benutzername ähnelt.
        /// </summary>
        public static string Watermark_Benutzername {
            get {
                return ResourceManager.GetString("Watermark_Benutzername", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mandant ähnelt.
        /// </summary>
        public static string Watermark_Mandant {
            get {
                return ResourceManager.GetString("Watermark_Mandant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Passwort ähnelt.
        /// </summary>
        public static string Watermark_Passwort {
            get {
                return ResourceManager.GetString("Watermark_Passwort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Profil ähnelt.
        /// </summary>
        public static string Watermark_Profil {
            get {
                return ResourceManager.GetString("Watermark_Profil", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sprache ähnelt.
        /// </summary>
        public static string Watermark_Sprache {
            get {
                return ResourceManager.GetString("Watermark_Sprache", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Warenlager ähnelt.
        /// </summary>
        public static string Watermark_Warenlager {
            get {
                return ResourceManager.GetString("Watermark_Warenlager", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Login ähnelt.
        /// </summary>
        public static string Window_Title {
            get {
                return ResourceManager.GetString("Window_Title", resourceCulture);
            }
        }
    }
}
