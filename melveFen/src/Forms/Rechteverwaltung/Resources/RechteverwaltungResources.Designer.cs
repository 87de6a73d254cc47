namespace melveFen.Forms.Rechteverwaltung.Resources {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen Sie dann ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class RechteverwaltungResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal RechteverwaltungResources() {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("melveFen.Forms.Rechteverwaltung.Resources.RechteverwaltungResources", typeof(RechteverwaltungResources).Assembly);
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
        
        public static string Benutzer_Button_Anlegen {
            get {
                return ResourceManager.GetString("Benutzer_Button_Anlegen", resourceCulture);
            }
        }
        
        public static string Benutzer_Button_Bearbeiten {
            get {
                return ResourceManager.GetString("Benutzer_Button_Bearbeiten", resourceCulture);
            }
        }
        
        public static string Benutzer_Button_Einstellungen_Ubernehmen {
            get {
                return ResourceManager.GetString("Benutzer_Button_Einstellungen_Ubernehmen", resourceCulture);
            }
        }
        
        public static string Benutzer_Button_Loeschen {
            get {
                return ResourceManager.GetString("Benutzer_Button_Loeschen", resourceCulture);
            }
        }
        
        public static string Benutzer_Button_Passwort_Erzeugen {
            get {
                return ResourceManager.GetString("Benutzer_Button_Passwort_Erzeugen", resourceCulture);
            }
        }
        
        public static string Benutzer_ListView_Benutzer_Help_Link {
            get {
                return ResourceManager.GetString("Benutzer_ListView_Benutzer_Help_Link", resourceCulture);
            }
        }
        
        public static string Benutzer_Message_Benutzer_Auswaehlen {
            get {
                return ResourceManager.GetString("Benutzer_Message_Benutzer_Auswaehlen", resourceCulture);
            }
        }
        
        public static string Benutzer_Message_Benutzer_Nur_Eazybusiness {
            get {
                return ResourceManager.GetString("Benutzer_Message_Benutzer_Nur_Eazybusiness", resourceCulture);
            }
        }
        
        public static string Benutzer_Message_Kein_Benutzer {
            get {
                return ResourceManager.GetString("Benutzer_Message_Kein_Benutzer", resourceCulture);
            }
        }
        
        public static string Benutzer_Message_Kein_Benutzer_Fuer_Quelle {
            get {
                return ResourceManager.GetString("Benutzer_Message_Kein_Benutzer_Fuer_Quelle", resourceCulture);
            }
        }
        
        public static string Benutzer_Question_Benutzer_Loeschen {
            get {
                return ResourceManager.GetString("Benutzer_Question_Benutzer_Loeschen", resourceCulture);
            }
        }
        
        public static string Benutzergruppen_Button_Anlegen {
            get {
                return ResourceManager.GetString("Benutzergruppen_Button_Anlegen", resourceCulture);
            }
        }
        
        public static string Benutzergruppen_Button_Bearbeiten {
            get {
                return ResourceManager.GetString("Benutzergruppen_Button_Bearbeiten", resourceCulture);
            }
        }
        
        public static string Benutzergruppen_Button_Loeschen {
            get {
                return ResourceManager.GetString("Benutzergruppen_Button_Loeschen", resourceCulture);
            }
        }
        
        public static string Benutzergruppen_ListView_Benutzergruppen_Help_Link {
            get {
                return ResourceManager.GetString("Benutzergruppen_ListView_Benutzergruppen_Help_Link", resourceCulture);
            }
        }
        
        public static string Benutzergruppen_Message_Anlegen_Eazybuisness {
            get {
                return ResourceManager.GetString("Benutzergruppen_Message_Anlegen_Eazybuisness", resourceCulture);
            }
        }
        
        public static string Benutzergruppen_Message_Benutzergruppe_Administratoren_Loeschen {
            get {
                return ResourceManager.GetString("Benutzergruppen_Message_Benutzergruppe_Administratoren_Loeschen", resourceCulture);
            }
        }
        
        public static string Benutzergruppen_Question_Benutzergrupper_Loeschen {
            get {
                return ResourceManager.GetString("Benutzergruppen_Question_Benutzergrupper_Loeschen", resourceCulture);
            }
        }
        
        public static string CreateEncryptedPassword_Button_Passwort_Generieren {
            get {
                return ResourceManager.GetString("CreateEncryptedPassword_Button_Passwort_Generieren", resourceCulture);
            }
        }
        
        public static string CreateEncryptedPassword_Footer_Button_Schließen {
            get {
                return ResourceManager.GetString("CreateEncryptedPassword_Footer_Button_Schließen", resourceCulture);
            }
        }
        
        public static string CreateEncryptedPassword_Form_Title {
            get {
                return ResourceManager.GetString("CreateEncryptedPassword_Form_Title", resourceCulture);
            }
        }
        
        public static string CreateEncryptedPassword_Header_Description {
            get {
                return ResourceManager.GetString("CreateEncryptedPassword_Header_Description", resourceCulture);
            }
        }
        
        public static string CreateEncryptedPassword_Header_Dokumentation {
            get {
                return ResourceManager.GetString("CreateEncryptedPassword_Header_Dokumentation", resourceCulture);
            }
        }
        
        public static string CreateEncryptedPassword_Header_Title {
            get {
                return ResourceManager.GetString("CreateEncryptedPassword_Header_Title", resourceCulture);
            }
        }
        
        public static string CreateEncryptedPassword_Label_CurrentUser {
            get {
                return ResourceManager.GetString("CreateEncryptedPassword_Label_CurrentUser", resourceCulture);
            }
        }
        
        public static string CreateEncryptedPassword_Label_CurrentUser_Admin {
            get {
                return ResourceManager.GetString("CreateEncryptedPassword_Label_CurrentUser_Admin", resourceCulture);
            }
        }
        
        public static string CreateEncryptedPassword_Label_Error {
            get {
                return ResourceManager.GetString("CreateEncryptedPassword_Label_Error", resourceCulture);
            }
        }
        
        public static string CreateEncryptedPassword_Label_Passwort {
            get {
                return ResourceManager.GetString("CreateEncryptedPassword_Label_Passwort", resourceCulture);
            }
        }
        
        public static string Encryption_Button_Berechtigung_Entziehen {
            get {
                return ResourceManager.GetString("Encryption_Button_Berechtigung_Entziehen", resourceCulture);
            }
        }
        
        public static string Encryption_ListView_Benutzer_Column_Benutzer {
            get {
                return ResourceManager.GetString("Encryption_ListView_Benutzer_Column_Benutzer", resourceCulture);
            }
        }
        
        public static string Encryption_ListView_Benutzer_EmptyMessage {
            get {
                return ResourceManager.GetString("Encryption_ListView_Benutzer_EmptyMessage", resourceCulture);
            }
        }
        
        public static string Encryption_ListView_Berechtigungen_Column_Mandant {
            get {
                return ResourceManager.GetString("Encryption_ListView_Berechtigungen_Column_Mandant", resourceCulture);
            }
        }
        
        public static string Encryption_ListView_Berechtigungen_Column_Modul {
            get {
                return ResourceManager.GetString("Encryption_ListView_Berechtigungen_Column_Modul", resourceCulture);
            }
        }
        
        public static string Encryption_ListView_Berechtigungen_Column_ZugewiesenDurch {
            get {
                return ResourceManager.GetString("Encryption_ListView_Berechtigungen_Column_ZugewiesenDurch", resourceCulture);
            }
        }
        
        public static string Encryption_ListView_Berechtigungen_EmptyMessage {
            get {
                return ResourceManager.GetString("Encryption_ListView_Berechtigungen_EmptyMessage", resourceCulture);
            }
        }
        
        public static string NeueBenutzergruppe_Footer_Button_Abbrechen {
            get {
                return ResourceManager.GetString("NeueBenutzergruppe_Footer_Button_Abbrechen", resourceCulture);
            }
        }
        
        public static string NeueBenutzergruppe_Footer_Button_Speichern {
            get {
                return ResourceManager.GetString("NeueBenutzergruppe_Footer_Button_Speichern", resourceCulture);
            }
        }
        
        public static string NeueBenutzergruppe_Form_Title {
            get {
                return ResourceManager.GetString("NeueBenutzergruppe_Form_Title", resourceCulture);
            }
        }
        
        public static string NeueBenutzergruppe_GroupBox_Benutzer_Benutzergruppe {
            get {
                return ResourceManager.GetString("NeueBenutzergruppe_GroupBox_Benutzer_Benutzergruppe", resourceCulture);
            }
        }
        
        public static string NeueBenutzergruppe_GroupBox_Benutzergruppendaten {
            get {
                return ResourceManager.GetString("NeueBenutzergruppe_GroupBox_Benutzergruppendaten", resourceCulture);
            }
        }
        
        public static string NeueBenutzergruppe_Header_Description {
            get {
                return ResourceManager.GetString("NeueBenutzergruppe_Header_Description", resourceCulture);
            }
        }
        
        public static string NeueBenutzergruppe_Header_Dokumentation {
            get {
                return ResourceManager.GetString("NeueBenutzergruppe_Header_Dokumentation", resourceCulture);
            }
        }
        
        public static string NeueBenutzergruppe_Header_Link {
            get {
                return ResourceManager.GetString("NeueBenutzergruppe_Header_Link", resourceCulture);
            }
        }
        
        public static string NeueBenutzergruppe_Header_Tag {
            get {
                return ResourceManager.GetString("NeueBenutzergruppe_Header_Tag", resourceCulture);
            }
        }
        
        public static string NeueBenutzergruppe_Header_Title {
            get {
                return ResourceManager.GetString("NeueBenutzergruppe_Header_Title", resourceCulture);
            }
        }
        
        public static string NeueBenutzergruppe_Label_Beschreibung {
            get {
                return ResourceManager.GetString("NeueBenutzergruppe_Label_Beschreibung", resourceCulture);
            }
        }
        
        public static string NeueBenutzergruppe_Label_Name {
            get {
                return ResourceManager.GetString("NeueBenutzergruppe_Label_Name", resourceCulture);
            }
        }
        
        public static string NeueBenutzergruppe_ListView_Benutzer_Column_Abteilung {
            get {
                return ResourceManager.GetString("NeueBenutzergruppe_ListView_Benutzer_Column_Abteilung", resourceCulture);
            }
        }
        
        public static string NeueBenutzergruppe_ListView_Benutzer_Column_Firma {
            get {
                return ResourceManager.GetString("NeueBenutzergruppe_ListView_Benutzer_Column_Firma", resourceCulture);
            }
        }
        
        public static string NeueBenutzergruppe_ListView_Benutzer_Column_Name {
            get {
                return ResourceManager.GetString("NeueBenutzergruppe_ListView_Benutzer_Column_Name", resourceCulture);
            }
        }
        
        public static string NeueBenutzergruppe_ListView_Benutzer_Help_Link {
            get {
                return ResourceManager.GetString("NeueBenutzergruppe_ListView_Benutzer_Help_Link", resourceCulture);
            }
        }
        
        public static string NeueBenutzergruppe_Message_Kein_Name {
            get {
                return ResourceManager.GetString("NeueBenutzergruppe_Message_Kein_Name", resourceCulture);
            }
        }
        
        public static string NeueBenutzergruppe_Message_Min_Benutzer_Administrator_Gruppe {
            get {
                return ResourceManager.GetString("NeueBenutzergruppe_Message_Min_Benutzer_Administrator_Gruppe", resourceCulture);
            }
        }
        
        public static string NeueBenutzergruppe_Message_Name_Bereits_Verwendet {
            get {
                return ResourceManager.GetString("NeueBenutzergruppe_Message_Name_Bereits_Verwendet", resourceCulture);
            }
        }
        
        public static string NeuerBenutzer_Footer_Button_Abbrechen {
            get {
                return ResourceManager.GetString("NeuerBenutzer_Footer_Button_Abbrechen", resourceCulture);
            }
        }
        
        public static string NeuerBenutzer_Footer_Button_Speichern {
            get {
                return ResourceManager.GetString("NeuerBenutzer_Footer_Button_Speichern", resourceCulture);
            }
        }
        
        public static string NeuerBenutzer_Form_Title {
            get {
                return ResourceManager.GetString("NeuerBenutzer_Form_Title", resourceCulture);
            }
        }
        
        public static string NeuerBenutzer_GroupBox_Benutzerdaten {
            get {
                return ResourceManager.GetString("NeuerBenutzer_GroupBox_Benutzerdaten", resourceCulture);
            }
        }
        
        public static string NeuerBenutzer_GroupBox_Benutzergruppen {
            get {
                return ResourceManager.GetString("NeuerBenutzer_GroupBox_Benutzergruppen", resourceCulture);
            }
        }
        
        public static string NeuerBenutzer_GroupBox_Firma_Mandant {
            get {
                return ResourceManager.GetString("NeuerBenutzer_GroupBox_Firma_Mandant", resourceCulture);
            }
        }
        
        public static string NeuerBenutzer_GroupBox_Login_Daten {
            get {
                return ResourceManager.GetString("NeuerBenutzer_GroupBox_Login_Daten", resourceCulture);
            }
        }
        
        public static string NeuerBenutzer_Header_Description {
            get {
                return ResourceManager.GetString("NeuerBenutzer_Header_Description", resourceCulture);
            }
        }

        public static string NeuerBenutzer_Header_Dokumentation {
            get {
                return ResourceManager.GetString("NeuerBenutzer_Header_Dokumentation", resourceCulture);
            }
        }
        
        public static string NeuerBenutzer_Header_Link {
            get {
                return ResourceManager.GetString("NeuerBenutzer_Header_Link", resourceCulture);
            }
        }

        public static string NeuerBenutzer_Header_Title {
            get {
                return ResourceManager.GetString("NeuerBenutzer_Header_Title", resourceCulture);
            }
        }
        
        public static string NeuerBenutzer_Label_Abteilung {
            get {
                return ResourceManager.GetString("NeuerBenutzer_Label_Abteilung", resourceCulture);
            }
        }
        
        public static string NeuerBenutzer_Label_Aktiv {
            get {
                return ResourceManager.GetString("NeuerBenutzer_Label_Aktiv", resourceCulture);
            }
        }
        
        public static string NeuerBenutzer_Label_Benutzername {
            get {
                return ResourceManager.GetString("NeuerBenutzer_Label_Benutzername", resourceCulture);
            }
        }
        
        public static string NeuerBenutzer_Label_EMail {
            get {
                return ResourceManager.GetString("NeuerBenutzer_Label_EMail", resourceCulture);
            }
        }
        
        public static string NeuerBenutzer_Label_Fax {
            get {
                return ResourceManager.GetString("NeuerBenutzer_Label_Fax", resourceCulture);
            }
        }
        
        public static string NeuerBenutzer_Label_Hinweis {
            get {
                return ResourceManager.GetString("NeuerBenutzer_Label_Hinweis", resourceCulture);
            }
        }
        
        public static string NeuerBenutzer_Label_Mobil {
            get {
                return ResourceManager.GetString("NeuerBenutzer_Label_Mobil", resourceCulture);
            }
        }
        
        public static string NeuerBenutzer_Label_Name {
            get {
                return ResourceManager.GetString("NeuerBenutzer_Label_Name", resourceCulture);
            }
        }
        
        public static string NeuerBenutzer_Label_PasswordMustChange {
            get {
                return ResourceManager.GetString("NeuerBenutzer_Label_PasswordMustChange", resourceCulture);
            }
        }
        
        public static string NeuerBenutzer_Label_PasswordNotExpire {
            get {
                return ResourceManager.GetString("NeuerBenutzer_Label_PasswordNotExpire", resourceCulture);
            }
        }
        
        public static string NeuerBenutzer_Label_Passwort {
            get {
                return ResourceManager.GetString("NeuerBenutzer_Label_Passwort", resourceCulture);
            }
        }
        
        public static string NeuerBenutzer_Label_Passwort_Hinweis {
            get {
                return ResourceManager.GetString("NeuerBenutzer_Label_Passwort_Hinweis", resourceCulture);
            }
        }
        
        public static string NeuerBenutzer_Label_Passwort_Required {
            get {
                return ResourceManager.GetString("NeuerBenutzer_Label_Passwort_Required", resourceCulture);
            }
        }
        
        public static string NeuerBenutzer_Label_Passwort_Wiederholen {
            get {
                return ResourceManager.GetString("NeuerBenutzer_Label_Passwort_Wiederholen", resourceCulture);
            }
        }
        
        public static string NeuerBenutzer_Label_Passwort_Wiederholen_Required {
            get {
                return ResourceManager.GetString("NeuerBenutzer_Label_Passwort_Wiederholen_Required", resourceCulture);
            }
        }
        
        public static string NeuerBenutzer_Label_Tel {
            get {
                return ResourceManager.GetString("NeuerBenutzer_Label_Tel", resourceCulture);
            }
        }
        
        public static string NeuerBenutzer_ListView_Benutzergruppe_Column_Benutzergruppe {
            get {
                return ResourceManager.GetString("NeuerBenutzer_ListView_Benutzergruppe_Column_Benutzergruppe", resourceCulture);
            }
        }
        
        public static string NeuerBenutzer_ListView_Benutzergruppen_EmptyMessage {
            get {
                return ResourceManager.GetString("NeuerBenutzer_ListView_Benutzergruppen_EmptyMessage", resourceCulture);
            }
        }
        
        public static string NeuerBenutzer_ListView_FirmaMandant_Column_Firma {
            get {
                return ResourceManager.GetString("NeuerBenutzer_ListView_FirmaMandant_Column_Firma", resourceCulture);
            }
        }
        
        public static string NeuerBenutzer_ListView_FirmaMandant_Column_Mandant {
            get {
                return ResourceManager.GetString("NeuerBenutzer_ListView_FirmaMandant_Column_Mandant", resourceCulture);
            }
        }
        
        public static string NeuerBenutzer_ListView_FirmaMandant_Value_Keine_Ausgewaehlt {
            get {
                return ResourceManager.GetString("NeuerBenutzer_ListView_FirmaMandant_Value_Keine_Ausgewaehlt", resourceCulture);
            }
        }
        
        public static string NeuerBenutzer_ListView_Mandaten_EmptyMessage {
            get {
                return ResourceManager.GetString("NeuerBenutzer_ListView_Mandaten_EmptyMessage", resourceCulture);
            }
        }
        
        public static string NeuerBenutzer_Message_Benutzer_Keine_Benutzergruppe {
            get {
                return ResourceManager.GetString("NeuerBenutzer_Message_Benutzer_Keine_Benutzergruppe", resourceCulture);
            }
        }
        
        public static string NeuerBenutzer_Message_Benutzer_Keine_Firma {
            get {
                return ResourceManager.GetString("NeuerBenutzer_Message_Benutzer_Keine_Firma", resourceCulture);
            }
        }
        
        public static string NeuerBenutzer_Message_Benutzername_Bereits_Verwendet {
            get {
                return ResourceManager.GetString("NeuerBenutzer_Message_Benutzername_Bereits_Verwendet", resourceCulture);
            }
        }
        
        public static string NeuerBenutzer_Message_Benutzername_Unerlaubte_Zeichen {
            get {
                return ResourceManager.GetString("NeuerBenutzer_Message_Benutzername_Unerlaubte_Zeichen", resourceCulture);
            }
        }
        
        public static string NeuerBenutzer_Message_Kein_Benutzername {
            get {
                return ResourceManager.GetString("NeuerBenutzer_Message_Kein_Benutzername", resourceCulture);
            }
        }
        
        public static string NeuerBenutzer_Message_Kein_Name_Angegeben {
            get {
                return ResourceManager.GetString("NeuerBenutzer_Message_Kein_Name_Angegeben", resourceCulture);
            }
        }
        
        public static string NeuerBenutzer_Message_Kein_Passwort {
            get {
                return ResourceManager.GetString("NeuerBenutzer_Message_Kein_Passwort", resourceCulture);
            }
        }
        
        public static string NeuerBenutzer_Message_Name_Bereits_Verwendet {
            get {
                return ResourceManager.GetString("NeuerBenutzer_Message_Name_Bereits_Verwendet", resourceCulture);
            }
        }
        
        public static string NeuerBenutzer_Message_Passwort_Maximal_Laenge {
            get {
                return ResourceManager.GetString("NeuerBenutzer_Message_Passwort_Maximal_Laenge", resourceCulture);
            }
        }
        
        public static string NeuerBenutzer_Message_Passwort_Unerlaubte_Zeichen {
            get {
                return ResourceManager.GetString("NeuerBenutzer_Message_Passwort_Unerlaubte_Zeichen", resourceCulture);
            }
        }
        
        public static string NeuerBenutzer_Message_Passwortbestaetigung_Ungleich_Passwort {
            get {
                return ResourceManager.GetString("NeuerBenutzer_Message_Passwortbestaetigung_Ungleich_Passwort", resourceCulture);
            }
        }
        
        public static string Rechte_Button_Speichern {
            get {
                return ResourceManager.GetString("Rechte_Button_Speichern", resourceCulture);
            }
        }
        
        public static string Rechte_ListView_Benutzergruppen_Help_Link {
            get {
                return ResourceManager.GetString("Rechte_ListView_Benutzergruppen_Help_Link", resourceCulture);
            }
        }
        
        public static string Rechteverwaltung_Footer_Button_Schließen {
            get {
                return ResourceManager.GetString("Rechteverwaltung_Footer_Button_Schließen", resourceCulture);
            }
        }
        
        public static string Rechteverwaltung_Form_Title {
            get {
                return ResourceManager.GetString("Rechteverwaltung_Form_Title", resourceCulture);
            }
        }
        
        public static string Rechteverwaltung_Header_Description {
            get {
                return ResourceManager.GetString("Rechteverwaltung_Header_Description", resourceCulture);
            }
        }
        
        public static string Rechteverwaltung_Header_Dokumentation {
            get {
                return ResourceManager.GetString("Rechteverwaltung_Header_Dokumentation", resourceCulture);
            }
        }
        
        public static string Rechteverwaltung_Header_Link {
            get {
                return ResourceManager.GetString("Rechteverwaltung_Header_Link", resourceCulture);
            }
        }
        
        public static string Rechteverwaltung_Header_Title {
            get {
                return ResourceManager.GetString("Rechteverwaltung_Header_Title", resourceCulture);
            }
        }
        
        public static string Rechteverwaltung_TreeNode_Menu_Node_Benutzer {
            get {
                return ResourceManager.GetString("Rechteverwaltung_TreeNode_Menu_Node_Benutzer", resourceCulture);
            }
        }
        
        public static string Rechteverwaltung_TreeNode_Menu_Node_Benutzergruppe {
            get {
                return ResourceManager.GetString("Rechteverwaltung_TreeNode_Menu_Node_Benutzergruppe", resourceCulture);
            }
        }
        
        public static string Rechteverwaltung_TreeNode_Menu_Node_Rechte {
            get {
                return ResourceManager.GetString("Rechteverwaltung_TreeNode_Menu_Node_Rechte", resourceCulture);
            }
        }
        
        public static string Rechteverwaltung_TreeNode_Menu_Node_Sicherheit {
            get {
                return ResourceManager.GetString("Rechteverwaltung_TreeNode_Menu_Node_Sicherheit", resourceCulture);
            }
        }
    }
}
