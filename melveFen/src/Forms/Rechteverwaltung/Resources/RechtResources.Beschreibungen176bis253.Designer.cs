#nullable disable
using System.Resources;
using System.Runtime.CompilerServices;

namespace melveFen.Forms.Rechteverwaltung.Resources
{
  public partial class RechtResources
  {
    /// <summary>
    /// Each getter passes its own property name through nameof as the resource key, so renaming a
    /// property renames the key it reads. The resource file must carry an entry with the same new
    /// name. If no entry matches, ResourceManager.GetString returns null rather than throwing, and
    /// callers receive null for that permission.
    /// </summary>
    public static string Recht_Description_176_Listenansichtenanpassen
    {
      // The second argument is the CultureInfo overload of GetString and decides which language
      // the text comes from. If resourceCulture is null, ResourceManager falls back to the current UI
      // culture of the calling thread. If a culture has no entry for this key, the lookup falls
      // back through its parent cultures to the neutral resources.
      [MethodImpl(MethodImplOptions.NoInlining)] get => RechtResources.ResourceManager.GetString(nameof (Recht_Description_176_Listenansichtenanpassen), RechtResources.resourceCulture);
    }

    public static string Recht_Description_177_EigeneListenansichtenanpassen
    {
      // This is the same lookup pattern as entry 176 but with its own key. The text can be
      // reworded without affecting entry 176.
      [MethodImpl(MethodImplOptions.NoInlining)] get => RechtResources.ResourceManager.GetString(nameof (Recht_Description_177_EigeneListenansichtenanpassen), RechtResources.resourceCulture);
    }

    public static string Recht_Description_178_InternetuebertragungAbgleich
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => RechtResources.ResourceManager.GetString(nameof (Recht_Description_178_InternetuebertragungAbgleich), RechtResources.resourceCulture);
    }

    public static string Recht_Description_179_Datenbankimportierenexportieren
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => RechtResources.ResourceManager.GetString(nameof (Recht_Description_179_Datenbankimportierenexportieren), RechtResources.resourceCulture);
    }

    /// <summary>
    /// This text has the same number scheme as the others but a two-digit number. It sorts among
    /// the 170s and 180s only because the names are compared character by character.
    /// </summary>
    public static string Recht_Description_18_Umlagern
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => RechtResources.ResourceManager.GetString(nameof (Recht_Description_18_Umlagern), RechtResources.resourceCulture);
    }

    public static string Recht_Description_180_eBayAbgleich
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => RechtResources.ResourceManager.GetString(nameof (Recht_Description_180_eBayAbgleich), RechtResources.resourceCulture);
    }

    public static string Recht_Description_181_Lieferantenbestellungenfreigeben
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => RechtResources.ResourceManager.GetString(nameof (Recht_Description_181_Lieferantenbestellungenfreigeben), RechtResources.resourceCulture);
    }

    public static string Recht_Description_182_Statistik
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => RechtResources.ResourceManager.GetString(nameof (Recht_Description_182_Statistik), RechtResources.resourceCulture);
    }

    /// <summary>
    /// Entry 207 has the same wording in its name but is a separate key. The two texts can differ
    /// per language, and changing one resource never changes the other.
    /// </summary>
    public static string Recht_Description_183_CalteLor
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => RechtResources.ResourceManager.GetString(nameof (Recht_Description_183_CalteLor), RechtResources.resourceCulture);
    }

    public static string Recht_Description_185_ZahlungsetzenbeiEingangsrechnungen
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => RechtResources.ResourceManager.GetString(nameof (Recht_Description_185_ZahlungsetzenbeiEingangsrechnungen), RechtResources.resourceCulture);
    }

    public static string Recht_Description_186_ListenexportierenumehralseineZeilekopieren
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => RechtResources.ResourceManager.GetString(nameof (Recht_Description_186_ListenexportierenumehralseineZeilekopieren), RechtResources.resourceCulture);
    }

    public static string Recht_Description_187_Einstellungenverwalten
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => RechtResources.ResourceManager.GetString(nameof (Recht_Description_187_Einstellungenverwalten), RechtResources.resourceCulture);
    }

    public static string Recht_Description_188_Dashboardverwalten
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => RechtResources.ResourceManager.GetString(nameof (Recht_Description_188_Dashboardverwalten), RechtResources.resourceCulture);
    }

    public static string Recht_Description_189_Lieferantenbestellungennachtraeglichbearbeiten
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => RechtResources.ResourceManager.GetString(nameof (Recht_Description_189_Lieferantenbestellungennachtraeglichbearbeiten), RechtResources.resourceCulture);
    }

    public static string Recht_Description_19_Pickpositionenbearbeiten
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => RechtResources.ResourceManager.GetString(nameof (Recht_Description_19_Pickpositionenbearbeiten), RechtResources.resourceCulture);
    }

    public static string Recht_Description_191_Artikelloeschen
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => RechtResources.ResourceManager.GetString(nameof (Recht_Description_191_Artikelloeschen), RechtResources.resourceCulture);
    }

    public static string Recht_Description_192_Kategorieloeschen
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => RechtResources.ResourceManager.GetString(nameof (Recht_Description_192_Kategorieloeschen), RechtResources.resourceCulture);
    }

    public static string Recht_Description_193_MobilerPacktisch
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => RechtResources.ResourceManager.GetString(nameof (Recht_Description_193_MobilerPacktisch), RechtResources.resourceCulture);
    }

    public static string Recht_Description_194_Mahnwesen
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => RechtResources.ResourceManager.GetString(nameof (Recht_Description_194_Mahnwesen), RechtResources.resourceCulture);
    }

    public static string Recht_Description_195_Mahnstufenkonfigurieren
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => RechtResources.ResourceManager.GetString(nameof (Recht_Description_195_Mahnstufenkonfigurieren), RechtResources.resourceCulture);
    }

    public static string Recht_Description_196_Mahnstoppsetzen
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => RechtResources.ResourceManager.GetString(nameof (Recht_Description_196_Mahnstoppsetzen), RechtResources.resourceCulture);
    }

    public static string Recht_Description_197_Mahnungenerstellen
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => RechtResources.ResourceManager.GetString(nameof (Recht_Description_197_Mahnungenerstellen), RechtResources.resourceCulture);
    }

    public static string Recht_Description_198_SammelUmlagerung
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => RechtResources.ResourceManager.GetString(nameof (Recht_Description_198_SammelUmlagerung), RechtResources.resourceCulture);
    }

    /// <summary>
    /// Entry 201 has the same wording in its name. Each property reads only its own numbered key,
    /// so both resource entries must be kept for callers of either property to get text.
    /// </summary>
    public static string Recht_Description_199_KomplettenPlatzumlagern
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => RechtResources.ResourceManager.GetString(nameof (Recht_Description_199_KomplettenPlatzumlagern), RechtResources.resourceCulture);
    }

    /// <summary>
    /// Entry 227 repeats this name under another number and reads a separate key. Translations for
    /// both entries have to be maintained independently.
    /// </summary>
    public static string Recht_Description_2_Wareneingang
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => RechtResources.ResourceManager.GetString(nameof (Recht_Description_2_Wareneingang), RechtResources.resourceCulture);
    }

    public static string Recht_Description_20_Boxenverpacken
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => RechtResources.ResourceManager.GetString(nameof (Recht_Description_20_Boxenverpacken), RechtResources.resourceCulture);
    }

    public static string Recht_Description_200_KomplettenUmlagerungswagenumlagern
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => RechtResources.ResourceManager.GetString(nameof (Recht_Description_200_KomplettenUmlagerungswagenumlagern), RechtResources.resourceCulture);
    }

    public static string Recht_Description_201_KomplettenPlatzumlagern
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => RechtResources.ResourceManager.GetString(nameof (Recht_Description_201_KomplettenPlatzumlagern), RechtResources.resourceCulture);
    }

    public static string Recht_Description_204_Menues
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => RechtResources.ResourceManager.GetString(nameof (Recht_Description_204_Menues), RechtResources.resourceCulture);
    }

    public static string Recht_Description_205_QuadeDor
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => RechtResources.ResourceManager.GetString(nameof (Recht_Description_205_QuadeDor), RechtResources.resourceCulture);
    }

    public static string Recht_Description_206_Datenbank
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => RechtResources.ResourceManager.GetString(nameof (Recht_Description_206_Datenbank), RechtResources.resourceCulture);
    }

    public static string Recht_Description_207_CalteLor
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => RechtResources.ResourceManager.GetString(nameof (Recht_Description_207_CalteLor), RechtResources.resourceCulture);
    }

    public static string Recht_Description_208_CYLATROPacktisch
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => RechtResources.ResourceManager.GetString(nameof (Recht_Description_208_CYLATROPacktisch), RechtResources.resourceCulture);
    }

    public static string Recht_Description_209_Drucker
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => RechtResources.ResourceManager.GetString(nameof (Recht_Description_209_Drucker), RechtResources.resourceCulture);
    }

    /// <summary>
    /// Entry 23 has the same wording in its name but looks up a different key. An edit to one
    /// translation does not carry over to the other.
    /// </summary>
    public static string Recht_Description_21_Pakethinzufuegen
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => RechtResources.ResourceManager.GetString(nameof (Recht_Description_21_Pakethinzufuegen), RechtResources.resourceCulture);
    }

    public static string Recht_Description_210_Artikel
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => RechtResources.ResourceManager.GetString(nameof (Recht_Description_210_Artikel), RechtResources.resourceCulture);
    }

    public static string Recht_Description_211_MindesthaltbarkeitsdatumMHD
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => RechtResources.ResourceManager.GetString(nameof (Recht_Description_211_MindesthaltbarkeitsdatumMHD), RechtResources.resourceCulture);
    }

    public static string Recht_Description_212_Sonderpreise
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => RechtResources.ResourceManager.GetString(nameof (Recht_Description_212_Sonderpreise), RechtResources.resourceCulture);
    }

    /// <summary>
    /// The key contains the character ß, and nameof passes it through unchanged. The resource entry
    /// name must use the same character, not a substitute spelling, or the lookup finds nothing and
    /// returns null.
    /// </summary>
    public static string Recht_Description_213_Bildgroeßen
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => RechtResources.ResourceManager.GetString(nameof (Recht_Description_213_Bildgroeßen), RechtResources.resourceCulture);
    }

    /// <summary>
    /// The key is the full property name, not the short word at its end. Entries that share a final
    /// word, such as the Lager and Wareneingang texts, never collide.
    /// </summary>
    public static string Recht_Description_214_EAN
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => RechtResources.ResourceManager.GetString(nameof (Recht_Description_214_EAN), RechtResources.resourceCulture);
    }

    public static string Recht_Description_215_Hersteller
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => RechtResources.ResourceManager.GetString(nameof (Recht_Description_215_Hersteller), RechtResources.resourceCulture);
    }

    public static string Recht_Description_216_Warengruppen
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => RechtResources.ResourceManager.GetString(nameof (Recht_Description_216_Warengruppen), RechtResources.resourceCulture);
    }

    /// <summary>
    /// The ß in this key must match the resource entry exactly. ResourceManager compares keys
    /// case-sensitively by default, so spelling and case have to agree as well.
    /// </summary>
    public static string Recht_Description_217_VerkaufsMaßeinheiten
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => RechtResources.ResourceManager.GetString(nameof (Recht_Description_217_VerkaufsMaßeinheiten), RechtResources.resourceCulture);
    }

    public static string Recht_Description_218_Artikelzustaende
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => RechtResources.ResourceManager.GetString(nameof (Recht_Description_218_Artikelzustaende), RechtResources.resourceCulture);
    }

    public static string Recht_Description_219_Lieferstatus
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => RechtResources.ResourceManager.GetString(nameof (Recht_Description_219_Lieferstatus), RechtResources.resourceCulture);
    }

    /// <summary>
    /// This entry has the same lookup pattern as the others. Its text comes from the resources for
    /// the chosen culture like every other permission description here.
    /// </summary>
    public static string Recht_Description_22_EazyShipping
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => RechtResources.ResourceManager.GetString(nameof (Recht_Description_22_EazyShipping), RechtResources.resourceCulture);
    }

    public static string Recht_Description_220_CrossSellingGruppen
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => RechtResources.ResourceManager.GetString(nameof (Recht_Description_220_CrossSellingGruppen), RechtResources.resourceCulture);
    }

    public static string Recht_Description_221_Konfigurationsgruppen
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => RechtResources.ResourceManager.GetString(nameof (Recht_Description_221_Konfigurationsgruppen), RechtResources.resourceCulture);
    }

    public static string Recht_Description_222_EigeneFelder
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => RechtResources.ResourceManager.GetString(nameof (Recht_Description_222_EigeneFelder), RechtResources.resourceCulture);
    }

    public static string Recht_Description_223_Attribute
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => RechtResources.ResourceManager.GetString(nameof (Recht_Description_223_Attribute), RechtResources.resourceCulture);
    }

    public static string Recht_Description_224_Merkmale
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => RechtResources.ResourceManager.GetString(nameof (Recht_Description_224_Merkmale), RechtResources.resourceCulture);
    }

    /// <summary>
    /// Entry 231 shares this name under a different number and a separate resource key.
    /// </summary>
    public static string Recht_Description_225_Lager
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => RechtResources.ResourceManager.GetString(nameof (Recht_Description_225_Lager), RechtResources.resourceCulture);
    }

    public static string Recht_Description_226_Wareneingangshistorie
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => RechtResources.ResourceManager.GetString(nameof (Recht_Description_226_Wareneingangshistorie), RechtResources.resourceCulture);
    }

    public static string Recht_Description_227_Wareneingang
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => RechtResources.ResourceManager.GetString(nameof (Recht_Description_227_Wareneingang), RechtResources.resourceCulture);
    }

    public static string Recht_Description_228_KorrekturUmbuchung
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => RechtResources.ResourceManager.GetString(nameof (Recht_Description_228_KorrekturUmbuchung), RechtResources.resourceCulture);
    }

    public static string Recht_Description_229_Inventur
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => RechtResources.ResourceManager.GetString(nameof (Recht_Description_229_Inventur), RechtResources.resourceCulture);
    }

    public static string Recht_Description_23_Pakethinzufuegen
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => RechtResources.ResourceManager.GetString(nameof (Recht_Description_23_Pakethinzufuegen), RechtResources.resourceCulture);
    }

    public static string Recht_Description_230_Lagerbewertung
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => RechtResources.ResourceManager.GetString(nameof (Recht_Description_230_Lagerbewertung), RechtResources.resourceCulture);
    }

    public static string Recht_Description_231_Lager
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => RechtResources.ResourceManager.GetString(nameof (Recht_Description_231_Lager), RechtResources.resourceCulture);
    }

    public static string Recht_Description_232_Kunden
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => RechtResources.ResourceManager.GetString(nameof (Recht_Description_232_Kunden), RechtResources.resourceCulture);
    }

    public static string Recht_Description_233_Kontodaten
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => RechtResources.ResourceManager.GetString(nameof (Recht_Description_233_Kontodaten), RechtResources.resourceCulture);
    }

    public static string Recht_Description_234_Kundengruppen
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => RechtResources.ResourceManager.GetString(nameof (Recht_Description_234_Kundengruppen), RechtResources.resourceCulture);
    }

    public static string Recht_Description_235_Kundenkategorien
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => RechtResources.ResourceManager.GetString(nameof (Recht_Description_235_Kundenkategorien), RechtResources.resourceCulture);
    }

    public static string Recht_Description_236_Doublettenerkennung
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => RechtResources.ResourceManager.GetString(nameof (Recht_Description_236_Doublettenerkennung), RechtResources.resourceCulture);
    }

    public static string Recht_Description_237_Verkauf
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => RechtResources.ResourceManager.GetString(nameof (Recht_Description_237_Verkauf), RechtResources.resourceCulture);
    }

    /// <summary>
    /// Every getter in this class reads through the shared RechtResources.ResourceManager. A change
    /// to that manager or to the culture field affects all permission texts at once.
    /// </summary>
    public static string Recht_Description_24_Auftragsuebersicht
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => RechtResources.ResourceManager.GetString(nameof (Recht_Description_24_Auftragsuebersicht), RechtResources.resourceCulture);
    }

    public static string Recht_Description_240_Preisliste
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => RechtResources.ResourceManager.GetString(nameof (Recht_Description_240_Preisliste), RechtResources.resourceCulture);
    }

    public static string Recht_Description_241_Auftraegexml
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => RechtResources.ResourceManager.GetString(nameof (Recht_Description_241_Auftraegexml), RechtResources.resourceCulture);
    }

    public static string Recht_Description_242_Auftragsattribute
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => RechtResources.ResourceManager.GetString(nameof (Recht_Description_242_Auftragsattribute), RechtResources.resourceCulture);
    }

    public static string Recht_Description_243_Auftragsfarben
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => RechtResources.ResourceManager.GetString(nameof (Recht_Description_243_Auftragsfarben), RechtResources.resourceCulture);
    }

    public static string Recht_Description_244_Zahlungen
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => RechtResources.ResourceManager.GetString(nameof (Recht_Description_244_Zahlungen), RechtResources.resourceCulture);
    }

    public static string Recht_Description_245_OffenePosten
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => RechtResources.ResourceManager.GetString(nameof (Recht_Description_245_OffenePosten), RechtResources.resourceCulture);
    }

    public static string Recht_Description_246_Zahlungsabgleich
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => RechtResources.ResourceManager.GetString(nameof (Recht_Description_246_Zahlungsabgleich), RechtResources.resourceCulture);
    }

    public static string Recht_Description_247_Mahnlauf
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => RechtResources.ResourceManager.GetString(nameof (Recht_Description_247_Mahnlauf), RechtResources.resourceCulture);
    }

    public static string Recht_Description_248_Buchungsdatenveraltet
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => RechtResources.ResourceManager.GetString(nameof (Recht_Description_248_Buchungsdatenveraltet), RechtResources.resourceCulture);
    }

    public static string Recht_Description_249_Zahlungsarten
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => RechtResources.ResourceManager.GetString(nameof (Recht_Description_249_Zahlungsarten), RechtResources.resourceCulture);
    }

    public static string Recht_Description_25_Lagerplatzuebersicht
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => RechtResources.ResourceManager.GetString(nameof (Recht_Description_25_Lagerplatzuebersicht), RechtResources.resourceCulture);
    }

    public static string Recht_Description_250_Mahnstufen
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => RechtResources.ResourceManager.GetString(nameof (Recht_Description_250_Mahnstufen), RechtResources.resourceCulture);
    }

    /// <summary>
    /// The three shipping entries, 251 to 253, read separate keys. A shipping list description can
    /// be translated without touching the general shipping text.
    /// </summary>
    public static string Recht_Description_251_Versand
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => RechtResources.ResourceManager.GetString(nameof (Recht_Description_251_Versand), RechtResources.resourceCulture);
    }

    public static string Recht_Description_252_Versandlistendruck
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => RechtResources.ResourceManager.GetString(nameof (Recht_Description_252_Versandlistendruck), RechtResources.resourceCulture);
    }

    public static string Recht_Description_253_Versandarten
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => RechtResources.ResourceManager.GetString(nameof (Recht_Description_253_Versandarten), RechtResources.resourceCulture);
    }
  }
}
