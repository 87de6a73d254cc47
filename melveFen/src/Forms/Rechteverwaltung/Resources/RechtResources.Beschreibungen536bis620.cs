/*
 * Supplies permission description texts as read-only static string properties on the partial class
 * RechtResources, one property per permission number in its name. Every getter gets its resource
 * key by calling btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA with an integer literal of its
 * own. It then passes that key, together with the class-wide resourceCulture, to the class-wide
 * ResourceManager. Those two members are the only state the getters share, so changing
 * resourceCulture changes the language of every property here at once. No getter calls another or
 * depends on one having been read first, so they can be read in any order.
 */
namespace melveFen.Forms.Rechteverwaltung.Resources {
    public partial class RechtResources {
        
        /// <summary>
        /// Each getter returns the text for one permission, looked up by key in the culture held in
        /// resourceCulture. ResourceManager.GetString uses the current UI culture when that culture is
        /// null. When the requested culture has no entry, it falls back to parent cultures and then
        /// to the neutral resources. It returns null only when no culture has the key, so callers
        /// that show this text directly should allow for null.
        /// </summary>
        public static string Recht_Description_536_Lieferant {
            // NoInlining keeps every getter a separate method, so the key lookup runs on each read
            // and is never folded into the caller. The result is not cached here, so a change of
            // resourceCulture takes effect on the next read.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The key is computed again on every read. ol99ukmDA is called with 1470366, and
                // its return value goes straight to GetString without being checked or stored. If
                // that call throws, nothing here catches it and the exception reaches the caller.
                // If it returns null, GetString throws ArgumentNullException instead of returning
                // text.
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1470366), resourceCulture);
            }
        }
        
        /// <summary>
        /// Built the same way as the getter above; only the integer passed to ol99ukmDA differs.
        /// The digits in the property name play no part in the lookup, so the text a caller
        /// receives is decided entirely by that argument and by the resource entries, not by the
        /// name.
        /// </summary>
        public static string Recht_Description_537_Substatistiken {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // GetString matches the key against entry names case-sensitively unless the
                // ResourceManager has IgnoreCase set. The string that ol99ukmDA returns for
                // 1470432 therefore has to equal the entry name character for character, or the
                // lookup falls back as described above.
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1470432), resourceCulture);
            }
        }
        
        /// <summary>
        /// There is no setter, so callers can only read this text. Changing what is shown means
        /// changing the resource entry behind this key, or pointing resourceCulture at a culture
        /// that holds a different entry.
        /// </summary>
        public static string Recht_Description_538_Artikelstatistik {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1470508), resourceCulture);
            }
        }
        
        /// <summary>
        /// Every read repeats the whole lookup, including the ol99ukmDA call. Code that reads this
        /// property inside a loop, for example once per row of a list, pays for one key computation
        /// and one resource lookup on each pass.
        /// </summary>
        public static string Recht_Description_539_Lieferantenstatistik {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1470588), resourceCulture);
            }
        }
        
        /// <summary>
        /// The getters are ordered by their names as text, not by number, which is why 54 sits
        /// between 539 and 540. Callers bind to each property by name, so the position in the file
        /// has no effect at run time.
        /// </summary>
        public static string Recht_Description_54_Sammelkommissionierung {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Passes 1470676 to ol99ukmDA. Recht_Description_608_Sammelkommissionierung
                // further down carries the same word but passes 1475702, so the two read separate
                // entries and can hold different texts.
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1470676), resourceCulture);
            }
        }
        
        /// <summary>
        /// When resourceCulture is null, the culture comes from the calling thread's
        /// CurrentUICulture at the moment of each read. Two threads with different UI cultures can
        /// therefore get different texts from this same getter.
        /// </summary>
        public static string Recht_Description_540_Kundenstatistik {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The first read for a given culture makes the ResourceManager load that culture's
                // resource set. Later reads of any getter here for the same culture are served
                // from it rather than loaded again.
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1470766), resourceCulture);
            }
        }
        
        /// <summary>
        /// If the ResourceManager finds no usable resources at all, not even neutral ones,
        /// GetString throws MissingManifestResourceException rather than returning null. Nothing in
        /// this getter catches it, so it reaches whoever reads the property.
        /// </summary>
        public static string Recht_Description_541_Importfilteranlegenbearbeiten {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1470844), resourceCulture);
            }
        }
        
        /// <summary>
        /// The property takes no culture parameter. A caller that wants this text in another
        /// language has to change resourceCulture, and that affects every other reader of these
        /// properties as well.
        /// </summary>
        public static string Recht_Description_542_Logbucheinsehen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1470950), resourceCulture);
            }
        }
        
        /// <summary>
        /// Recht_Description_543, 544 and 545 share the word ManuelleWorkflows in their names. They
        /// pass 1471028, 1471110 and 1471192 respectively, so each reads its own resource entry.
        /// The shared name part says nothing about whether their texts match.
        /// </summary>
        public static string Recht_Description_543_ManuelleWorkflows {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1471028), resourceCulture);
            }
        }
        
        /// <summary>
        /// A read here never touches the entries for 543 or 545. If only this key lacks an entry,
        /// only this property falls back or yields null, while its neighbours still return their
        /// own text.
        /// </summary>
        public static string Recht_Description_544_ManuelleWorkflows {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1471110), resourceCulture);
            }
        }
        
        /// <summary>
        /// None of the three ManuelleWorkflows getters reads another one's key. Removing or
        /// renumbering one of them leaves the other two returning exactly what they did before.
        /// </summary>
        public static string Recht_Description_545_ManuelleWorkflows {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1471192), resourceCulture);
            }
        }
        
        /// <summary>
        /// Kunde, together with 547 Kundeanlegen, 548 Kundebearbeiten and 549 Kundeloeschen, forms
        /// a run of adjacent getters. Nothing in their code ties one text to another; each is
        /// looked up on its own.
        /// </summary>
        public static string Recht_Description_546_Kunde {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1471274), resourceCulture);
            }
        }
        
        /// <summary>
        /// The stored string is returned as is, and no formatting with arguments happens here. Any
        /// placeholder inside the text reaches the caller unreplaced, and the caller has to fill it
        /// in with string.Format if it wants the values shown.
        /// </summary>
        public static string Recht_Description_547_Kundeanlegen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1471332), resourceCulture);
            }
        }
        
        public static string Recht_Description_548_Kundebearbeiten {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1471404), resourceCulture);
            }
        }
        
        public static string Recht_Description_549_Kundeloeschen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1471482), resourceCulture);
            }
        }
        
        /// <summary>
        /// Three getters carry Fehlbestandausbuchen in their names: 55 here with 1471556, 58 with
        /// 1474328 and 609 with 1475794. Each argument yields its own key, so editing the text for
        /// one permission leaves the other two unchanged.
        /// </summary>
        public static string Recht_Description_55_Fehlbestandausbuchen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1471556), resourceCulture);
            }
        }
        
        /// <summary>
        /// Like every getter here, this one only returns text. It decides nothing about whether the
        /// permission is granted.
        /// </summary>
        public static string Recht_Description_550_FremdeNotizenloeschenbearbeiten {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1471642), resourceCulture);
            }
        }
        
        /// <summary>
        /// Four getters, 551 to 554, share Auftragteilliefern and pass 1471752, 1471836, 1471920
        /// and 1472004. Code that picks one of them by the word in its name instead of its number
        /// can show the description of a different permission.
        /// </summary>
        public static string Recht_Description_551_Auftragteilliefern {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1471752), resourceCulture);
            }
        }
        
        public static string Recht_Description_552_Auftragteilliefern {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1471836), resourceCulture);
            }
        }
        
        public static string Recht_Description_553_Auftragteilliefern {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1471920), resourceCulture);
            }
        }
        
        public static string Recht_Description_554_Auftragteilliefern {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1472004), resourceCulture);
            }
        }
        
        /// <summary>
        /// Nachdruck appears in five names, 555 to 559, each with a separate argument from 1472088
        /// up to 1472352. For a caller, the property number is the only part of the name that tells
        /// these entries apart.
        /// </summary>
        public static string Recht_Description_555_Nachdruck {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1472088), resourceCulture);
            }
        }
        
        public static string Recht_Description_556_Nachdruck {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1472154), resourceCulture);
            }
        }
        
        public static string Recht_Description_557_Nachdruck {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1472220), resourceCulture);
            }
        }
        
        public static string Recht_Description_558_Nachdruck {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1472286), resourceCulture);
            }
        }
        
        public static string Recht_Description_559_Nachdruck {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1472352), resourceCulture);
            }
        }
        
        /// <summary>
        /// Shares its name part with 59 and 610, which pass 1474510 and 1475952, while this one
        /// passes 1472418. Because each key is separate, a satellite culture can translate one of
        /// the three and leave the others to fall back.
        /// </summary>
        public static string Recht_Description_56_Mengenichtreservieren {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1472418), resourceCulture);
            }
        }
        
        public static string Recht_Description_560_Pakethinzufuegen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1472506), resourceCulture);
            }
        }
        
        public static string Recht_Description_561_Auftragueberspringen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1472586), resourceCulture);
            }
        }
        
        /// <summary>
        /// 562 Plusbuchung here and 601 Plusbuchung further down pass 1472674 and 1475188. Likewise
        /// 563 and 600 Minusbuchung pass 1472744 and 1475116. A translation added for one member of
        /// a pair does not cover the other.
        /// </summary>
        public static string Recht_Description_562_Plusbuchung {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1472674), resourceCulture);
            }
        }
        
        public static string Recht_Description_563_Minusbuchung {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1472744), resourceCulture);
            }
        }
        
        /// <summary>
        /// FreierWareneingang also names 607, which passes 1475618, while this getter passes
        /// 1472816. The two texts are therefore maintained as separate entries in every culture.
        /// </summary>
        public static string Recht_Description_564_FreierWareneingang {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1472816), resourceCulture);
            }
        }
        
        public static string Recht_Description_565_ListenmitdynamischenSQLserweitern {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1472900), resourceCulture);
            }
        }
        
        /// <summary>
        /// Picklisteanlegen appears in four names: 6, 566, 567 and 611, with arguments 1474970,
        /// 1473014, 1473094 and 1476042. The getter for 6 sits much lower, after 599, because a
        /// one-digit number sorts there as text.
        /// </summary>
        public static string Recht_Description_566_Picklisteanlegen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1473014), resourceCulture);
            }
        }
        
        public static string Recht_Description_567_Picklisteanlegen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1473094), resourceCulture);
            }
        }
        
        public static string Recht_Description_568_LagerplatzselektiondurchTouch {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1473174), resourceCulture);
            }
        }
        
        public static string Recht_Description_569_QuadeDorUpdatedurchfuehren {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1473280), resourceCulture);
            }
        }
        
        /// <summary>
        /// Sits between 569 and 570 because of the text ordering of names, as 54 and 55 do. Nothing
        /// depends on that position.
        /// </summary>
        public static string Recht_Description_57_RollendeKommissionierung {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1473378), resourceCulture);
            }
        }
        
        public static string Recht_Description_570_Servicedesk {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1473472), resourceCulture);
            }
        }
        
        /// <summary>
        /// If the entry found for this key holds something other than a string, GetString throws
        /// InvalidOperationException rather than converting it. That exception is not caught here
        /// either.
        /// </summary>
        public static string Recht_Description_571_Abonnementsduplizieren {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1473542), resourceCulture);
            }
        }
        
        public static string Recht_Description_572_Abonnementsloeschen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1473634), resourceCulture);
            }
        }
        
        public static string Recht_Description_573_AufEinkaufslistesetzen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1473720), resourceCulture);
            }
        }
        
        public static string Recht_Description_574_Abonnements {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1473812), resourceCulture);
            }
        }
        
        public static string Recht_Description_575_Auftraegeoeffnen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1473882), resourceCulture);
            }
        }
        
        public static string Recht_Description_576_Angeboteoeffnen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1473962), resourceCulture);
            }
        }
        
        public static string Recht_Description_577_Abonnementsoeffnen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1474040), resourceCulture);
            }
        }
        
        public static string Recht_Description_578_ExterneAuftraegebearbeiten {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1474124), resourceCulture);
            }
        }
        
        public static string Recht_Description_579_ExterneAbonnementsbearbeiten {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1474224), resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the second of the three Fehlbestandausbuchen getters and passes 1474328. The
        /// other two keys belong to 55 and 609.
        /// </summary>
        public static string Recht_Description_58_Fehlbestandausbuchen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1474328), resourceCulture);
            }
        }
        
        /// <summary>
        /// The string comes back as the resources hold it. No trimming or case change happens here,
        /// so any such adjustment for display has to be made by the caller.
        /// </summary>
        public static string Recht_Description_580_Verkaufspreisebearbeiten {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1474414), resourceCulture);
            }
        }
        
        public static string Recht_Description_59_Mengenichtreservieren {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1474510), resourceCulture);
            }
        }
        
        /// <summary>
        /// Inventuranlegen appears again at 603, and Inventurbuchen at 596 and 604. Each of these
        /// four getters passes its own integer, so they remain separate entries even though their
        /// names repeat.
        /// </summary>
        public static string Recht_Description_595_Inventuranlegen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1474598), resourceCulture);
            }
        }
        
        public static string Recht_Description_596_Inventurbuchen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1474676), resourceCulture);
            }
        }
        
        public static string Recht_Description_597_Packtisch {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1474752), resourceCulture);
            }
        }
        
        public static string Recht_Description_598_MobileAppverwenden {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1474818), resourceCulture);
            }
        }
        
        public static string Recht_Description_599_InfoDialog {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1474902), resourceCulture);
            }
        }
        
        /// <summary>
        /// In text order, a one-digit number sorts after 599 and before 60, which places this
        /// getter here. It is the fourth Picklisteanlegen getter and passes 1474970.
        /// </summary>
        public static string Recht_Description_6_Picklisteanlegen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1474970), resourceCulture);
            }
        }
        
        /// <summary>
        /// Wareneingang also names 606, which passes 1475546 while this getter passes 1475046.
        /// Nothing checks that a literal belongs to the permission named by its property. A
        /// mistyped argument in any getter would read another permission's text, or none at all,
        /// without an error.
        /// </summary>
        public static string Recht_Description_60_Wareneingang {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1475046), resourceCulture);
            }
        }
        
        /// <summary>
        /// Second Minusbuchung getter, reading the key for 1475116 rather than the 1472744 used by
        /// 563.
        /// </summary>
        public static string Recht_Description_600_Minusbuchung {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1475116), resourceCulture);
            }
        }
        
        /// <summary>
        /// Second Plusbuchung getter, reading the key for 1475188 rather than the 1472674 used by
        /// 562.
        /// </summary>
        public static string Recht_Description_601_Plusbuchung {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1475188), resourceCulture);
            }
        }
        
        public static string Recht_Description_602_Inventur {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1475258), resourceCulture);
            }
        }
        
        public static string Recht_Description_603_Inventuranlegen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1475322), resourceCulture);
            }
        }
        
        public static string Recht_Description_604_Inventurbuchen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1475400), resourceCulture);
            }
        }
        
        public static string Recht_Description_605_Einlagerung {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1475476), resourceCulture);
            }
        }
        
        public static string Recht_Description_606_Wareneingang {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1475546), resourceCulture);
            }
        }
        
        public static string Recht_Description_607_FreierWareneingang {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1475618), resourceCulture);
            }
        }
        
        /// <summary>
        /// Second Sammelkommissionierung getter. Its argument 1475702 is separate from the 1470676
        /// used by 54, so the two descriptions can differ.
        /// </summary>
        public static string Recht_Description_608_Sammelkommissionierung {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1475702), resourceCulture);
            }
        }
        
        /// <summary>
        /// Third Fehlbestandausbuchen getter. It reads the key for 1475794, apart from those of 55
        /// and 58.
        /// </summary>
        public static string Recht_Description_609_Fehlbestandausbuchen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1475794), resourceCulture);
            }
        }
        
        public static string Recht_Description_61_Warenausgang {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1475882), resourceCulture);
            }
        }
        
        /// <summary>
        /// Third Mengenichtreservieren getter. Its key comes from 1475952, apart from those of 56
        /// and 59.
        /// </summary>
        public static string Recht_Description_610_Mengenichtreservieren {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1475952), resourceCulture);
            }
        }
        
        public static string Recht_Description_611_Picklisteanlegen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1476042), resourceCulture);
            }
        }
        
        public static string Recht_Description_612_Boxenfuellen {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1476122), resourceCulture);
            }
        }
        
        public static string Recht_Description_613_SammelUmlagerung {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1476194), resourceCulture);
            }
        }
        
        public static string Recht_Description_614_DirekteUmlagerunginanderesLager {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1476274), resourceCulture);
            }
        }
        
        /// <summary>
        /// A long property name only changes how callers refer to the text. The key used for the
        /// lookup is whatever ol99ukmDA returns for 1476384.
        /// </summary>
        public static string Recht_Description_615_UmlagerunginanderesLagerueberStreckenlager {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1476384), resourceCulture);
            }
        }
        
        public static string Recht_Description_616_Artikelzustand {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1476516), resourceCulture);
            }
        }
        
        /// <summary>
        /// A fourth getter with ManuelleWorkflows in its name, separate from 543 to 545. It passes
        /// 1476592, so it reads an entry of its own.
        /// </summary>
        public static string Recht_Description_617_ManuelleWorkflows {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1476592), resourceCulture);
            }
        }
        
        public static string Recht_Description_618_ZugriffsrechtefuerLabelverwalten {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1476674), resourceCulture);
            }
        }
        
        public static string Recht_Description_619_Retouren {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1476786), resourceCulture);
            }
        }
        
        /// <summary>
        /// Placed between 619 and 620 because names are ordered as text, so 62 sorts after every
        /// name that starts with 61.
        /// </summary>
        public static string Recht_Description_62_Intern {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1476850), resourceCulture);
            }
        }
        
        /// <summary>
        /// Last getter in the class body here. Like the others, it reads resourceCulture at call
        /// time, so a culture change made before the read is enough for its text to follow.
        /// </summary>
        public static string Recht_Description_620_Korrekturbetragbearbeiten {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1476908), resourceCulture);
            }
        }
    }
}
