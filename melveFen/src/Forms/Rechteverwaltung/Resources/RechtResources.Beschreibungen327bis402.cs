/*
 * Supplies description texts for numbered rights as public static read-only string properties of
 * RechtResources. Each getter hands one fixed key, built from a number and a run-together label,
 * plus resourceCulture to ResourceManager.GetString and returns that result directly, so nothing
 * is cached here and every read repeats the lookup. The getters share only those two members and
 * need no call order among themselves; whatever resourceCulture holds at the moment of a read
 * decides which culture the lookup asks for. The using directive supplies MethodImplAttribute and
 * MethodImplOptions for the NoInlining mark carried by every getter.
 */
using System.Runtime.CompilerServices;

namespace melveFen.Forms.Rechteverwaltung.Resources
{
    public partial class RechtResources
    {
        /// <summary>
        /// The key literal is spelled exactly like the property name, so a reader can go from a
        /// caller's property to the resource entry by the same text; edit the literal alone and the
        /// getter reads a different entry while every caller still compiles.
        /// </summary>
        public static string Recht_Description_327_Zahlungsabgleich
        {
            // NoInlining keeps each getter a separate method call, so the lookup runs on every
            // access with the culture held in resourceCulture at that moment, and a culture change
            // takes effect on the next read instead of being frozen at a call site.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("Recht_Description_327_Zahlungsabgleich", resourceCulture); }
        }
        /// <summary>
        /// Label words are joined with no separator, as in Zahlungsanbieter plus anlegen plus
        /// bearbeiten; GetString receives the literal verbatim, so inserting a space or underscore
        /// into it changes which entry is requested.
        /// </summary>
        public static string Recht_Description_328_Zahlungsanbieteranlegenbearbeiten
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("Recht_Description_328_Zahlungsanbieteranlegenbearbeiten", resourceCulture); }
        }
        /// <summary>
        /// No check follows the GetString call, so whatever it returns for this key, including its
        /// result for an entry the resources lack, reaches the caller unchanged; handling of that
        /// case is left to the caller.
        /// </summary>
        public static string Recht_Description_329_Kontenabgleichen
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("Recht_Description_329_Kontenabgleichen", resourceCulture); }
        }
        /// <summary>
        /// Members follow the text order of their names, with the underscore sorting before digits,
        /// not numeric order: 33_ comes after 329_ because the second digit 3 exceeds 2, and before
        /// 330_ because _ sorts ahead of 0.
        /// </summary>
        public static string Recht_Description_33_Inventurdetails
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("Recht_Description_33_Inventurdetails", resourceCulture); }
        }
        /// <summary>
        /// The getter never assigns resourceCulture; a read made before anything sets it passes
        /// along whatever value that member holds then, and a later change affects only later
        /// reads.
        /// </summary>
        public static string Recht_Description_330_Umsaetzeeinsehen
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("Recht_Description_330_Umsaetzeeinsehen", resourceCulture); }
        }
        public static string Recht_Description_331_Zahlungenbearbeitenzuweisen
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("Recht_Description_331_Zahlungenbearbeitenzuweisen", resourceCulture); }
        }
        /// <summary>
        /// Only a getter is declared, so assignments to this property do not compile; being static,
        /// it is read through the type name and needs no RechtResources instance.
        /// </summary>
        public static string Recht_Description_332_Eingaengeeinsehen
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("Recht_Description_332_Eingaengeeinsehen", resourceCulture); }
        }
        public static string Recht_Description_333_Zahlungsetzen
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("Recht_Description_333_Zahlungsetzen", resourceCulture); }
        }
        public static string Recht_Description_334_Rueckhaltegruende
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("Recht_Description_334_Rueckhaltegruende", resourceCulture); }
        }
        public static string Recht_Description_335_Retouren
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("Recht_Description_335_Retouren", resourceCulture); }
        }
        public static string Recht_Description_336_Korrekturbetragbearbeiten
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("Recht_Description_336_Korrekturbetragbearbeiten", resourceCulture); }
        }
        public static string Recht_Description_337_Statussetzen
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("Recht_Description_337_Statussetzen", resourceCulture); }
        }
        public static string Recht_Description_338_Ersatzauftraganlegen
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("Recht_Description_338_Ersatzauftraganlegen", resourceCulture); }
        }
        /// <summary>
        /// Shares its label with 338 but passes its own key with 339, so the two rights get
        /// separately stored texts that can differ or match independently of each other.
        /// </summary>
        public static string Recht_Description_339_Ersatzauftraganlegen
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("Recht_Description_339_Ersatzauftraganlegen", resourceCulture); }
        }
        public static string Recht_Description_340_Artikeluebersicht
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("Recht_Description_340_Artikeluebersicht", resourceCulture); }
        }
        public static string Recht_Description_341_Beschaffungsuebersicht
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("Recht_Description_341_Beschaffungsuebersicht", resourceCulture); }
        }
        public static string Recht_Description_342_Lageruebersicht
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("Recht_Description_342_Lageruebersicht", resourceCulture); }
        }
        public static string Recht_Description_343_Kundenuebersicht
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("Recht_Description_343_Kundenuebersicht", resourceCulture); }
        }
        /// <summary>
        /// Each access costs one GetString call; a caller reading this text in a loop gets a fresh
        /// lookup every time, and keeping the first result in a local freezes it to the culture in
        /// effect at that first read.
        /// </summary>
        public static string Recht_Description_344_Verkaufsuebersicht
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("Recht_Description_344_Verkaufsuebersicht", resourceCulture); }
        }
        public static string Recht_Description_345_Zahlungen
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("Recht_Description_345_Zahlungen", resourceCulture); }
        }
        public static string Recht_Description_346_Versanduebersicht
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("Recht_Description_346_Versanduebersicht", resourceCulture); }
        }
        public static string Recht_Description_347_Retourenuebersicht
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("Recht_Description_347_Retourenuebersicht", resourceCulture); }
        }
        /// <summary>
        /// The key holds both the number 348 and the label; changing either part in the literal
        /// alone requests a different entry, while changing it in the property name alone affects
        /// only the callers.
        /// </summary>
        public static string Recht_Description_348_Marktplatzuebersicht
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("Recht_Description_348_Marktplatzuebersicht", resourceCulture); }
        }
        public static string Recht_Description_349_Onlineshop
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("Recht_Description_349_Onlineshop", resourceCulture); }
        }
        /// <summary>
        /// By the same name ordering, 35_ sits after 349_ since 5 exceeds 4 at the third position
        /// after the shared 3, and before 350_ since _ precedes 0; a search by numeric order alone
        /// would look for it elsewhere.
        /// </summary>
        public static string Recht_Description_35_AktBestaendeuebernehmen
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("Recht_Description_35_AktBestaendeuebernehmen", resourceCulture); }
        }
        public static string Recht_Description_350_Statistik
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("Recht_Description_350_Statistik", resourceCulture); }
        }
        public static string Recht_Description_352_Toolbar
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("Recht_Description_352_Toolbar", resourceCulture); }
        }
        /// <summary>
        /// The property is public, so code outside this namespace may bind to it by name; renaming
        /// or removing it breaks those callers at compile time.
        /// </summary>
        public static string Recht_Description_353_Nachschub
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("Recht_Description_353_Nachschub", resourceCulture); }
        }
        public static string Recht_Description_354_Zahlungsausgangeinsehen
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("Recht_Description_354_Zahlungsausgangeinsehen", resourceCulture); }
        }
        public static string Recht_Description_355_Zahlungsausgangbearbeiten
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("Recht_Description_355_Zahlungsausgangbearbeiten", resourceCulture); }
        }
        public static string Recht_Description_356_Zahlungsausgangsenden
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("Recht_Description_356_Zahlungsausgangsenden", resourceCulture); }
        }
        /// <summary>
        /// This key and the ManuellenWorkflowausfuehren keys are different literals; reading one
        /// never yields the text stored under another.
        /// </summary>
        public static string Recht_Description_358_ManuelleWorkflows
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("Recht_Description_358_ManuelleWorkflows", resourceCulture); }
        }
        public static string Recht_Description_359_Artikelanlegen
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("Recht_Description_359_Artikelanlegen", resourceCulture); }
        }
        /// <summary>
        /// 36_ follows 359_ because its second digit 6 exceeds 5, and precedes 360_ because _ sorts
        /// before 0.
        /// </summary>
        public static string Recht_Description_36_Inventurbuchen
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("Recht_Description_36_Inventurbuchen", resourceCulture); }
        }
        public static string Recht_Description_360_Artikelkopiereneinfuegen
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("Recht_Description_360_Artikelkopiereneinfuegen", resourceCulture); }
        }
        /// <summary>
        /// The body is a single expression with no branch, so there is no path that returns
        /// anything other than GetString's own result for this key and culture.
        /// </summary>
        public static string Recht_Description_361_Artikelduplizieren
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("Recht_Description_361_Artikelduplizieren", resourceCulture); }
        }
        public static string Recht_Description_362_AktivInaktivsetzen
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("Recht_Description_362_AktivInaktivsetzen", resourceCulture); }
        }
        public static string Recht_Description_363_Kategorieanlegen
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("Recht_Description_363_Kategorieanlegen", resourceCulture); }
        }
        public static string Recht_Description_364_Kategoriedetailsoeffnen
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("Recht_Description_364_Kategoriedetailsoeffnen", resourceCulture); }
        }
        /// <summary>
        /// Within these getters the number is only part of the lookup text; no arithmetic or range
        /// check applies to it, so 365 is treated like any other characters of the key.
        /// </summary>
        public static string Recht_Description_365_Artikelverwaltung
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("Recht_Description_365_Artikelverwaltung", resourceCulture); }
        }
        public static string Recht_Description_366_Artikelbestand
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("Recht_Description_366_Artikelbestand", resourceCulture); }
        }
        public static string Recht_Description_368_Preise
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("Recht_Description_368_Preise", resourceCulture); }
        }
        public static string Recht_Description_369_VerknuepfteArtikel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("Recht_Description_369_VerknuepfteArtikel", resourceCulture); }
        }
        /// <summary>
        /// 37_ falls between 369_ and 370_ by the same rule: 7 beats 6 at the second digit, and _
        /// precedes 0 when compared with 370_.
        /// </summary>
        public static string Recht_Description_37_Inventurpositionenaendern
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("Recht_Description_37_Inventurpositionenaendern", resourceCulture); }
        }
        public static string Recht_Description_370_eBayVorlagen
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("Recht_Description_370_eBayVorlagen", resourceCulture); }
        }
        public static string Recht_Description_371_AttributeMerkmale
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("Recht_Description_371_AttributeMerkmale", resourceCulture); }
        }
        /// <summary>
        /// Two reads of this property under different resourceCulture values may return different
        /// strings, so a copy stored from an earlier read need not equal a later read.
        /// </summary>
        public static string Recht_Description_372_Gesamtsummenanzeigen
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("Recht_Description_372_Gesamtsummenanzeigen", resourceCulture); }
        }
        public static string Recht_Description_373_Auftraegeanlegen
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("Recht_Description_373_Auftraegeanlegen", resourceCulture); }
        }
        public static string Recht_Description_374_Auftraegebearbeiten
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("Recht_Description_374_Auftraegebearbeiten", resourceCulture); }
        }
        /// <summary>
        /// This property neither grants nor checks right 375; it only returns the description text
        /// stored under its key.
        /// </summary>
        public static string Recht_Description_375_Auftraegeloeschen
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("Recht_Description_375_Auftraegeloeschen", resourceCulture); }
        }
        public static string Recht_Description_376_Auftraegeduplizieren
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("Recht_Description_376_Auftraegeduplizieren", resourceCulture); }
        }
        /// <summary>
        /// The key contains ß, which GetString receives unchanged as part of the literal; an entry
        /// spelled with ss instead is not the same literal, so both spellings must agree character
        /// for character.
        /// </summary>
        public static string Recht_Description_377_AuftraegeohneVersandabschließen
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("Recht_Description_377_AuftraegeohneVersandabschließen", resourceCulture); }
        }
        public static string Recht_Description_378_Auftraegezurueckhalten
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("Recht_Description_378_Auftraegezurueckhalten", resourceCulture); }
        }
        public static string Recht_Description_379_Auftragsprioritaetaendern
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("Recht_Description_379_Auftragsprioritaetaendern", resourceCulture); }
        }
        /// <summary>
        /// 38_ lies between 379_ and 380_, since 8 exceeds 7 at the second digit and _ sorts ahead
        /// of 0.
        /// </summary>
        public static string Recht_Description_38_Minusbuchung
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("Recht_Description_38_Minusbuchung", resourceCulture); }
        }
        public static string Recht_Description_380_WMSLieferoptionenaendern
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("Recht_Description_380_WMSLieferoptionenaendern", resourceCulture); }
        }
        public static string Recht_Description_381_Abonnementsanlegen
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("Recht_Description_381_Abonnementsanlegen", resourceCulture); }
        }
        /// <summary>
        /// 381 and 382 differ only in number and final verb; their keys share the prefix up to
        /// Abonnements, but GetString takes each literal as a whole, so the shared prefix gives no
        /// fallback from one to the other.
        /// </summary>
        public static string Recht_Description_382_Abonnementsbearbeiten
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("Recht_Description_382_Abonnementsbearbeiten", resourceCulture); }
        }
        public static string Recht_Description_383_Auftraegeausliefern
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("Recht_Description_383_Auftraegeausliefern", resourceCulture); }
        }
        /// <summary>
        /// Like every getter here, this one adds no formatting, trimming or placeholder filling to
        /// the returned text; any format items the text contains are left for the caller to fill.
        /// </summary>
        public static string Recht_Description_384_Picklisteerstellen
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("Recht_Description_384_Picklisteerstellen", resourceCulture); }
        }
        public static string Recht_Description_385_Auftraegestornieren
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("Recht_Description_385_Auftraegestornieren", resourceCulture); }
        }
        public static string Recht_Description_386_AuftraegeStornorueckgaengig
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("Recht_Description_386_AuftraegeStornorueckgaengig", resourceCulture); }
        }
        /// <summary>
        /// 387, 396 and 400 carry the same label but distinct numbers, so each of the three getters
        /// requests its own entry and may return different text even though the names end alike.
        /// </summary>
        public static string Recht_Description_387_ManuellenWorkflowausfuehren
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("Recht_Description_387_ManuellenWorkflowausfuehren", resourceCulture); }
        }
        public static string Recht_Description_388_Auftraege
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("Recht_Description_388_Auftraege", resourceCulture); }
        }
        public static string Recht_Description_389_Angebote
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("Recht_Description_389_Angebote", resourceCulture); }
        }
        /// <summary>
        /// 39_ sits between 389_ and 390_: 9 exceeds 8 at the second digit, and _ precedes 0.
        /// </summary>
        public static string Recht_Description_39_Plusbuchung
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("Recht_Description_39_Plusbuchung", resourceCulture); }
        }
        public static string Recht_Description_390_Rechnungen
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("Recht_Description_390_Rechnungen", resourceCulture); }
        }
        /// <summary>
        /// Keys 391, 401 and 402 share the stem Rechnungskorrekturen; the getters treat them as
        /// unrelated texts and link none of them to another.
        /// </summary>
        public static string Recht_Description_391_Rechnungskorrekturen
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("Recht_Description_391_Rechnungskorrekturen", resourceCulture); }
        }
        public static string Recht_Description_392_Angeboteanlegen
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("Recht_Description_392_Angeboteanlegen", resourceCulture); }
        }
        /// <summary>
        /// The key strings are ordinary literals, not checked against the resources when compiling,
        /// so a misspelled key compiles and only shows its effect when the getter runs.
        /// </summary>
        public static string Recht_Description_393_Angebotebearbeiten
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("Recht_Description_393_Angebotebearbeiten", resourceCulture); }
        }
        public static string Recht_Description_394_Angeboteduplizieren
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("Recht_Description_394_Angeboteduplizieren", resourceCulture); }
        }
        public static string Recht_Description_395_Angeboteloeschen
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("Recht_Description_395_Angeboteloeschen", resourceCulture); }
        }
        public static string Recht_Description_396_ManuellenWorkflowausfuehren
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("Recht_Description_396_ManuellenWorkflowausfuehren", resourceCulture); }
        }
        /// <summary>
        /// 397, 398 and 399 each pass a different literal, so the three texts load independently
        /// and an absent entry for one does not change what the other two return.
        /// </summary>
        public static string Recht_Description_397_Rechnungenerstellen
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("Recht_Description_397_Rechnungenerstellen", resourceCulture); }
        }
        public static string Recht_Description_398_Rechnungenbearbeiten
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("Recht_Description_398_Rechnungenbearbeiten", resourceCulture); }
        }
        public static string Recht_Description_399_Rechnungsentwuerfeloeschen
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("Recht_Description_399_Rechnungsentwuerfeloeschen", resourceCulture); }
        }
        /// <summary>
        /// 4_ comes after 399_ because its first digit 4 exceeds 3, and before 40_ because _ sorts
        /// ahead of 0; the single-digit number does not put it at the top of the list.
        /// </summary>
        public static string Recht_Description_4_NeuenArtikelanlegen
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("Recht_Description_4_NeuenArtikelanlegen", resourceCulture); }
        }
        public static string Recht_Description_40_Umlagerung
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("Recht_Description_40_Umlagerung", resourceCulture); }
        }
        public static string Recht_Description_400_ManuellenWorkflowausfuehren
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("Recht_Description_400_ManuellenWorkflowausfuehren", resourceCulture); }
        }
        public static string Recht_Description_401_Rechnungskorrekturenerstellen
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("Recht_Description_401_Rechnungskorrekturenerstellen", resourceCulture); }
        }
        /// <summary>
        /// The static getter takes no lock and keeps no state of its own; concurrent readers each
        /// make their own GetString call, sharing only ResourceManager and resourceCulture as read
        /// at that moment.
        /// </summary>
        public static string Recht_Description_402_Rechnungskorrekturenbearbeiten
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResourceManager.GetString("Recht_Description_402_Rechnungskorrekturenbearbeiten", resourceCulture); }
        }
    }
}
