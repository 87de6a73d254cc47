/*
 * Provides the main window that manages stored upload profiles and sends one document through
 * Uploader, either from command-line arguments or from the manual field. The constructor builds
 * the form, creates both dbcore instances and fills the profile combo box through Laden. When
 * arguments are present it then hands them to execute, which calls Senden. Senden resolves the
 * profile and login, then asks Uploader for template type, order ID, key and customer in that
 * order, and starts output only when every value is positive. Deleting a profile or creating a
 * workflow ends by reloading the combo box from profildb, while selecting and editing only refresh
 * the detail fields through SetzeDaten.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Threading.Tasks;
using System.Data;

namespace Shoprechnungen {
  public partial class Main:Form {
    public Main( string[] args ) {
      InitializeComponent();

      // The flag is read later by Main_Load, which passes it negated to Login.ShowDialog, so a
      // start with arguments passes true there.
      OeffeneLoginFenster = true;

      if( args.Length != 0 ) {
        OeffeneLoginFenster = false;
      }

      // Laden must run before execute, because Senden searches the Profile list and uses profildb,
      // and both are first set up here.
      Laden();

      if( args.Length != 0 ) {
        execute( args );
      }
    }

    private void execute( string[] args ) {
      // Arguments are re-joined with spaces and then split on ';', so a value containing spaces
      // survives even if the caller split it into several arguments. Empty segments are dropped
      // and a leading "p=" is removed from each, e.g. "p=4711;p=Shop A;..." gives "4711", "Shop A".
      string[] argss = String.Join( " ", args ).Split( ';' );
      List<string> aparams = new List<string>();

      for( int i = 0; i < argss.Length; i++ ) {
        if( argss[ i ] != String.Empty ) {
          string a = argss[ i ].Trim();
          aparams.Add( ( a.StartsWith( "p=" ) ? a.Substring( 2 ) : a ).Trim() );
        }
      }
      // Exactly seven parameters are required, taken in order as cDokumentNr, cShop, cMandant,
      // cVorlage, cProfil, cUser and cPasswort; any other count does nothing and writes no
      // message. This path passes viaWorkflow true and manuell false.
      if( aparams.Count == 7 ) {
        Senden(
          aparams[ 0 ],
          aparams[ 1 ],
          aparams[ 2 ],
          aparams[ 3 ],
          aparams[ 4 ],
          aparams[ 5 ],
          aparams[ 6 ],
          true,
          false
        );
      }
    }

    /// <summary>
    /// Each step of the lookup chain gates the next: the template type must be positive before the
    /// order ID is read, and the order ID must be positive before key, order and customer are read.
    /// An early failure writes a single message to rtb_errors and stops.
    /// </summary>
    private void Senden(
      string cDokumentNr,
      string cShop,
      string cMandant,
      string cVorlage,
      string cProfil,
      string cUser = "",
      string cPasswort = "",
      bool viaWorkflow = true,
      bool manuell = false
    ) {
      if( cDokumentNr != String.Empty ) {
        if( AktuellesProfil == null || AktuellesProfil.cName != cProfil ) {
          // A profile name that matches no entry yields an empty dbprofile, not null. The profile
          // is looked up again whenever the requested name differs from the loaded one.
          AktuellesProfil = HoleProfil( cProfil );
        }
        // An existing login is reused, so cUser and cPasswort only matter when none is set yet;
        // the incoming password is decrypted first because HoleLogin compares against decrypted
        // stored passwords.
        if( AktuellerLogin == null ) {
          AktuellerLogin = HoleLogin( cUser, crypt.Entschlüssle( cPasswort ) );
          if( AktuellerLogin == null ) {
            rtb_errors.Text = "Es wurde keine passende Anmeldung gefunden!";
            return;
          }
        }
        // HoleLogin hands back the matched login with its password encrypted again, so it is
        // decrypted here before the login goes to the uploader.
        AktuellerLogin.entschlüsselePasswort();
        // Clearing here means the messages appended further down show only this send's errors.
        rtb_errors.Text = String.Empty;

        Uploader upl = new Uploader();
        upl.setzeDatenbank( AktuellerLogin, AktuellesProfil );
        // A template type of 0 or less ends in the outer else with its message.
        int ivt = upl.ErmittleVorlagenTyp( cVorlage, cMandant, profildb, AktuellerLogin );
        if( ivt > 0 ) {
          int bid = upl.ErmittleBestellID( profildb, AktuellerLogin, cMandant, cShop, cDokumentNr, ivt );
          if( bid > 0 ) {
            int key = upl.ErmittleKey( profildb, AktuellerLogin, cMandant, cShop, bid, ivt );
            DataTable bestellung = upl.HoleBestellung( profildb, AktuellerLogin, cMandant, bid );
            DataTable kunde = upl.ErmittleKunde( profildb, AktuellerLogin, cMandant, key, ivt );
            // The customer and order tables are read at row 0 before key and customer are checked;
            // an empty table gives 0 or an empty string.
            int kkund = kunde.Rows.Count > 0 ? Convert.ToInt32( kunde.Rows[ 0 ].ItemArray[ upl.HoleSpaltenIndex( kunde, "kInetKunde" ) ] ) : 0;
            string bestellnr = bestellung.Rows.Count > 0 ? bestellung.Rows[ 0 ].ItemArray[ upl.HoleSpaltenIndex( bestellung, "cInetBestellNr" ) ].ToString() : String.Empty;
            // Output starts only when both key and customer are positive; otherwise the else
            // branch checks the inputs in turn and records the first failing one as an exception
            // in upl.Fehlermeldungen.
            if( key > 0 && kkund > 0 ) {
              upl.setzeKey( key );
              upl.setzeKunde( kkund );
              try {
                if( upl.ExternAssigned() ) {
                  // Order number, data and Watch are set on the profile before starteAusgabe, and
                  // Hauptfenster gives the profile a reference back to this form.
                  AktuellesProfil.cBestellNr = bestellnr;
                  AktuellesProfil.SetzeDaten( profildb, AktuellerLogin, ivt, tb_dateipfad.Text, upl );
                  AktuellesProfil.Watch();
                  AktuellesProfil.Hauptfenster = this;
                  // The task is kept in a local and not awaited, so Senden continues at once to
                  // print the messages collected so far.
                  Task<int> tm = upl.starteAusgabe( ivt, 6 );
                }
              }
              catch( Exception fex ) {
                // The Contains check keeps an exception the uploader already recorded from being
                // listed twice.
                if( !upl.Fehlermeldungen.Contains( fex ) ) {
                  upl.Fehlermeldungen.Add( fex );
                }
              }
            }
            else {
              try {
                if( ivt == 0 ) { throw new System.ArgumentNullException( "Der Vorlagentyp konnte nicht gefunden werden!" ); }
                // This check only applies to manual sends, where viaWorkflow is false and the
                // number comes from tb_identifikator.
                if( tb_identifikator.Text == String.Empty && !viaWorkflow ) { throw new System.ArgumentNullException( "Es wurde keine Dokument-Nr. angegeben" ); }
                if( key == 0 ) { throw new System.Collections.Generic.KeyNotFoundException( "Es konnte keine interne ID zur Dokument-Nr. gefunden werden!" ); }
              }
              catch( Exception ex ) {
                upl.Fehlermeldungen.Add( ex );
              }
            }
            // Each entry appends its message, a blank line and then its stack trace to whatever
            // rtb_errors already holds.
            if( upl.Fehlermeldungen.Count > 0 ) {
              for( int i = 0; i < upl.Fehlermeldungen.Count; i++ ) {
                rtb_errors.Text = rtb_errors.Text + upl.Fehlermeldungen[ i ].Message + "\n\n";
                rtb_errors.Text = rtb_errors.Text + upl.Fehlermeldungen[ i ].StackTrace + "\n";
              }
            }
          }
          else {
            rtb_errors.Text = "Es konnte keine interne ID zur Dokument-Nr. gefunden werden!";
          }
        }
        else {
          rtb_errors.Text = "Der Vorlagentyp konnte nicht gefunden werden!";
        }
      }
      else {
        rtb_errors.Text = "Bitte geben Sie eine Dokument-Nr. an!";
      }

      if( manuell ) { AktuellerLogin.entschlüsselePasswort(); }
    }

    /// <summary>
    /// Static, so other classes reach the same instances; btn_abmelden_Click sets profildb to null
    /// and replaces it after a successful login.
    /// </summary>
    public static dbcore profildb { get; set; }
    public static dbcore logindb { get; set; }

    private NewProfile NeuesProfil { get; set; }
    private Login Login { get; set; }
    private dblogin AktuellerLogin { get; set; }
    private dbprofile AktuellesProfil { get; set; }
    private List<dbprofile> Profile { get; set; }
    private List<dblogin> LoginListe { get; set; }

    /// <summary>
    /// True only when the form was started without arguments.
    /// </summary>
    private bool OeffeneLoginFenster { get; set; }

    /// <summary>
    /// Copies the login window's position so this form opens where that window was.
    /// </summary>
    public void Center( Login l ) {
      this.Left = l.Left;
      this.Top = l.Top;
    }

    /// <summary>
    /// The form starts at 100 by 100 with the create button hidden; only Main_Shown or a new login
    /// enlarges it. Fresh dbcore instances and dialogs are created, and the combo box is filled
    /// last.
    /// </summary>
    private void Laden( int w = 100, int h = 100 ) {
      btn_create_fileuploader.Visible = false;
      this.Width = w;
      this.Height = h;
      logindb = new dbcore();
      profildb = new dbcore();
      this.Login = new Login();
      NeuesProfil = new NewProfile();
      LoginListe = new List<dblogin>();
      LeereFelder();
      CenterToScreen();
    }

    private void LeereFelder() {
      cb_profile.Items.Clear();
      FuelleFelder();
    }

    /// <summary>
    /// Reloads Profile from profildb and repairs entries on the way: an empty name becomes Profil_
    /// plus kProfil (kProfil 7 gives Profil_7) and is saved, and a plain-text password is encrypted
    /// and saved. Selecting index 0 at the end fires Cb_profile_SelectedIndexChanged, which fills
    /// the detail fields.
    /// </summary>
    private void FuelleFelder() {
      Profile = profildb.holeProfile();

      for( int i = 0; i < Profile.Count; i++ ) {
        dbprofile p = Profile[ i ];
        if( AktuellesProfil != null ) {
          if( p.kProfil == AktuellesProfil.kProfil ) {
            cb_profile.Text = AktuellesProfil.cName;
          }
        }

        if( p.cName == null || p.cName == String.Empty ) {
          p.cName = "Profil_" + p.kProfil.ToString();
          profildb.SpeicherProfil( p, true );
        }

        if( !crypt.istVerschlüsselt( p.Password ) ) {
          p.SetzeDatenbank( profildb );
          p.VerschlüsselePasswort();
          p.Speichern();
        }

        cb_profile.Items.Add( p.cName );
      }

      if( cb_profile.Items.Count > 0 ) {
        cb_profile.SelectedIndex = 0;
      }
    }

    /// <summary>
    /// Runs after the login dialog from Main_Load has closed. A failed login or a still visible
    /// dialog closes the form; on success the form grows and the combo box is reloaded when
    /// profiles exist. Any exception is shown in a message box.
    /// </summary>
    private void Main_Shown( object sender, EventArgs e ) {
      try {
        if( !Login.Visible && !IsDisposed && Login.LoginErfolgreich && this != null ) {
          this.Width = 1036;
          this.Height = 822;
          btn_create_fileuploader.Visible = true;
          CenterToScreen();

          Workflows w = new Workflows( profildb );

          if( Profile.Count > 0 ) {
            LeereFelder();
          }
        }
        else {
          Close();
        }
      }
      catch( Exception ex ) { MessageBox.Show( ex.Message ); }
    }

    /// <summary>
    /// A profile returned by the dialog becomes current; when a login is also set, a workflow is
    /// configured from the profile's client, shop name, template name and user and then created.
    /// The list is reloaded afterward in either case.
    /// </summary>
    private void Btn_create_fileuploader_Click( object sender, EventArgs e ) {
      NeuesProfil.ShowDialog( AktuellerLogin, this );
      if( NeuesProfil.holeAktuellesProfil() != null ) {
        AktuellesProfil = NeuesProfil.holeAktuellesProfil();
      }
      if( AktuellesProfil != null && AktuellerLogin != null ) {
        Workflows w = new Workflows( profildb );
        w.SetzeLogin( AktuellerLogin );
        w.SetzeProfilname( AktuellesProfil.cName );
        w.SetzeMandant( AktuellesProfil.cMandant );
        w.SetzeShop( profildb.holeShopAttribut( AktuellesProfil.kShop, AktuellesProfil.cMandant, AktuellerLogin, "cName" ) );
        w.SetzeVorlagenSet( profildb.holeVorlagenNamen( AktuellesProfil.kVorlage, AktuellesProfil.cMandant, AktuellerLogin ) );
        w.SetzeUser( AktuellerLogin.cUser );
        // The workflow stores the password in encrypted form. The lookups above leave it encrypted,
        // so it is decrypted first; the login is switched back right after so it can still be used
        // decrypted.
        AktuellerLogin.entschlüsselePasswort();
        AktuellerLogin.verschlüsselePasswort();
        w.SetzeKey( AktuellerLogin.cPassword );
        AktuellerLogin.entschlüsselePasswort();
        w.Erstelle( AktuellesProfil );
      }
      LeereFelder();
    }

    /// <summary>
    /// Drops profildb and shows a fresh login dialog modally; a failed login closes the form, while
    /// a successful one creates a new profildb and restores the large layout.
    /// </summary>
    private void btn_abmelden_Click( object sender, EventArgs e ) {
      profildb = null;
      Login = new Login();
      NeuesProfil = new NewProfile();
      btn_create_fileuploader.Visible = false;
      this.Width = 100;
      this.Height = 100;
      this.BackColor = System.Drawing.Color.White;
      CenterToScreen();
      Login.ZentriereForm();
      Login.ShowDialog();
      if( !Login.LoginErfolgreich ) Close();
      if( Login.LoginErfolgreich ) {
        profildb = new dbcore();
        this.Width = 1036;
        this.Height = 822;
        btn_create_fileuploader.Visible = true;
        CenterToScreen();
      }
    }

    public void setzeAkutellenLogin( dblogin login ) {
      AktuellerLogin = login;
    }
    /// <summary>
    /// Ruft die Methode "SetzeDaten" auf für die Profil-Anzeige im Main-Fenster
    /// und baut danach die Profilliste neu auf.
    /// </summary>
    public void SetzeGespeichertesProfil( dbprofile profil ) {
      AktuellesProfil = profil;
      if( AktuellesProfil != null ) {
        if( AktuellesProfil.kProfil != profil.kProfil ) {
          Profile.Add( AktuellesProfil );
        }
        SetzeDaten( AktuellesProfil );
        LeereFelder();
      }
    }
    /// <summary>
    /// Methode, die die Profil-Anzeige im Main Fenster manipuliert
    /// </summary>
    public void SetzeDaten( dbprofile Profil ) {
      // Replaces the list entry with the same kProfil, so Profile holds the newest object.
      for( int i = 0; i < Profile.Count; i++ ) {
        if( Profile[ i ].kProfil == Profil.kProfil ) {
          Profile[ i ] = Profil;
          break;
        }
      }
      if( Profil != null ) {
        cb_profile.Text = Profil.cName;
        tb_mandant_info.Text = Profil.cMandant;
        // Shop and template names are looked up from the database by kShop and kVorlage and are
        // not stored on the profile.
        tb_shopname.Text = profildb.holeShopAttribut( Profil.kShop, Profil.cMandant, AktuellerLogin, "cName" );
        tb_vorlagenname.Text = profildb.holeVorlagenNamen( Profil.kVorlage, Profil.cMandant, AktuellerLogin );
        tb_dateipfad.Text = Profil.Dateipfad;
      }
    }

    /// <summary>
    /// Exact, case-sensitive name match; the first entry with that name wins.
    /// </summary>
    private dbprofile HoleProfil( string p ) {
      for( int i = 0; i < Profile.Count; i++ ) {
        if( Profile[ i ].cName == p ) {
          return Profile[ i ];
        }
      }
      return new dbprofile();
    }

    /// <summary>
    /// Reloads all logins from profildb.Anmeldungen, decrypts each in turn and compares user and
    /// password as plain text; only the match is encrypted again before it is returned.
    /// </summary>
    private dblogin HoleLogin( string cUser, string cPasswort ) {
      LoginListe = profildb.Anmeldungen;
      for( int i = 0; i < LoginListe.Count; i++ ) {
        LoginListe[ i ].entschlüsselePasswort();
        if( LoginListe[ i ].cUser == cUser && LoginListe[ i ].cPassword == cPasswort ) {
          LoginListe[ i ].verschlüsselePasswort();
          return LoginListe[ i ];
        }
      }
      return null;
    }

    /// <summary>
    /// Removes items whose text equals the name exactly, then selects the first remaining item.
    /// </summary>
    private void EntferneAktuellenProfilEintrag( string p ) {
      for( int i = 0; i < cb_profile.Items.Count; i++ ) {
        if( cb_profile.Items[ i ].ToString() == p ) {
          cb_profile.Items.RemoveAt( i );
        }
      }
      if( cb_profile.Items.Count > 0 ) {
        cb_profile.SelectedIndex = 0;
      }
    }

    private void Cb_profile_SelectedIndexChanged( object sender, EventArgs e ) {
      SetzeDaten( HoleProfil( cb_profile.Text ) );
    }

    /// <summary>
    /// Names are compared case-insensitively and without surrounding spaces, unlike HoleProfil; for
    /// example " Shop " matches "shop". LoescheProfil receives the Profile list, then the combo box
    /// entry is removed and the list is reloaded.
    /// </summary>
    private void Btn_delete_profile_Click( object sender, EventArgs e ) {
      string s = cb_profile.Text;
      if( s != String.Empty ) {
        dbprofile del = null;

        for( int i = 0; i < Profile.Count; i++ ) {
          if( Profile[ i ].cName.Trim().ToLower() == s.Trim().ToLower() ) {
            del = Profile[ i ];
            break;
          }
        }

        if( del != null ) {
          del.SetzeDatenbank( profildb );
          del.LoescheProfil( Profile );
          del = null;
        }

        EntferneAktuellenProfilEintrag( s );
        LeereFelder();
      }
    }

    /// <summary>
    /// The combo box text is only used when no profile is current, so the dialog edits the current
    /// profile even when another name is shown.
    /// </summary>
    private void btn_edit_profile_Click( object sender, EventArgs e ) {
      if( AktuellesProfil == null ) {
        AktuellesProfil = HoleProfil( cb_profile.Text );
      }
      NeuesProfil.ShowDialog( AktuellerLogin, this, AktuellesProfil );
      if( NeuesProfil.holeAktuellesProfil() != null ) {
        AktuellesProfil = NeuesProfil.holeAktuellesProfil();
      }
      SetzeDaten( AktuellesProfil );
    }

    /// <summary>
    /// Manual send with all values taken from the visible fields and empty user and password, so
    /// Senden relies on the login already set; viaWorkflow is false and manuell true.
    /// </summary>
    private void btn_test_Click( object sender, EventArgs e ) {
      Senden(
          tb_identifikator.Text,
          tb_shopname.Text,
          tb_mandant_info.Text,
          tb_vorlagenname.Text,
          cb_profile.Text,
          String.Empty,
          String.Empty,
          false,
          true
      );
    }

    /// <summary>
    /// Shows the login dialog while the form loads; Main_Shown then checks Login.LoginErfolgreich.
    /// </summary>
    private void Main_Load( object sender, EventArgs e ) {
      Login.ShowDialog( this, !OeffeneLoginFenster );
    }

    /// <summary>
    /// Creates a desktop shortcut through the Windows Script Host COM library, pointing at the
    /// running assembly with an icon from the startup folder; Save overwrites an existing shortcut
    /// of the same name.
    /// </summary>
    private void erstelleShortcuts() {
      string deskDir = Path
        .Combine(
          Environment.GetFolderPath( Environment.SpecialFolder.Desktop ),
          "Shoprechnungen.lnk"
        );
      IWshRuntimeLibrary.WshShell wsh = new IWshRuntimeLibrary.WshShell();
      IWshRuntimeLibrary.IWshShortcut shortcut = ( IWshRuntimeLibrary.IWshShortcut )wsh.CreateShortcut( deskDir );

      shortcut.Description = "Sendet Dokumente via CYLATRO-Workflows an den DrameTor";
      shortcut.IconLocation = Application.StartupPath + "\\solbevan.ico";
      shortcut.TargetPath = Assembly.GetExecutingAssembly().Location;
      shortcut.Save();
    }
  }
}
