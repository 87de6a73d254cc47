/*
 * Builds every column header for an eBay-related cylatroListViewEx and decides, from the flags of
 * oMode, which columns show and in what order. The constructor first creates header objects into
 * fields. Most go into the master list lHeaderAll, while others go into separate best-offer,
 * message, transaction, checkout and planning groups. It then fills lHeader with the visible
 * columns for the mode and appends the remaining candidates as hidden columns. Next it registers
 * the extra SQL members collected in RG for the headers that made it into lHeader. Last, it hands
 * lHeader to the list view. Each later step reads fields set by the earlier ones, so the steps
 * must keep this order.
 */
namespace melveFen.Classes.Ebay;

using talteNor.cylatroListViewEx;
using melveFen.Tools.Riddle;
using prireTec.classes.solsaTec;
using lanvaFen;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

public partial class EbayHelper
{
    /// <summary>Hilfsklasse zum Erstellen von Standardlistenheadern in der Ebayqueue und Artikelliste (Listview)</summary>
    public partial class HeaderHelper
    {
        /// <summary>
        /// The constructor works in one pass: it fills the header fields, builds the visible list
        /// for the mode, appends the hidden headers, registers extra SQL members and finally passes
        /// lHeader to lv.setListViewHeader. MethodImplOptions.NoInlining keeps the JIT from
        /// inlining this constructor into its callers. Only lv is checked for null; oMode is read
        /// without a check.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public HeaderHelper(Mode oMode, cylatroListViewEx lv)
        {
            chMain.n();

            //Listenheader
            this.lHeader = new List<cylatroListViewExHeader>();
            // RG maps a header to a list of strings. Entries are added for Artikelpreis,
            // GeplanteStartzeit and Plattform further down and are read back only in the loop near
            // the end, where just the headers present in the final lHeader hand their strings to
            // lv.
            this.RG = new Dictionary<cylatroListViewExHeader, List<string>>();

            //Prüfung

            if (lv == null)
            {
                // Throwing here stops construction before any member of lv is read. Without this
                // check, the next line would read lv.cylatroObjectType and fail with a
                // NullReferenceException instead.
                throw new ArgumentNullException(scMain.s(2025788));
            }

            // The object type of the list view is passed on before any header is built. The same
            // property later picks the description of the Angebotsnummer header through the
            // chained conditional below, which falls back to a default text for any type not named
            // there.
            checkListViewObjectType(lv.cylatroObjectType);

            //Assignments

            this.oLV = lv;

            // When bIsEbayAlienItemAffected is true, one formatted member is registered on lv
            // here. This happens ahead of every member added by the header loop near the end, so
            // it comes first among the addSqlOverfillMember calls.
            if (bIsEbayAlienItemAffected == true)
            {
                lv.addSqlOverfillMember(string.Format(scMain.s(2025852), scMain.s(2025924)));
            }

            //Anlegung

            string cAngebotsnummerBeschreibung = lv.cylatroObjectType == typeof(cylatroEbay_item) ? scMain.s(2032198)
                : lv.cylatroObjectType == typeof(cylatroEbay_data_membermessage_in) ? scMain.s(2032128)
                : lv.cylatroObjectType == typeof(cylatroEbay_transaction) ? scMain.s(2032078)
                : lv.cylatroObjectType == typeof(cylatroEbay_alienitem) ? scMain.s(2032032)
                : lv.cylatroObjectType == typeof(cylatroEbay_checkout) ? scMain.s(2031982)
                : scMain.s(2031936);

            // lHeaderAll is the master list: each element is also stored in its own field through
            // an assignment expression inside the collection initializer, so the list and the
            // fields share the same header objects. The initializer runs top to bottom, which
            // fixes the order of the list. An object initializer cannot follow a method call, so
            // headers built with createHeader get their widths, rounding and SQL types in the
            // separate block after the list.
            List<cylatroListViewExHeader> lHeaderAll = new List<cylatroListViewExHeader>
            {
                this.oHeaderAngebotstitel = createHeader(1, 0, scMain.s(2025938), scMain.s(2025968), null),
                this.oHeaderBestand = new(2, 0, scMain.s(2025982), scMain.s(2026000))
                {
                    RoundHeader = true,
                    RoundAnzahlStellen = 0
                },
                this.oHeaderVerfuegbar = new(3, 0, scMain.s(2026062), scMain.s(2026084))
                {
                    RoundHeader = true,
                    RoundAnzahlStellen = 0
                },
                this.oHeaderAngebotsmenge = createHeader(4, 0, scMain.s(2026142), scMain.s(2026172), new OptionalParameterCollection { cFieldAlien = scMain.s(2026192) }),
                this.oHeaderMaximaleMenge = new(163, 0, scMain.s(2026230), scMain.s(2026262))
                , this.oHeaderAngebotspreis = createHeader(5, 0, scMain.s(2026308), scMain.s(2026338), null),
                this.oHeaderArtikelpreis = new(6, 0, scMain.s(2026362), string.Format(scMain.s(2026390), scMain.s(2026434)))
                {
                    // RoundAnzahlStellen works together with RoundHeader. Price-like columns such
                    // as Artikelpreis, Mindestpreis and Gewicht use 2 places, while counts such as
                    // Bestand, Verfuegbar and Reserviert use 0.
                    RoundHeader        = true,
                    RoundAnzahlStellen = 2
                },
                this.oHeaderUntertitel = new(7, 0, scMain.s(2026762), scMain.s(2026786))
                {
                    Size = 325
                },
                this.oHeaderVorlagenname = new(8, 0, scMain.s(2026826), scMain.s(2026854))
                {
                    Size = 325
                },
                this.oHeaderTyp = createHeader(9, 0, scMain.s(2026902), scMain.s(2026928), null),

                this.oHeaderVerknuepfungZuKatalogdatenAktiv = new(10, 0, scMain.s(2026954), scMain.s(2027024))
                {
                    Size = 190
                },
                this.oHeaderGeplanteStartzeit = new(11, 0, scMain.s(2027092), scMain.s(2027132))
                {
                    DateFormat = talteNor.cylatroListViewEx.cylatroListViewExHeader.DateTimeFormat.dTimePickerDateAndTime
                }
                , this.oHeaderDauer = new(12, 0, scMain.s(2027678), scMain.s(2027692))

                , this.oHeaderStartzeit = createHeader(13, 0, scMain.s(2027746), scMain.s(2027768), null),
                this.oHeaderEndzeit = createHeader(14, 0, scMain.s(2027790), scMain.s(2027808), null),
                this.oHeaderMindestpreis = new(15, 0, scMain.s(2027826), scMain.s(2027854))
                {
                    RoundHeader = true,
                    RoundAnzahlStellen = 2
                },
                this.oHeaderSofortkaufpreis = createHeader(16, 0, scMain.s(2027902), scMain.s(2027936), null),
                this.oHeaderSofortUndNeu = new(17, 0, scMain.s(2027966), scMain.s(2027994)),
                this.oHeaderAktuellerPreis = createHeader(18, 0, scMain.s(2028036), scMain.s(2028070), null),
                this.oHeaderHoechstbietender = createHeader(19, 0, scMain.s(2028104), scMain.s(2028138), null),
                this.oHeaderAnzahlBietender = createHeader(20, 0, scMain.s(2028180), scMain.s(2028216), null),
                this.oHeaderAnzahlGebote = createHeader(65, 0, scMain.s(2028248), scMain.s(2028278), null),
                this.oHeaderBesucherzaehler = new(21, 0, scMain.s(2028304), scMain.s(2028336)),
                this.oHeaderZahlungshinweis = new(22, 0, scMain.s(2028380), scMain.s(2028414))
                , this.oHeaderPreisvorschlagEbayItem = new(23, 0, scMain.s(2028592), scMain.s(2028624)),
                this.oHeaderPreisvorschlagMininum = new(24,0, scMain.s(2028680), scMain.s(2028728))
                {
                    Size = 140 ,
                    RoundHeader = true,
                    RoundAnzahlStellen = 2
                },

                this.oHeaderPreisvorschlagAutoAccept = new(25, 0, scMain.s(2028786), scMain.s(2028842))
                {
                    Size = 160 ,
                    RoundHeader = true,
                    RoundAnzahlStellen = 2
                },
                this.oHeaderWaehrungEbayItem = new(26, 0, scMain.s(2028914), scMain.s(2028932))
                ,
                this.oHeaderZahlungsartEbayItem = new(27, 0, scMain.s(2029018), scMain.s(2029044))
                ,
                this.oHeaderPaypalEmail = new(28, 0, scMain.s(2029096), scMain.s(2029124))
                {
                    Size = 170
                },

                this.oHeaderBearbeitungszeit = new(29, 0, scMain.s(2029184), scMain.s(2029220)),
                
                this.oHeaderLot = new(30, 0, scMain.s(2029274), scMain.s(2029284))
                , this.oHeaderAnzahlVerkauft = new(31, 0, scMain.s(2029322), scMain.s(2029356))
                {
                    SqlAggregation = true
                },
                
                this.oHeaderReserviert = new(32, 0, scMain.s(2029486), scMain.s(2029510))
                {
                    RoundHeader = true,
                    RoundAnzahlStellen = 0
                },

                this.oHeaderLagerKleinerNull = new(33, 0, scMain.s(2029568), scMain.s(2029590))
                ,
                this.oHeaderArtikelstandort = new(34, 0, scMain.s(2029646), scMain.s(2029680))
                ,
                this.oHeaderPlzArtikel = new(35, 0, scMain.s(2029720), scMain.s(2029750))
                ,
                this.oHeaderLandArtikel = new(36, 0, scMain.s(2029840), scMain.s(2029872))
                ,
                this.oHeaderShipToLocations = new(37, 0, scMain.s(2029930), scMain.s(2029960))
                ,
                this.oHeaderSchnellversand = new(38, 0, scMain.s(2030014), scMain.s(2030046))
                ,
                this.oHeaderVersandkostenUebernimmtVerkaeufer = new(39, 0, scMain.s(2030088), scMain.s(2030158))
                {
                    Size = 200
                },
                this.oHeaderGewicht = new(42, 0, scMain.s(2030274), scMain.s(2030292))
                {
                    RoundHeader = true,
                    RoundAnzahlStellen = 2
                }
                , this.oHeaderRuecknahmeAkzeptiert = new(43, 0, scMain.s(2030332), scMain.s(2030376))
                {
                    Size = 150
                }
                , this.oHeaderDesignvorlage = new(170, 0, scMain.s(2030426), scMain.s(2030456))
                {
                    Size = 170
                }
                , this.oHeaderUrl = new(45, 0, scMain.s(2030536), scMain.s(2030546))
                ,
                this.oHeaderArtikelnummer = createHeader(46, 0, scMain.s(2030590), scMain.s(2030620), new OptionalParameterCollection
                {
                    cFieldAlien = scMain.s(2030636),
                    cTableNotAlien = scMain.s(2030646)
                })
                ,
                this.oHeaderKategorieArtikel = new(47, 0, scMain.s(2030666), scMain.s(2030708))

                , this.oHeaderVariationenAktiv = new(52, 0, scMain.s(2030794), scMain.s(2030832))

                , this.oHeaderPremiumBilder = new(54, 0, scMain.s(2030890), scMain.s(2030926)),
                this.oHeaderGebuehren = new(55, 0, scMain.s(2030966), scMain.s(2030986))
                {
                    RoundHeader = true,
                    RoundAnzahlStellen = 2
                },
                this.oHeaderUmsatzsteuer = createHeader(56, 0, scMain.s(2031028), scMain.s(2031056), null)
                , this.oHeaderAktiv = new(171, 0, scMain.s(2031080), scMain.s(2031110))
                ,this.oHeaderBenutzer = new(57, 0, scMain.s(2031190), scMain.s(2031210))
                ,
                this.oHeaderPlattform = new(58, 0, scMain.s(2031276), scMain.s(2031298))
                ,
                this.oHeaderGalerie = new(59, 0, scMain.s(2031740), scMain.s(2031758))
                ,
                this.oHeaderSku = createHeader(60, 0, scMain.s(2031804), scMain.s(2031814), null),
                this.oHeaderFeatures = new(61, 0, scMain.s(2031824), scMain.s(2031844))
                ,
                this.oHeaderAngebotsnummer = new(62, 0, scMain.s(2031904), cAngebotsnummerBeschreibung)
                {
                    SQLDbType = System.Data.SqlDbType.VarChar
                }
                , this.oHeaderInterneNummerEbayOrAlienItem = createHeader(64, 0, string.Format(scMain.s(2032234), oMode.bAngeboteVorlagen ? scMain.s(2032296) : scMain.s(2032278)), scMain.s(2032314), new OptionalParameterCollection { cFieldAlien = scMain.s(2032328) })
            };

            // Angebotstitel comes from createHeader, so its width of 325 is set here by plain
            // assignment. This matches the object initializers of the other wide text columns such
            // as Untertitel and Vorlagenname.
            this.oHeaderAngebotstitel.Size = 325;
            // Every mode except Kundenanfragen sorts by title descending by default. In
            // Kundenanfragen the descending default sits instead on oHeaderVersendetAm, which
            // leads that mode's visible list.
            if (oMode.bAngeboteKundenanfragen == false)
            {
                this.oHeaderAngebotstitel.StdOrderBy = talteNor.OrderBy.SortierungAbsteigend;
            }
            this.oHeaderAngebotstitel.SQLDbType = System.Data.SqlDbType.VarChar;

            // Angebotsmenge is typed as SqlDbType.Int here. In mass-edit mode it is also made
            // editable further down.
            this.oHeaderAngebotsmenge.SQLDbType = System.Data.SqlDbType.Int;

            // Angebotspreis, Sofortkaufpreis and AktuellerPreis all get the same three settings:
            // rounding on, two decimals and SqlDbType.Money. Umsatzsteuer below uses the same
            // rounding but SqlDbType.Real.
            this.oHeaderAngebotspreis.RoundHeader        = true;
            this.oHeaderAngebotspreis.RoundAnzahlStellen = 2;
            this.oHeaderAngebotspreis.SQLDbType          = System.Data.SqlDbType.Money;

            // Adds one RG entry for Artikelpreis. That string reaches lv only if Artikelpreis ends
            // up in the final lHeader, visible or hidden. In Preisvorschlaege mode, for example,
            // neither the visible nor the hidden list of that mode contains Artikelpreis, so the
            // string is never registered.
            this.RG.addToOrSetListValue(this.oHeaderArtikelpreis, scMain.s(2026670));

            this.oHeaderTyp.SQLDbType = System.Data.SqlDbType.VarChar;
            // Typ is text-typed and takes its value mappings from pushListingTypeValues. Yes/no
            // style columns use pushBoolValues or pushCheckboxValues instead.
            pushListingTypeValues(this.oHeaderTyp);

            pushBoolValues(this.oHeaderVerknuepfungZuKatalogdatenAktiv);

            // Like Artikelpreis, GeplanteStartzeit carries one RG entry. The header is visible
            // only in the Einzustellende list of the tree. In the other modes that use
            // lHeaderRest, it can reach lHeader only as a hidden column, and its entry still
            // registers then.
            this.RG.addToOrSetListValue(this.oHeaderGeplanteStartzeit, scMain.s(2027618));

            // Adds one mapping per entry of dctListingDurationAll. The dictionary Value is passed
            // first and the Key second, the reverse of the pair order, so swapping the arguments
            // would store every pair the other way round.
            foreach (KeyValuePair<string, string> oDauer in EbayHelper.dctListingDurationAll)
            {
                this.oHeaderDauer.ValueMappings.pushValue(oDauer.Value, oDauer.Key);
            }

            // dateTimeHeaderSize is the shared width for date-like columns: Start- and Endzeit,
            // Planungsstart and -ende, Ablaufszeit, VersendetAm, Versendet, Kaufdatum, Auftrags-
            // and Rechnungsdatum, ErstelltAm and AbgeschlossenAm all use it. Changing it therefore
            // resizes all of them together.
            this.oHeaderStartzeit.Size      = dateTimeHeaderSize;
            this.oHeaderStartzeit.SQLDbType = System.Data.SqlDbType.DateTime;

            this.oHeaderEndzeit.Size      = dateTimeHeaderSize;
            this.oHeaderEndzeit.SQLDbType = System.Data.SqlDbType.DateTime;

            this.oHeaderSofortkaufpreis.RoundHeader        = true;
            this.oHeaderSofortkaufpreis.RoundAnzahlStellen = 2;
            this.oHeaderSofortkaufpreis.SQLDbType          = System.Data.SqlDbType.Money;

            pushBoolValues(this.oHeaderSofortUndNeu);

            this.oHeaderAktuellerPreis.RoundHeader        = true;
            this.oHeaderAktuellerPreis.RoundAnzahlStellen = 2;
            this.oHeaderAktuellerPreis.SQLDbType          = System.Data.SqlDbType.Money;

            this.oHeaderHoechstbietender.Size      = 170;
            this.oHeaderHoechstbietender.SQLDbType = System.Data.SqlDbType.VarChar;

            this.oHeaderAnzahlBietender.SQLDbType = System.Data.SqlDbType.Int;
            this.oHeaderAnzahlGebote.SQLDbType    = System.Data.SqlDbType.Int;

            // Besucherzaehler, Bearbeitungszeit and PremiumBilder take their mappings from
            // EbayHelper dictionaries, each with false as the third argument of
            // pushDictionaryValues. The bool-like item columns use pushBoolValues in between.
            pushDictionaryValues(this.oHeaderBesucherzaehler, EbayHelper.dctHitCounter, false);
            pushBoolValues(this.oHeaderPreisvorschlagEbayItem);
            pushDictionaryValues(this.oHeaderBearbeitungszeit, EbayHelper.dctDispatchTimeMax, false);
            // LagerKleinerNull and, further down, Aktiv are the two headers filled through
            // pushCheckboxValues rather than pushBoolValues.
            pushCheckboxValues(this.oHeaderLagerKleinerNull);
            pushBoolValues(this.oHeaderSchnellversand);

            // The Versandkosten column gets exactly two explicit mappings instead of a helper
            // call, so any further value needs another pushValue line here.
            this.oHeaderVersandkostenUebernimmtVerkaeufer.ValueMappings.pushValue(scMain.s(2030208), scMain.s(2030232));
            this.oHeaderVersandkostenUebernimmtVerkaeufer.ValueMappings.pushValue(scMain.s(2030240), scMain.s(2030262));

            pushBoolValues(this.oHeaderRuecknahmeAkzeptiert);
            pushBoolValues(this.oHeaderVariationenAktiv);
            pushDictionaryValues(this.oHeaderPremiumBilder, EbayHelper.dctPremium, false);

            this.oHeaderUmsatzsteuer.RoundHeader        = true;
            this.oHeaderUmsatzsteuer.RoundAnzahlStellen = 2;
            // Umsatzsteuer keeps the two-decimal rounding of the price columns but is typed as
            // SqlDbType.Real rather than Money.
            this.oHeaderUmsatzsteuer.SQLDbType          = System.Data.SqlDbType.Real;

            pushCheckboxValues(this.oHeaderAktiv);

            // Plattform is the only header that gets two RG strings at once, and the list capacity
            // of 2 matches them. Both strings reach lv in every mode where Plattform lands in
            // lHeader, for example through lHeaderStandard.
            this.RG.addToOrSetListValues(this.oHeaderPlattform, new List<string>(2)
            {
                scMain.s(2031582),
                scMain.s(2031686)
            });

            // Sku, like Angebotstitel, Typ and Hoechstbietender, is typed as VarChar because
            // createHeader gives no way to set it inline.
            this.oHeaderSku.SQLDbType = System.Data.SqlDbType.VarChar;

            // The internal number header for items or alien items is Int-typed and 180 wide. Its
            // title was formatted earlier with a text chosen by oMode.bAngeboteVorlagen.
            this.oHeaderInterneNummerEbayOrAlienItem.Size      = 180;
            this.oHeaderInterneNummerEbayOrAlienItem.SQLDbType = System.Data.SqlDbType.Int;

            // The planning headers from here to AlleXTageUhrzeit are not in lHeaderAll, so
            // lHeaderRest never carries them. They appear only when bAngeboteGeplante is set.
            // Planungsstart, StatusPlanung and AlleXTage join the visible list of the tree, and
            // the other three are added as hidden columns.
            this.oHeaderPlanungsstart = new (96, 0, scMain.s(2032352), scMain.s(2032382))
            {
                Size = dateTimeHeaderSize
            };
            // StatusPlanung gets four explicit value mappings, one pushValue call each, and no
            // helper.
            this.oHeaderStatusPlanung = new(97, 0, scMain.s(2032442), scMain.s(2032458));
            this.oHeaderStatusPlanung.ValueMappings.pushValue(scMain.s(2032502), scMain.s(2032508));
            this.oHeaderStatusPlanung.ValueMappings.pushValue(scMain.s(2032518), scMain.s(2032524));
            this.oHeaderStatusPlanung.ValueMappings.pushValue(scMain.s(2032538), scMain.s(2032544));
            this.oHeaderStatusPlanung.ValueMappings.pushValue(scMain.s(2032560), scMain.s(2032566));
            this.oHeaderAlleXTage = new(98, 0, scMain.s(2032596), scMain.s(2032622));
            this.oHeaderPlanungsname = new(99, 0, scMain.s(2032672), scMain.s(2032700))
            {
                Size = 325
            };
            this.oHeaderPlanungsende = new(100, 0, scMain.s(2032756), scMain.s(2032784))
            {
                Size = dateTimeHeaderSize
            };
            this.oHeaderAlleXTageUhrzeit = new(101, 0, scMain.s(2032840), scMain.s(2032882))
            {
                Size = 110
            };

            //verkaufsrelevante Header
            List<cylatroListViewExHeader> lHeaderBestOffer = new List<cylatroListViewExHeader>
            {
                this.oHeaderPreisvorschlagBestOffer = new(151, 0, scMain.s(2032938), scMain.s(2032970))
                {
                    StdOrderBy = talteNor.OrderBy.SortierungAbsteigend
                },
                this.oHeaderWaehrungEbayBestOffer = new(159, 0, scMain.s(2033014), scMain.s(2033032))
                ,
                this.oHeaderAnzahlEbayBestOffer = new(152, 0, scMain.s(2033082), scMain.s(2033098))
                ,
                this.oHeaderEbayNameKaeuferBestOffer = new(161, 0, cHeaderNameEbayNameKaeufer, scMain.s(2033148))
                {
                    Size = 170
                },
                this.oHeaderGegenpreis = new(153, 0, scMain.s(2033194), scMain.s(2033218))
                ,
                this.oHeaderGegenanzahl = new(154, 0, scMain.s(2033276), scMain.s(2033302))
                ,
                this.oHeaderNachricht = new(155, 0, scMain.s(2033366), scMain.s(2033388))
                {
                    Size = 170
                },
                this.oHeaderEmailBestOffer = new(157, 0, scMain.s(2033436), scMain.s(2033450))
                {
                    Size = 170
                },
                this.oHeaderFeedbackScore = new(160, 0, scMain.s(2033494), scMain.s(2033526))
                ,
                this.oHeaderAblaufszeit = new(156, 0, scMain.s(2033586), scMain.s(2033612))
                {
                    Size = dateTimeHeaderSize
                },
                this.oHeaderGegennachricht = new(162, 0, scMain.s(2033674), scMain.s(2033706))
                {
                    Size = 170
                },
                this.oHeaderPreisvorschlagsnummer = new(158, 0, scMain.s(2033768), scMain.s(2033814))
                {
                    Size = dateTimeHeaderSize
                }
            };

            // The Kundenanfragen headers from here to InterneNummerEbayDataMemberMessageIn are
            // also outside lHeaderAll. In that mode, VersendetAm, Absender and Betreff lead the
            // visible list, while Oeffentlich and the internal number are added as hidden columns.
            this.oHeaderVersendetAm = new(164, 0, scMain.s(2033870), scMain.s(2033898))
            {
                Size = dateTimeHeaderSize,
                StdOrderBy = talteNor.OrderBy.SortierungAbsteigend
            };
            this.oHeaderAbsender = new(167, 0, scMain.s(2033980), scMain.s(2034000))
            {
                Size = 170
            };
            this.oHeaderBetreff = new(165, 0, scMain.s(2034090), scMain.s(2034108))
            {
                Size = 325
            };
            this.oHeaderOeffentlich = new(166, 0, scMain.s(2034196), scMain.s(2034220));
            pushBoolValues(this.oHeaderOeffentlich);

            this.oHeaderInterneNummerEbayDataMemberMessageIn = new (168, 0, scMain.s(2034324), scMain.s(2034388))
            {
                Size = 190
            };
            // Checkout gets three mappings. The first maps a text key to an empty display value,
            // and the next two map the integers 1 and 2. Its description is built with
            // string.Format, as for Artikelpreis.
            this.oHeaderCheckout = new(66, 0, scMain.s(2034478), string.Format(scMain.s(2034498), scMain.s(2034590)));
            this.oHeaderCheckout.ValueMappings.pushValue(scMain.s(2034642), "");
            this.oHeaderCheckout.ValueMappings.pushValue(1, scMain.s(2034648));
            this.oHeaderCheckout.ValueMappings.pushValue(2, scMain.s(2034660));
            // The transaction headers from here to InterneNummerTransaktion sit outside
            // lHeaderAll. They are shown only by the order mode and, in part, the deprecated
            // checkout modes; every other mode leaves them out.
            this.oHeaderTransaktionsnummer = new(67, 0, scMain.s(2034668), scMain.s(2034708))
            {
                Size = 120
            };
            this.oHeaderBezahlt = new(68, 0, scMain.s(2034772), scMain.s(2034790))
            {
                Size = 120
            };
            // Versendet and AnzahlVerkauft are the only two headers with SqlAggregation set.
            this.oHeaderVersendet = new(69, 0, scMain.s(2035240), scMain.s(2035262))
            {
                Size = dateTimeHeaderSize,
                SqlAggregation = true
            };
            this.oHeaderVerkaufsmenge = new(70, 0, scMain.s(2035342), scMain.s(2035372))
            {
                Size = 110
            };
            this.oHeaderTransaktionspreis = new(71, 0, scMain.s(2035444), scMain.s(2035482))
            {
                RoundHeader        = true,
                RoundAnzahlStellen = 2
            };
            // Buyer columns take their titles from the cHeaderName fields.
            // cHeaderNameEbayNameKaeufer also titles oHeaderEbayNameKaeuferBestOffer, numbered 161
            // there and 73 here, so two separate header objects share one title.
            this.oHeaderNameKaeufer = new(72, 0, cHeaderNameNameKaeufer, scMain.s(2035540))
            {
                Size = 170
            };
            this.oHeaderEbayNameKaeufer = new(73, 0, cHeaderNameEbayNameKaeufer, scMain.s(2035610))
            {
                Size = 170
            };
            this.oHeaderStrasseKaeufer = new(74, 0, cHeaderNameStrasseKaeufer, scMain.s(2035648))
            {
                Size = 170
            };
            this.oHeaderStrasse1Kaeufer = new(75, 0, cHeaderNameStrasse1Kaeufer, scMain.s(2035686))
            {
                Size = 170
            };
            this.oHeaderStrasse2Kaeufer = new(76, 0, cHeaderNameStrasse2Kaeufer, scMain.s(2035726))
            {
                Size = 170
            };
            this.oHeaderOrtKaeufer = new(77, 0, cHeaderNameOrtKaeufer, scMain.s(2035766))
            {
                Size = 170
            };
            this.oHeaderPlzKaeufer = new(78, 0, cHeaderNamePlzKaeufer, scMain.s(2035810));
            this.oHeaderLandKaeufer = new(79, 0, cHeaderNameLandKaeufer, scMain.s(2035904));
            this.oHeaderSaNameKaeufer = new(80, 0, cHeaderNameSaNameKaeufer, scMain.s(2035952))
            {
                Size = 170
            };
            this.oHeaderSaStrasseKaeufer = new(81, 0, cHeaderNameSaStrasseKaeufer, scMain.s(2035992))
            {
                Size = 170
            };
            this.oHeaderSaStrasse1Kaeufer = new(82, 0, cHeaderNameSaStrasse1Kaeufer, scMain.s(2036036))
            {
                Size = 170
            };
            this.oHeaderSaStrasse2Kaeufer = new(83, 0, cHeaderNameSaStrasse2Kaeufer, scMain.s(2036082))
            {
                Size = 170
            };
            this.oHeaderSaOrtKaeufer = new(84, 0, cHeaderNameSaOrtKaeufer, scMain.s(2036128))
            {
                Size = 170
            };
            this.oHeaderSaPlzKaeufer = new(85, 0, cHeaderNameSaPlzKaeufer, scMain.s(2036176));
            // SaStaatProvinzKaeufer is the one Sa address header whose title comes from a string
            // lookup rather than a cHeaderName field.
            this.oHeaderSaStaatProvinzKaeufer = new(86, 0, scMain.s(2036228), scMain.s(2036282))
            {
                Size = 170
            };
            this.oHeaderSaLandKaeufer = new(87, 0, cHeaderNameSaLandKaeufer, scMain.s(2036344));
            this.oHeaderKaufdatum = new(88, 0, scMain.s(2036398), scMain.s(2036420))
            {
                Size = dateTimeHeaderSize,
            };
            this.oHeaderVersandkostenTransaction = new(89, 0, scMain.s(2036478), scMain.s(2036508))
            {
                RoundHeader        = true,
                RoundAnzahlStellen = 2
            };
            this.oHeaderBewertungKunde = new(90, 0, scMain.s(2036592), scMain.s(2036626))
            {
                Size = 170
            };
            this.oHeaderEigeneBewertung = new(91, 0, scMain.s(2036734), scMain.s(2036770))
            {
                Size = 170
            };
            this.oHeaderAuftragsnummer = new(92, 0, scMain.s(2036882), scMain.s(2036914));
            this.oHeaderAuftragsdatum = new(93, 0, scMain.s(2036962), scMain.s(2036992))
            {
                Size = dateTimeHeaderSize,
            };
            this.oHeaderRechnungsnummer = new(94, 0, scMain.s(2037074), scMain.s(2037108))
            {
                Size = 110
            };
            this.oHeaderRechnungsdatum = new(95, 0, scMain.s(2037156), scMain.s(2037188))
            {
                Size = dateTimeHeaderSize,
            };
            this.oHeaderInterneNummerTransaktion = new(169, 0, scMain.s(2037268), scMain.s(2037328))
            {
                Size = 160
            };

            //Checkout Header
            List<cylatroListViewExHeader> lHeaderCheckout = new List<cylatroListViewExHeader>
            {
                this.oHeaderErstelltAm = new(128, 0, scMain.s(2037390), scMain.s(2037416))
                {
                    Size = dateTimeHeaderSize,
                    StdOrderBy = talteNor.OrderBy.SortierungAbsteigend
                },
                this.oHeaderAbgeschlossenAm = new(129, 0, scMain.s(2037470), scMain.s(2037506))
                {
                    Size = dateTimeHeaderSize
                },
                this.oHeaderVerwendungszweck = new(104, 0, scMain.s(2037570), scMain.s(2037606))
                {
                    Size = 170
                },
                this.oHeaderLieferVorname = new(106, 0, scMain.s(2037672), scMain.s(2037704)),
                this.oHeaderLieferNachname = new(107, 0, scMain.s(2037764), scMain.s(2037798)),
                this.oHeaderLieferNamenszusatz = new(108, 0, scMain.s(2037860), scMain.s(2037902))
                {
                    Size = 125
                },
                this.oHeaderLieferAnrede = new(105, 0, scMain.s(2037972), scMain.s(2038002)),
                this.oHeaderLieferStrasse = new(109, 0, scMain.s(2038060), scMain.s(2038092)),
                this.oHeaderLieferOrt = new(112, 0, scMain.s(2038152), scMain.s(2038176)),
                this.oHeaderLieferOrtszusatz = new(113, 0, scMain.s(2038228), scMain.s(2038266)),
                this.oHeaderLieferPLZ = new(111, 0, scMain.s(2038332), scMain.s(2038356)),
                this.oHeaderLieferLand = new(114, 0, scMain.s(2038408), scMain.s(2038434)),
                this.oHeaderLieferAdresszusatz = new(110, 0, scMain.s(2038488), scMain.s(2038530))
                {
                    Size = 125
                },
                this.oHeaderLieferTel = new(115, 0, scMain.s(2038600), scMain.s(2038624)),
                this.oHeaderLieferHandy = new(117, 0, scMain.s(2038676), scMain.s(2038704)),
                this.oHeaderLieferFax = new(116, 0, scMain.s(2038760), scMain.s(2038784)),
                this.oHeaderAnzahlPositionen = new(130, 0, scMain.s(2038836), scMain.s(2038874)),
                this.oHeaderSumme = new(131, 0, scMain.s(2038926), scMain.s(2038940)),
                this.oHeaderZahlungsartCheckout = new(118, 0, scMain.s(2038984), scMain.s(2039010))
                {
                    Size = 170
                },
                this.oHeaderZahlungBankName = new(119, 0, scMain.s(2039066), scMain.s(2039094)),
                this.oHeaderZahlungBLZ = new(120, 0, scMain.s(2039158), scMain.s(2039184)),
                this.oHeaderZahlungInhaber = new(126, 0, scMain.s(2039238), scMain.s(2039272)),
                this.oHeaderZahlungKontoNr = new(121, 0, scMain.s(2039334), scMain.s(2039376))
                {
                    Size = 130
                },
                this.oHeaderZahlungKartenNr = new(122, 0, scMain.s(2039438), scMain.s(2039482))
                {
                    Size = 130
                },
                this.oHeaderZahlungKartenTyp = new(125, 0, scMain.s(2039546), scMain.s(2039584)),
                this.oHeaderZahlungGueltigkeit = new(123, 0, scMain.s(2039650), scMain.s(2039690)),
                this.oHeaderZahlungCVV = new(124, 0, scMain.s(2039760), scMain.s(2039786)),
                this.oHeaderPaymentStatus = new(145, 0, scMain.s(2039840), scMain.s(2039872))
                {
                    Size = 170
                },
                this.oHeaderVersandkostenCheckout = new(127, 0, scMain.s(2039932), scMain.s(2039962)),
                this.oHeaderVersandArt = new(132, 0, scMain.s(2040022), scMain.s(2040046))
                {
                    Size = 170
                },
                this.oHeaderKommentar = new(137, 0, scMain.s(2040100), scMain.s(2040122))
                {
                    Size = 325
                },
                this.oHeaderVorname = new(143, 0, scMain.s(2040170), scMain.s(2040188)),
                this.oHeaderNachname = new(144, 0, scMain.s(2040236), scMain.s(2040256)),
                this.oHeaderAnrede = new(142, 0, scMain.s(2040306), scMain.s(2040322)),
                this.oHeaderStrasseCheckout = new(149, 0, scMain.s(2040368), scMain.s(2040384)),
                this.oHeaderOrtCheckout = new(147, 0, scMain.s(2040432), scMain.s(2040442)),
                this.oHeaderPlzCheckout = new(146, 0, scMain.s(2040482), scMain.s(2040492)),
                this.oHeaderLandCheckout = new(148, 0, scMain.s(2040532), scMain.s(2040544)),
                this.oHeaderAdresszusatz = new(141, 0, scMain.s(2040586), scMain.s(2040614)),
                this.oHeaderTel = new(133, 0, scMain.s(2040672), scMain.s(2040690)),
                this.oHeaderMobil = new(135, 0, scMain.s(2040730), scMain.s(2040744)),
                this.oHeaderEmailCheckout = new(136, 0, scMain.s(2040788), scMain.s(2040802))
                {
                    Size = 170
                },
                this.oHeaderFax = new(134, 0, scMain.s(2040846), scMain.s(2040856)),
                this.oHeaderFirma = new(138, 0, scMain.s(2040896), scMain.s(2040910)),
                this.oHeaderLieferFirma = new(139, 0, scMain.s(2040954), scMain.s(2040982)),
                this.oHeaderUStID = new(140, 0, scMain.s(2041038), scMain.s(2041052)),
                this.oHeaderInterneNummerCheckout = new(150, 0, scMain.s(2041096), scMain.s(2041162))
                {
                    Size = 180
                }
            };

            // The checkout payment-type header gets one mapping per entry of
            // EbayHelper.Encapsulator.lPaymentMethods, mapping PaymentOption to DisplayText. This
            // must run after the checkout list above, where oHeaderZahlungsartCheckout is
            // assigned. An empty method list leaves the column without mappings.
            foreach (cylatroEbay_de_zahlungsmethoden oZahlungsmethode in EbayHelper.Encapsulator.lPaymentMethods)
            {
                this.oHeaderZahlungsartCheckout.ValueMappings.pushValue(oZahlungsmethode.PaymentOption, oZahlungsmethode.DisplayText);
            }

            // LetzteAngebotsnummer is created and appended to lHeaderAll only in the tree with
            // Einzustellende, Abgelaufene or Geplante set. Abgelaufene shows it. In the other two
            // modes it is not picked, and because it is in lHeaderAll it ends up hidden through
            // lHeaderRest. This must happen before lHeaderRest copies lHeaderAll.
            if (oMode.bKnoten == true)
            {
                if (oMode.bAngeboteEinzustellende == true || oMode.bAngeboteAbgelaufene == true || oMode.bAngeboteGeplante == true)
                {
                    this.oHeaderLetzteAngebotsnummer = new(63, 0, scMain.s(2041220), scMain.s(2041266))
                    {
                        Size = 140
                    };
                    lHeaderAll.Add(this.oHeaderLetzteAngebotsnummer);
                }
            }

            // EbayNameVerkaeufer is used only by the visible list of the deprecated Fremdangebote
            // mode and is not part of lHeaderAll.
            this.oHeaderEbayNameVerkaeufer = new(102, 0, cHeaderNameEbayNameVerkaeufer, scMain.s(2041320))
            {
                Size = 170
            };

            // lHeaderStandard holds 25 headers in display order. It forms the whole visible list
            // in the default branch outside the tree, it is the base of mass edit, and in
            // Kundenanfragen mode it follows the three message columns.
            List<cylatroListViewExHeader> lHeaderStandard =
            [
                this.oHeaderAngebotstitel,
                this.oHeaderTyp,
                this.oHeaderBenutzer,
                this.oHeaderAngebotspreis,
                this.oHeaderSofortkaufpreis,
                this.oHeaderAngebotsmenge,
                this.oHeaderDauer,
                this.oHeaderAngebotsnummer,
                this.oHeaderUntertitel,
                this.oHeaderSofortUndNeu,
                this.oHeaderMindestpreis,
                this.oHeaderPreisvorschlagEbayItem,
                this.oHeaderPreisvorschlagMininum,
                this.oHeaderWaehrungEbayItem,
                this.oHeaderZahlungsartEbayItem,
                this.oHeaderArtikelstandort,
                this.oHeaderLandArtikel,
                this.oHeaderUrl,
                this.oHeaderLagerKleinerNull,
                this.oHeaderInterneNummerEbayOrAlienItem,
                this.oHeaderPlzArtikel,
                this.oHeaderPlattform,
                this.oHeaderBestand,
                this.oHeaderVerfuegbar,
                this.oHeaderArtikelpreis
            ];

            // lHeader is still empty at this call, before any mode branch fills it. Mass-edit mode
            // calls syncHeaderList again once lHeader holds its visible columns.
            syncHeaderList(this.lHeader, lHeaderAll);

            // Within the tree, only the first true flag in this chain picks the visible list, so
            // the chain order decides which list wins when several flags are set. The
            // hidden-column chain further down is checked regardless of bKnoten.
            if (oMode.bKnoten == true)
            {
                if (oMode.bAngeboteLaufende == true)
                {
                    // Laufende and the deprecated Fremdangebote list are the only tree lists that
                    // show AktuellerPreis, Hoechstbietender and AnzahlBietender.
                    this.lHeader.AddRange([
                        this.oHeaderAngebotstitel
                        , this.oHeaderTyp
                        , this.oHeaderAngebotsmenge
                        , this.oHeaderBestand
                        , this.oHeaderAktuellerPreis
                        , this.oHeaderHoechstbietender
                        , this.oHeaderAnzahlBietender
                        , this.oHeaderAngebotsnummer
                        , this.oHeaderStartzeit
                        , this.oHeaderEndzeit
                        , this.oHeaderBenutzer
                        , this.oHeaderArtikelnummer
                    ]);
                }
                else if (oMode.bAngeboteEinzustellende == true)
                {
                    // Einzustellende shows GeplanteStartzeit instead of Start- and Endzeit and
                    // leaves out Angebotsnummer. The Remove near the end also takes the offer
                    // number out of the hidden columns.
                    this.lHeader.AddRange([
                        this.oHeaderAngebotstitel
                        , this.oHeaderTyp
                        , this.oHeaderBenutzer
                        , this.oHeaderAngebotspreis
                        , this.oHeaderSofortkaufpreis
                        , this.oHeaderAngebotsmenge
                        , this.oHeaderGeplanteStartzeit
                        , this.oHeaderDauer]);
                }
                else if (oMode.bAngeboteAbgelaufene == true)
                {
                    // Abgelaufene is the only list that shows oHeaderLetzteAngebotsnummer. The
                    // field is set here because the earlier block creates it for this flag inside
                    // the tree.
                    this.lHeader.AddRange([
                        this.oHeaderAngebotstitel
                        , this.oHeaderTyp
                        , this.oHeaderBenutzer
                        , this.oHeaderAngebotspreis
                        , this.oHeaderSofortkaufpreis
                        , this.oHeaderAngebotsmenge
                        , this.oHeaderBestand
                        , this.oHeaderAngebotsnummer
                        , this.oHeaderLetzteAngebotsnummer
                        , this.oHeaderArtikelnummer]);
                }
                else if (oMode.bAngeboteVorlagen == true)
                {
                    // Vorlagen matches Einzustellende except that Startzeit takes the place of
                    // GeplanteStartzeit. Its Angebotsnummer is also dropped from the hidden rest
                    // further down.
                    this.lHeader.AddRange([
                        this.oHeaderAngebotstitel
                        , this.oHeaderTyp
                        , this.oHeaderBenutzer
                        , this.oHeaderAngebotspreis
                        , this.oHeaderSofortkaufpreis
                        , this.oHeaderAngebotsmenge
                        , this.oHeaderStartzeit
                        , this.oHeaderDauer]);
                }
                else if (oMode.bAngeboteGeplante == true)
                {
                    // Geplante is the only list showing the planning headers Planungsstart,
                    // StatusPlanung and AlleXTage, which were built outside lHeaderAll.
                    this.lHeader.AddRange([
                        this.oHeaderAngebotstitel
                        , this.oHeaderTyp
                        , this.oHeaderAngebotsmenge
                        , this.oHeaderAngebotspreis
                        , this.oHeaderSofortkaufpreis
                        , this.oHeaderBestand
                        , this.oHeaderPlanungsstart
                        , this.oHeaderDauer
                        , this.oHeaderStatusPlanung
                        , this.oHeaderAlleXTage
                        , this.oHeaderBenutzer
                    ]);
                }
                else if (oMode.bAngebotePreisvorschlaege == true)
                {
                    // Preisvorschlaege starts with three best-offer headers, then item columns.
                    // This mode is excluded from the lHeaderRest step, so its hidden columns come
                    // only from the best-offer list, Angebotsnummer and Artikelnummer.
                    this.lHeader.AddRange([
                        this.oHeaderPreisvorschlagBestOffer
                        , this.oHeaderWaehrungEbayBestOffer
                        , this.oHeaderAnzahlEbayBestOffer
                        , this.oHeaderAngebotstitel
                        , this.oHeaderAngebotspreis
                        , this.oHeaderEbayNameKaeuferBestOffer
                        , this.oHeaderGegenpreis
                        , this.oHeaderGegenanzahl
                        , this.oHeaderNachricht
                    ]);
                }
                else if (oMode.bAngeboteKundenanfragen == true)
                {
                    // The three message columns come first, so the descending sort default set on
                    // VersendetAm belongs to the leading column. The 25 standard item columns
                    // follow.
                    this.lHeader.AddRange([
                        this.oHeaderVersendetAm
                        , this.oHeaderAbsender
                        , this.oHeaderBetreff
                    ]);
                    this.lHeader.AddRange(lHeaderStandard);
                }
                else if (oMode.bBestellungenOderOffeneOderAbgeschlossene == true)
                {
                    // The order mode shows 22 columns, mostly from the transaction block. Because
                    // Bezahlt is among them, the three checkout headers at the end get registered.
                    // Buyer address columns are added later as hidden ones.
                    this.lHeader.AddRange([
                        this.oHeaderAngebotstitel
                        , this.oHeaderVerkaufsmenge
                        , this.oHeaderTransaktionspreis
                        , this.oHeaderCheckout
                        , this.oHeaderVersendet
                        , this.oHeaderBezahlt
                        , this.oHeaderNameKaeufer
                        , this.oHeaderEbayNameKaeufer
                        , this.oHeaderKaufdatum
                        , this.oHeaderVersandkostenTransaction
                        , this.oHeaderAngebotsnummer
                        , this.oHeaderBestand
                        , this.oHeaderBewertungKunde
                        , this.oHeaderEigeneBewertung
                        , this.oHeaderAuftragsnummer
                        , this.oHeaderAuftragsdatum
                        , this.oHeaderRechnungsnummer
                        , this.oHeaderRechnungsdatum
                        , this.oHeaderArtikelnummer
                        , this.oHeaderBenutzer
                        , this.oHeaderTransaktionsnummer
                        , this.oHeaderInterneNummerTransaktion
                    ]);
                }
                else if (oMode.bDEPRECATEDFremdAngebote == true)
                {
                    // The deprecated Fremdangebote list is the only one using EbayNameVerkaeufer
                    // and AnzahlGebote. Its price and type columns are added as hidden ones below.
                    this.lHeader.AddRange([
                        this.oHeaderAngebotstitel
                        , this.oHeaderEbayNameVerkaeufer
                        , this.oHeaderAngebotsmenge
                        , this.oHeaderVerfuegbar
                        , this.oHeaderAktuellerPreis
                        , this.oHeaderHoechstbietender
                        , this.oHeaderAnzahlBietender
                        , this.oHeaderAnzahlGebote
                        , this.oHeaderAngebotsnummer
                        , this.oHeaderStartzeit
                        , this.oHeaderEndzeit
                    ]);
                }
                else if (oMode.bDEPRECATEDAbgeschlosseneKaufabwicklungen == true || oMode.bDEPRECATEDKomplettErledigt == true)
                {
                    // The deprecated checkout modes mix transaction headers such as Checkout,
                    // Versendet and Bezahlt with headers from lHeaderCheckout. The rest of
                    // lHeaderCheckout becomes hidden.
                    this.lHeader.AddRange([
                        this.oHeaderErstelltAm
                        , this.oHeaderCheckout
                        , this.oHeaderVerwendungszweck
                        , this.oHeaderBenutzer
                        , this.oHeaderAngebotsnummer
                        , this.oHeaderArtikelnummer
                        , this.oHeaderAnzahlPositionen
                        , this.oHeaderSumme
                        , this.oHeaderVersendet
                        , this.oHeaderBezahlt
                        , this.oHeaderPaymentStatus
                        , this.oHeaderVorname
                        , this.oHeaderNachname
                        , this.oHeaderEbayNameKaeufer
                        , this.oHeaderUStID
                        , this.oHeaderAuftragsnummer
                        , this.oHeaderAuftragsdatum
                        , this.oHeaderRechnungsnummer
                        , this.oHeaderRechnungsdatum
                        , this.oHeaderZahlungsartCheckout
                        , this.oHeaderKommentar
                    ]);
                }
            }
            else if (oMode.bMassenAenderung == true)
            {
                // Outside the tree, mass edit starts from lHeaderStandard. Angebotspreis and
                // Angebotsmenge become its two editable columns.
                this.lHeader.AddRange(lHeaderStandard);

                this.oHeaderAngebotspreis.EditMode    = talteNor.cylatroListViewEx.cylatroListViewExHeader.cylatroListViewExHeaderSelect.Editable;
                this.oHeaderAngebotspreis.ValidateNumber = talteNor.cylatroListViewEx.cylatroListViewExHeader.NumberValidation.AcceptsAnyDouble;

                this.oHeaderAngebotsmenge.EditMode    = talteNor.cylatroListViewEx.cylatroListViewExHeader.cylatroListViewExHeaderSelect.Editable;
                this.oHeaderAngebotsmenge.ValidateNumber = talteNor.cylatroListViewEx.cylatroListViewExHeader.NumberValidation.AcceptsAnyDouble;

                // Vorlagenname and Artikelnummer are appended after the 25 standard headers. Then
                // syncHeaderList runs again, and the two headers are moved to positions 7 and 8.
                this.lHeader.AddRange(
                [
                    this.oHeaderVorlagenname
                    , this.oHeaderArtikelnummer
                ]);

                syncHeaderList(this.lHeader, lHeaderAll);
                this.lHeader.moveListElementToPosition(this.oHeaderVorlagenname, 7);
                this.lHeader.moveListElementToPosition(this.oHeaderArtikelnummer, 8);

                // bAngeboteLaufende is read here outside the tree as well. When set,
                // Angebotsnummer is moved to position 9, right after the two headers placed above.
                if (oMode.bAngeboteLaufende == true)
                {
                    this.lHeader.moveListElementToPosition(this.oHeaderAngebotsnummer, 9);
                }
            }
            else
            {
                // Every other case outside the tree shows just the 25 standard headers. The hidden
                // columns then come from lHeaderRest.
                this.lHeader.AddRange(lHeaderStandard);
            }

            //Separator
           
            List<cylatroListViewExHeader> lHeaderUnsichtbar = new List<cylatroListViewExHeader>();

            // The hidden-column chain uses the same mode flags but is not gated by bKnoten. For
            // example, bAngeboteGeplante adds its three planning columns as hidden even outside
            // the tree.
            if (oMode.bAngeboteGeplante == true)   
            {
                lHeaderUnsichtbar.AddRange([
                    this.oHeaderPlanungsname
                    , this.oHeaderPlanungsende
                    , this.oHeaderAlleXTageUhrzeit]);
            }
            else if (oMode.bAngebotePreisvorschlaege == true)  
            {
                // Preisvorschlaege collects Angebotsnummer, Artikelnummer and all twelve
                // best-offer headers. Seven of these twelve are already in lHeader from the
                // visible list, and lHeader is passed to removeCollection at the end of this
                // branch.
                lHeaderUnsichtbar.Add(this.oHeaderAngebotsnummer); 
                lHeaderUnsichtbar.Add(this.oHeaderArtikelnummer);
                lHeaderUnsichtbar.AddRange(lHeaderBestOffer);

                lHeaderUnsichtbar.removeCollection(this.lHeader);
            }
            else if (oMode.bAngeboteKundenanfragen == true) 
            {
                // Kundenanfragen adds only Oeffentlich and the internal message number as hidden
                // columns. The item columns not shown come from lHeaderRest.
                lHeaderUnsichtbar.AddRange([
                    this.oHeaderOeffentlich
                    , this.oHeaderInterneNummerEbayDataMemberMessageIn]);
            }
            else if (oMode.bBestellungenOderOffeneOderAbgeschlossene == true)
            {
                // The order mode adds fourteen buyer address columns, the plain and the Sa ones,
                // as hidden columns.
                lHeaderUnsichtbar.AddRange([
                    this.oHeaderStrasseKaeufer
                    , this.oHeaderStrasse1Kaeufer
                    , this.oHeaderStrasse2Kaeufer
                    , this.oHeaderOrtKaeufer
                    , this.oHeaderPlzKaeufer
                    , this.oHeaderLandKaeufer
                    , this.oHeaderSaNameKaeufer
                    , this.oHeaderSaStrasseKaeufer
                    , this.oHeaderSaStrasse1Kaeufer
                    , this.oHeaderSaStrasse2Kaeufer
                    , this.oHeaderSaOrtKaeufer
                    , this.oHeaderSaPlzKaeufer
                    , this.oHeaderSaStaatProvinzKaeufer
                    , this.oHeaderSaLandKaeufer
                ]);
            }
            else if (oMode.bDEPRECATEDFremdAngebote == true)
            {
                // The deprecated Fremdangebote mode hides five columns: Typ, Angebotspreis,
                // Sofortkaufpreis, Umsatzsteuer and Sku. These are the only hidden columns it
                // gets, since it skips lHeaderRest.
                lHeaderUnsichtbar.AddRange([
                    this.oHeaderTyp
                    , this.oHeaderAngebotspreis
                    , this.oHeaderSofortkaufpreis
                    , this.oHeaderUmsatzsteuer
                    , this.oHeaderSku
                ]);
            }
            else if (oMode.bDEPRECATEDAbgeschlosseneKaufabwicklungen == true || oMode.bDEPRECATEDKomplettErledigt == true)
            {
                // The deprecated checkout modes collect the whole checkout list. Several of its
                // headers, such as ErstelltAm and Summe, are already visible, and lHeader is
                // passed to removeCollection afterwards.
                lHeaderUnsichtbar.AddRange(lHeaderCheckout);

                lHeaderUnsichtbar.removeCollection(this.lHeader);
            }

            // For every mode except these four, the lHeaderAll headers not picked for the visible
            // list are added as hidden columns.
            if (oMode.bAngebotePreisvorschlaege == false
                && oMode.bDEPRECATEDFremdAngebote == false
                && oMode.bDEPRECATEDAbgeschlosseneKaufabwicklungen == false
                && oMode.bDEPRECATEDKomplettErledigt == false
            )
            {
                // The copy keeps lHeaderAll itself unchanged while the visible headers are taken
                // out of the rest.
                var lHeaderRest = new List<cylatroListViewExHeader>(lHeaderAll);
                
                lHeaderRest.removeCollection(this.lHeader);

                if (oMode.bAngeboteVorlagen == true)
                {
                    // The Vorlagen visible list lacks Angebotsnummer, and this line removes it
                    // from the rest as well, so in that mode the header is absent from lHeader
                    // entirely. List.Remove returns false without throwing when the item is
                    // absent.
                    lHeaderRest.Remove(this.oHeaderAngebotsnummer);
                }

                lHeaderUnsichtbar.AddRange(lHeaderRest);
            }
            // Hidden headers are appended after all visible ones, each with StdVisible set to
            // false. The header objects are fields of this instance, so the flag stays set on
            // them.
            foreach (cylatroListViewExHeader oHeader in lHeaderUnsichtbar)
            {
                oHeader.StdVisible = false;
                this.lHeader.Add(oHeader);
            }

            if (oMode.bAngeboteEinzustellende == true)
            {
                // In Einzustellende mode Angebotsnummer is dropped from the finished list.
                // List.Remove drops only the first occurrence and does nothing if the header is
                // absent. In the tree, the header arrived only as a hidden column through
                // lHeaderRest, so it is then gone entirely. Outside the tree, lHeaderStandard
                // holds it as a visible entry, and that entry is removed.
                this.lHeader.Remove(this.oHeaderAngebotsnummer);
            }

            foreach (cylatroListViewExHeader oHeader in this.lHeader)
            {
                // Only headers in the final lHeader, visible or hidden, contribute their RG
                // strings. TryGetValue leaves lMember null for headers without an entry, and the
                // null check below skips them. Where Plattform and Artikelpreis are both present,
                // three strings from those two entries reach lv, in the order the headers stand in
                // lHeader.
                this.RG.TryGetValue(oHeader, out List<string> lMember);

                if (lMember != null)
                {
                    foreach (string cMember in lMember)
                    {
                        lv.addSqlOverfillMember(cMember);
                    }
                }
            }
            
            //Fülle unsichtbare Informationsspalten nach
            if (this.lHeader.Contains(this.oHeaderBezahlt) == true)
            {
                // Bezahlt is not in lHeaderAll, so it is present only in the order mode or the
                // deprecated checkout modes. In those modes the payment type, payment status and
                // ErstelltAm headers are registered on lv as header objects, whether or not they
                // are columns of this list. In the order mode, none of the three is a column.
                lv.addSqlOverfillMember(this.oHeaderZahlungsartCheckout);
                lv.addSqlOverfillMember(this.oHeaderPaymentStatus);
                lv.addSqlOverfillMember(this.oHeaderErstelltAm);
            }

            //Liste kann nun alle Header die angezeigt werden sollen rendern
            lv.setListViewHeader(this.lHeader);
        }
    }
}
