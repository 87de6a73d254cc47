using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using melveFen.Forms.Browser;
using melveFen.Models.MVCModels.ArtikeldetailsKopieren;
using melveFen.Models.MVCModels.ArtikeldetailsKopieren.CopyStrategies;
using prireTec.classes.Models.Artikeldetails;
using prireTec.classes.solsaTec;

namespace melveFen.ControllerClasses.ArtikeldetailsKopieren
{
    /// <summary>
    /// Copies details of one article to other articles: shows <see cref="IArtikelDetailsKopierenView"/> with the detail
    /// areas (the copy strategies) and the target articles, then applies each chosen area in its mode to every target
    /// and saves it; a target that fails keeps its error as its state and the dialog opens again.
    /// </summary>
    public static class ArtikelDetailsKopierenController
    {
        /// <summary>
        /// Opens the dialog for the source article and the targets (their keys separated by semicolons or commas) and
        /// returns when it is closed.
        /// </summary>
        public static void Run(int kQuellArtikel, string cZielArtikelListe)
        {
            using (var oView = new ArtikelDetailsKopierenView())
            {
                Run(oView, kQuellArtikel, cZielArtikelListe, oView.ShowDialog, ArtikelAuswaehlen);
            }
        }

        internal static void Run(IArtikelDetailsKopierenView oView, int kQuellArtikel, string cZielArtikelListe, Func<DialogResult> zeigen, Func<IEnumerable<int>> auswaehlen)
        {
            Artikel oQuelle = Artikel.Laden(kQuellArtikel);
            if (oQuelle == null)
                return;
            var oSerialisierung = new prireTec.Tools.ArtikelCloningHelper.ArtikelSerializationOptions();
            var oViewModel = new ArtikelDetailsKopierenViewModel(oQuelle, new IArtikelDetailCopyStrategy[]
            {
                new CopyMassGewichtStrategy(),
                new CopyEinkaufsPreiseStrategy(),
                new CopyMerkmaleStrategy(),
                new CopyKonfigurationenStrategy(),
                new CopyLageroptionenStrategy(),
                new CopyCrossSellingStrategy(),
                new CopyStammdatenStrategy(),
                new CopyBeschreibungenStrategy(oSerialisierung),
                new CopyNamenStrategy(oSerialisierung),
                new CopyMetadatenStrategy(oSerialisierung),
                new CopyUrlStrategy(oSerialisierung),
                new CopySonderpreiseStrategy(),
                new CopyLiefArtikelStrategy(),
                new CopyAttributeStrategy(),
                new CopyEigeneFelderStrategy(),
                new CopyIdentifierStrategy(),
                new CopyShopsStrategy(),
                new CopyDownloadDateienStrategy(),
                new CopyMedienDateienStrategy(),
                new CopyUploadDateienStrategy(),
                new CopyBilderStrategy(),
                new CopyStuecklistenStrategy(),
                new CopyVariationenStrategy(),
                new CopyPreiseStrategy(),
            });
            ZieleHinzufuegen(oViewModel, (cZielArtikelListe ?? string.Empty).Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(c => int.TryParse(c.Trim(), out int k) ? k : 0));
            oView.DataSource = oViewModel;
            oView.OnSelectTargetArtikel += () => ZieleHinzufuegen(oViewModel, auswaehlen());
            oView.OnRemoveSelected += lZiele =>
            {
                foreach (ArtikelDetailsKopierenTargetArtikelColumnDefinition oZiel in lZiele.ToList())
                    oViewModel.TargetArtikel.Remove(oZiel);
            };
            while (zeigen() == DialogResult.OK)
            {
                if (Kopieren(oViewModel))
                    return;
                MessageBox.Show(ArtikelDetailsKopierenModelResources.Fehlermeldung_NichtAllesKopiert_Text);
            }
        }

        /// <summary>
        /// Applies the chosen areas to every target and saves it; false when a target could not be copied (its state
        /// then holds the error).
        /// </summary>
        internal static bool Kopieren(ArtikelDetailsKopierenViewModel oViewModel)
        {
            bool bAlles = true;
            foreach (ArtikelDetailsKopierenTargetArtikelColumnDefinition oZiel in oViewModel.TargetArtikel)
            {
                try
                {
                    foreach (IArtikelDetailCopyStrategy oStrategie in oViewModel.Strategies.Where(s => s.Mode != CopyMode.None))
                        oStrategie.ApplyToArtikel(oViewModel.SourceArtikel, oZiel.Artikel);
                    ((Artikel)oZiel.Artikel).Save();
                    oZiel.Status = "Kopiert";
                }
                catch (Exception ex)
                {
                    oZiel.Status = ex.Message;
                    bAlles = false;
                }
            }
            return bAlles;
        }

        /// <summary>
        /// Adds the articles that are not yet among the targets and are not the source itself.
        /// </summary>
        private static void ZieleHinzufuegen(ArtikelDetailsKopierenViewModel oViewModel, IEnumerable<int> lSchluessel)
        {
            foreach (int kArtikel in lSchluessel.Distinct())
            {
                if (kArtikel <= 0 || kArtikel == oViewModel.SourceArtikel.kArtikel || oViewModel.TargetArtikel.Any(z => z.Artikel.kArtikel == kArtikel))
                    continue;
                Artikel oZiel = Artikel.Laden(kArtikel);
                if (oZiel != null)
                    oViewModel.TargetArtikel.Add(new ArtikelDetailsKopierenTargetArtikelColumnDefinition(oZiel));
            }
        }

        /// <summary>
        /// The articles chosen in the article picker.
        /// </summary>
        private static IEnumerable<int> ArtikelAuswaehlen()
        {
            using (var oBrowser = new BrowserGen(new BrowserGenParams(BrowserGen.jallaZaBrowserReturnMode.Artikel, true, true, BrowserGen.jallaZaLagerAktiv.Alle, true, true, "", false, false, -1, true, 0)))
            {
                if (oBrowser.ShowDialog() != DialogResult.OK)
                    return Enumerable.Empty<int>();
                return oBrowser.SelectedArtikel.Select(oArtikel => oArtikel.getInt("kArtikel")).ToList();
            }
        }
    }
}
