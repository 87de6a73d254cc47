/*
 * Collects every stored image together with the places that use it and shows them in a modal
 * management dialog. For each image, six lookups return the referencing articles, property values,
 * manufacturers, categories, features and feature values as view models labelled with their
 * category. The lists are gathered into one dictionary keyed by the image, which is then handed to
 * the form as its data source.
 */
using JetBrains.Annotations;
using prireTec.classes.solsaTec;
using prireTec.classes.Models.Bilder;
using melveFen.Forms.Bilder;
using melveFen.Models.Bilder;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace melveFen.ControllerClasses.Bilder {
    public class BilderVerwaltungController {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ShowDialog() {
            // Dictionary.Add throws ArgumentException if two images compare as equal keys, so each
            // Bild must be a distinct key.
            var ds = new Dictionary<IBild, BilderVerwaltungBildViewModel>();
            var bilder = cylatroBildList.FindAll();

            foreach (var cylatroBild in bilder) {
                var bild = new Bild(cylatroBild);

                var verweise = new List<BilderVerwaltungVerweiseViewModel>();
                // AddRange enumerates each lazy query at once, so all lookups for an image run
                // here, before the next image is handled.
                verweise.AddRange(ArtikelbildZugeordnet(bild.InterneBildNummer));
                verweise.AddRange(EigenschaftwertbildZugeordnet(bild.InterneBildNummer));
                verweise.AddRange(HerstellerbildZugeordnet(bild.InterneBildNummer));
                verweise.AddRange(KategoriebildZugeordnet(bild.InterneBildNummer));
                verweise.AddRange(MerkmalbildZugeordnet(bild.InterneBildNummer));
                verweise.AddRange(MerkmalwertbildZugeordnet(bild.InterneBildNummer));
                
                ds.Add(bild, new BilderVerwaltungBildViewModel(bild, verweise));
            }

            // The using block disposes the form once the modal dialog returns.
            using (var form = new BilderVerwaltung {
                DataSource = ds
            }) {
                form.ShowDialog();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [NotNull]
        private static IEnumerable<BilderVerwaltungVerweiseViewModel> ArtikelbildZugeordnet(int bildNummer) {
            // Only links with kPlattform == 1 are shown; the article name is read from a jallaZa
            // built with each linked kArtikel.
            var artikel = jallaZabildplattformList.FindByBild(bildNummer);
            return artikel
                .Where(pl => pl.kPlattform == 1)
                .Select(a => new BilderVerwaltungVerweiseViewModel(BilderVerwaltungKategorie.Artikel, new jallaZa(a.kArtikel).cName));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [NotNull]
        private static IEnumerable<BilderVerwaltungVerweiseViewModel> EigenschaftwertbildZugeordnet(int bildNummer) {
            var eigenschaftswerte = cylatroEigenschaftwertpictList.FindByBild(bildNummer);
            // Every link of a property value is shown, without a platform filter, named after the
            // value.
            return eigenschaftswerte.Select(a => new BilderVerwaltungVerweiseViewModel(BilderVerwaltungKategorie.Eigenschaftwert, new cylatroEigenschaftwert(a.kEigenschaftWert).cName));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [NotNull]
        private static IEnumerable<BilderVerwaltungVerweiseViewModel> HerstellerbildZugeordnet(int bildNummer) {
            var hersteller = cylatroHerstellerbildplattformList.FindByBild(bildNummer);
            return hersteller.Select(a => new BilderVerwaltungVerweiseViewModel(BilderVerwaltungKategorie.Hersteller, new cylatroHersteller(a.kHersteller).cName));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [NotNull]
        private static IEnumerable<BilderVerwaltungVerweiseViewModel> KategoriebildZugeordnet(int bildNummer) {
            // Like articles, categories are limited to links with kPlattform == 1.
            var kategorien = cylatroKategoriebildplattformList.FindByBild(bildNummer);
            return kategorien
                .Where(pl => pl.kPlattform == 1)
                .Select(a => new BilderVerwaltungVerweiseViewModel(BilderVerwaltungKategorie.Kategorie, new cylatroKategorie(a.kKategorie).cName));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [NotNull]
        private static IEnumerable<BilderVerwaltungVerweiseViewModel> MerkmalbildZugeordnet(int bildNummer) {
            var merkmale = cylatroMerkmalbildplattformList.FindByBild(bildNummer);
            return merkmale.Select(a => new BilderVerwaltungVerweiseViewModel(BilderVerwaltungKategorie.Merkmal, new cylatroMerkmal(a.kMerkmal).cName));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [NotNull]
        private static IEnumerable<BilderVerwaltungVerweiseViewModel> MerkmalwertbildZugeordnet(int bildNummer) {
            var merkmalwerte = cylatroMerkmalwertbildplattformList.FindByBild(bildNummer);
            // Feature value references are listed with an empty name, so they show only their
            // category, one entry per link.
            return merkmalwerte.Select(a => new BilderVerwaltungVerweiseViewModel(BilderVerwaltungKategorie.Merkmalwert, string.Empty));
        }
    }
}
