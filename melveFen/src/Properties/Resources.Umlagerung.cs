/*
 * Exposes, as static read-only string properties of the partial Resources class, the transfer
 * list's column headers, a delete question, two closing texts and a set of FBA country names.
 * Every getter passes its own property name as the key to the shared ResourceManager together with
 * the static resourceCulture field. No property keeps a copy of its text, so each read is a fresh
 * lookup for the culture in effect at that moment.
 */
namespace melveFen.Properties {
    
    // The texts of the transfer overview's lists (Forms/Umlagerung/Uebersicht: column headers, the delete question, the
    // fulfilment inbound's closing) and of the FBA countries (Models/MVCModels/Umlagerung); the first commit holds neither
    // them nor their keys in a resource file: each value is its key.
    public partial class Resources {
        
        /// <summary>
        /// When resourceCulture is null, which it stays until Culture is assigned, GetString
        /// resolves against the calling thread's CurrentUICulture and walks the fallback chain. For
        /// a thread on de-AT it tries de-AT, then de, then the neutral resources, and returns the
        /// first entry it finds.
        /// </summary>
        public static string AskDeleteUmlagerung {
            get {
                // If no culture's resources hold the key, GetString returns null, so a caller that
                // formats or measures this text must allow for null. If no resource set can be
                // found even for the neutral culture, GetString throws
                // MissingManifestResourceException instead.
                return ResourceManager.GetString("AskDeleteUmlagerung", resourceCulture);
            }
        }
        
        /// <summary>
        /// Keys are matched case-sensitively because ResourceManager.IgnoreCase is left at its
        /// default of false. This literal must therefore match the resource entry character for
        /// character.
        /// </summary>
        public static string HeaderNameAnmerkung {
            get {
                return ResourceManager.GetString("HeaderNameAnmerkung", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key literal repeats the property name, but the two are independent. Renaming the
        /// property with a refactoring tool leaves the string unchanged, and the getter keeps
        /// reading the entry under the old key.
        /// </summary>
        public static string HeaderNameArtikelname {
            get {
                return ResourceManager.GetString("HeaderNameArtikelname", resourceCulture);
            }
        }
        
        public static string HeaderNameArtikelnr {
            get {
                return ResourceManager.GetString("HeaderNameArtikelnr", resourceCulture);
            }
        }
        
        public static string HeaderNameAufPicklisten {
            get {
                return ResourceManager.GetString("HeaderNameAufPicklisten", resourceCulture);
            }
        }
        
        public static string HeaderNameAuftragsmenge {
            get {
                return ResourceManager.GetString("HeaderNameAuftragsmenge", resourceCulture);
            }
        }
        
        public static string HeaderNameBereitsGeliefert {
            get {
                return ResourceManager.GetString("HeaderNameBereitsGeliefert", resourceCulture);
            }
        }
        
        /// <summary>
        /// DruckAm, EmailAm and FaxAm are three separate keys with parallel names. A culture whose
        /// resource file lacks one of them gets only that header from the fallback chain, so the
        /// three columns can appear in different languages.
        /// </summary>
        public static string HeaderNameDruckAm {
            get {
                return ResourceManager.GetString("HeaderNameDruckAm", resourceCulture);
            }
        }
        
        public static string HeaderNameEmailAm {
            get {
                return ResourceManager.GetString("HeaderNameEmailAm", resourceCulture);
            }
        }
        
        public static string HeaderNameErstelltam {
            get {
                return ResourceManager.GetString("HeaderNameErstelltam", resourceCulture);
            }
        }
        
        public static string HeaderNameFaxAm {
            get {
                return ResourceManager.GetString("HeaderNameFaxAm", resourceCulture);
            }
        }
        
        public static string HeaderNameFremdbelegnr {
            get {
                return ResourceManager.GetString("HeaderNameFremdbelegnr", resourceCulture);
            }
        }
        
        public static string HeaderNameGesamtmenge {
            get {
                return ResourceManager.GetString("HeaderNameGesamtmenge", resourceCulture);
            }
        }
        
        public static string HeaderNameHinweis {
            get {
                return ResourceManager.GetString("HeaderNameHinweis", resourceCulture);
            }
        }
        
        public static string HeaderNameKommentar {
            get {
                return ResourceManager.GetString("HeaderNameKommentar", resourceCulture);
            }
        }
        
        /// <summary>
        /// HeaderNameLager, HeaderNameQuelllager and HeaderNameZiellager are unrelated keys.
        /// Editing the text of one leaves the other two untouched, so wording that must match
        /// across them has to be kept in step by hand.
        /// </summary>
        public static string HeaderNameLager {
            get {
                return ResourceManager.GetString("HeaderNameLager", resourceCulture);
            }
        }
        
        public static string HeaderNameLieferartikelnr {
            get {
                return ResourceManager.GetString("HeaderNameLieferartikelnr", resourceCulture);
            }
        }
        
        public static string HeaderNameMenge {
            get {
                return ResourceManager.GetString("HeaderNameMenge", resourceCulture);
            }
        }
        
        public static string HeaderNameMengeGeliefert {
            get {
                return ResourceManager.GetString("HeaderNameMengeGeliefert", resourceCulture);
            }
        }
        
        public static string HeaderNameOffeneAuftragsmenge {
            get {
                return ResourceManager.GetString("HeaderNameOffeneAuftragsmenge", resourceCulture);
            }
        }
        
        public static string HeaderNamePos {
            get {
                return ResourceManager.GetString("HeaderNamePos", resourceCulture);
            }
        }
        
        public static string HeaderNamePrioritaet {
            get {
                return ResourceManager.GetString("HeaderNamePrioritaet", resourceCulture);
            }
        }
        
        public static string HeaderNameQuelllager {
            get {
                return ResourceManager.GetString("HeaderNameQuelllager", resourceCulture);
            }
        }
        
        public static string HeaderNameStatus {
            get {
                return ResourceManager.GetString("HeaderNameStatus", resourceCulture);
            }
        }
        
        public static string HeaderNameUmlagerung {
            get {
                return ResourceManager.GetString("HeaderNameUmlagerung", resourceCulture);
            }
        }
        
        public static string HeaderNameVariationsArtikel {
            get {
                return ResourceManager.GetString("HeaderNameVariationsArtikel", resourceCulture);
            }
        }
        
        public static string HeaderNameVersendet {
            get {
                return ResourceManager.GetString("HeaderNameVersendet", resourceCulture);
            }
        }
        
        public static string HeaderNameVorLieferdatum {
            get {
                return ResourceManager.GetString("HeaderNameVorLieferdatum", resourceCulture);
            }
        }
        
        public static string HeaderNameZiellager {
            get {
                return ResourceManager.GetString("HeaderNameZiellager", resourceCulture);
            }
        }
        
        /// <summary>
        /// The target contact header uses the HeaderName prefix, while the target phone header
        /// further down uses Headername. A search on either spelling alone finds only one of the
        /// pair.
        /// </summary>
        public static string HeaderNameZiellagerAnsprechpartner {
            get {
                return ResourceManager.GetString("HeaderNameZiellagerAnsprechpartner", resourceCulture);
            }
        }
        
        public static string HeaderNameZielmarktplatz {
            get {
                return ResourceManager.GetString("HeaderNameZielmarktplatz", resourceCulture);
            }
        }
        
        public static string HeaderNameZulauf {
            get {
                return ResourceManager.GetString("HeaderNameZulauf", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key and HeaderUmlagerungsTyp drop the Name part of the prefix. Any scheme that
        /// builds header keys as a fixed prefix plus a column name cannot reach these two.
        /// </summary>
        public static string HeaderRueckhaltegrund {
            get {
                return ResourceManager.GetString("HeaderRueckhaltegrund", resourceCulture);
            }
        }
        
        public static string HeaderUmlagerungsTyp {
            get {
                return ResourceManager.GetString("HeaderUmlagerungsTyp", resourceCulture);
            }
        }
        
        /// <summary>
        /// From here the prefix is spelt Headername with a lower-case n, which makes these keys
        /// distinct from HeaderName ones under the case-sensitive match. This key also contains ü,
        /// and the lookup does not normalise Unicode. A precomposed ü and a u followed by a
        /// combining diaeresis are different strings, so the lookup returns null if the resource
        /// entry uses the other form.
        /// </summary>
        public static string HeadernameBestandsführungAktiv {
            get {
                return ResourceManager.GetString("HeadernameBestandsführungAktiv", resourceCulture);
            }
        }
        
        public static string HeadernameBezugsAuftragsnr {
            get {
                return ResourceManager.GetString("HeadernameBezugsAuftragsnr", resourceCulture);
            }
        }
        
        public static string HeadernameExterneBestellNr {
            get {
                return ResourceManager.GetString("HeadernameExterneBestellNr", resourceCulture);
            }
        }
        
        public static string HeadernameFreiposition {
            get {
                return ResourceManager.GetString("HeadernameFreiposition", resourceCulture);
            }
        }
        
        public static string HeadernameLagerbestand {
            get {
                return ResourceManager.GetString("HeadernameLagerbestand", resourceCulture);
            }
        }
        
        public static string HeadernameLagerbestandStartlager {
            get {
                return ResourceManager.GetString("HeadernameLagerbestandStartlager", resourceCulture);
            }
        }
        
        public static string HeadernameLagerbestandZiellager {
            get {
                return ResourceManager.GetString("HeadernameLagerbestandZiellager", resourceCulture);
            }
        }
        
        public static string HeadernamePicklistenStatus {
            get {
                return ResourceManager.GetString("HeadernamePicklistenStatus", resourceCulture);
            }
        }
        
        public static string HeadernameProzentGeliefert {
            get {
                return ResourceManager.GetString("HeadernameProzentGeliefert", resourceCulture);
            }
        }
        
        public static string HeadernameReserviert {
            get {
                return ResourceManager.GetString("HeadernameReserviert", resourceCulture);
            }
        }
        
        public static string HeadernameVariation {
            get {
                return ResourceManager.GetString("HeadernameVariation", resourceCulture);
            }
        }
        
        public static string HeadernameVersandart {
            get {
                return ResourceManager.GetString("HeadernameVersandart", resourceCulture);
            }
        }
        
        public static string HeadernameZiellagerTelefon {
            get {
                return ResourceManager.GetString("HeadernameZiellagerTelefon", resourceCulture);
            }
        }
        
        public static string HeadernameZusatzgewicht {
            get {
                return ResourceManager.GetString("HeadernameZusatzgewicht", resourceCulture);
            }
        }
        
        /// <summary>
        /// Unlike the header keys, these two begin with Umlagerung_ and are split by underscores,
        /// and the resource entries must repeat them exactly. The header and the failure message
        /// are looked up separately and can resolve from different cultures.
        /// </summary>
        public static string Umlagerung_DRADERIO_Close_Header {
            get {
                return ResourceManager.GetString("Umlagerung_DRADERIO_Close_Header", resourceCulture);
            }
        }
        
        public static string Umlagerung_DRADERIO_Close_Message_Failed {
            get {
                return ResourceManager.GetString("Umlagerung_DRADERIO_Close_Message_Failed", resourceCulture);
            }
        }
        
        /// <summary>
        /// The country keys share the prefix Umlagerungen_FBA_Land_ (plural, unlike the Umlagerung_
        /// keys above) and end in a code. A code added to the resource file gets no typed accessor
        /// until a property is written here, though ResourceManager.GetString can still read it by
        /// name.
        /// </summary>
        public static string Umlagerungen_FBA_Land_AU {
            get {
                // For DE the key is exactly Umlagerungen_FBA_Land_DE. A key built from a
                // lower-case code, such as Umlagerungen_FBA_Land_de, returns null because the
                // match is case-sensitive.
                return ResourceManager.GetString("Umlagerungen_FBA_Land_AU", resourceCulture);
            }
        }
        
        public static string Umlagerungen_FBA_Land_BE {
            get {
                return ResourceManager.GetString("Umlagerungen_FBA_Land_BE", resourceCulture);
            }
        }
        
        public static string Umlagerungen_FBA_Land_BR {
            get {
                return ResourceManager.GetString("Umlagerungen_FBA_Land_BR", resourceCulture);
            }
        }
        
        public static string Umlagerungen_FBA_Land_CA {
            get {
                return ResourceManager.GetString("Umlagerungen_FBA_Land_CA", resourceCulture);
            }
        }
        
        /// <summary>
        /// This suffix has five letters, whereas every other country suffix here has two. Code that
        /// assumes two-letter suffixes would never produce this key.
        /// </summary>
        public static string Umlagerungen_FBA_Land_COMTR {
            get {
                return ResourceManager.GetString("Umlagerungen_FBA_Land_COMTR", resourceCulture);
            }
        }
        
        public static string Umlagerungen_FBA_Land_DE {
            get {
                return ResourceManager.GetString("Umlagerungen_FBA_Land_DE", resourceCulture);
            }
        }
        
        public static string Umlagerungen_FBA_Land_ES {
            get {
                return ResourceManager.GetString("Umlagerungen_FBA_Land_ES", resourceCulture);
            }
        }
        
        public static string Umlagerungen_FBA_Land_FR {
            get {
                return ResourceManager.GetString("Umlagerungen_FBA_Land_FR", resourceCulture);
            }
        }
        
        public static string Umlagerungen_FBA_Land_GB {
            get {
                return ResourceManager.GetString("Umlagerungen_FBA_Land_GB", resourceCulture);
            }
        }
        
        public static string Umlagerungen_FBA_Land_IT {
            get {
                return ResourceManager.GetString("Umlagerungen_FBA_Land_IT", resourceCulture);
            }
        }
        
        public static string Umlagerungen_FBA_Land_MX {
            get {
                return ResourceManager.GetString("Umlagerungen_FBA_Land_MX", resourceCulture);
            }
        }
        
        public static string Umlagerungen_FBA_Land_NL {
            get {
                return ResourceManager.GetString("Umlagerungen_FBA_Land_NL", resourceCulture);
            }
        }
        
        public static string Umlagerungen_FBA_Land_PL {
            get {
                return ResourceManager.GetString("Umlagerungen_FBA_Land_PL", resourceCulture);
            }
        }
        
        public static string Umlagerungen_FBA_Land_SE {
            get {
                return ResourceManager.GetString("Umlagerungen_FBA_Land_SE", resourceCulture);
            }
        }
        
        /// <summary>
        /// Assigning Resources.Culture changes the result of every getter in this file at once,
        /// because all of them pass the same static resourceCulture field. Setting it back to null
        /// returns lookups to each thread's CurrentUICulture.
        /// </summary>
        public static string Umlagerungen_FBA_Land_US {
            get {
                return ResourceManager.GetString("Umlagerungen_FBA_Land_US", resourceCulture);
            }
        }
    }
}
