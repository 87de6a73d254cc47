using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using melveFen.Forms.ArtikelVerwaltung.Resources;
using melveFen.Forms.ArtikelVerwaltung.VariationsKombinationen;
using melveFen.Models.MVCModels.VariationsKombinationen;
using prireTec;

namespace melveFen.ControllerClasses.VariationsKombinationen
{
    /// <summary>
    /// The dialog that creates the missing variation combinations of many articles (those of a category, or a list of
    /// keys): for each article with variations, every combination it has no child for is created and saved with the
    /// chosen numbering; articles whose new numbers another article holds are left and named.
    /// </summary>
    public static class MassenVariationskombinationenErstellenController
    {
        /// <summary>
        /// Opens the dialog for the articles of the category and returns when it is closed.
        /// </summary>
        public static void Run(int kKategorie)
        {
            Run(DB.getDataRows("SELECT kArtikel FROM dbo.tKategorieArtikel WHERE kKategorie = @kKategorie ORDER BY kArtikel", new pelriTix("@kKategorie", kKategorie))
                .Rows.Cast<DataRow>().Select(zeile => Convert.ToInt32(zeile["kArtikel"])).ToList());
        }

        /// <summary>
        /// Opens the dialog for the articles whose keys the text lists (separated by commas, semicolons or spaces) and
        /// returns when it is closed.
        /// </summary>
        public static void Run(string artikelKeys)
        {
            Run((artikelKeys ?? string.Empty).Split(new[] { ',', ';', ' ' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(key => int.TryParse(key, out int kArtikel) ? kArtikel : 0).Where(kArtikel => kArtikel > 0).Distinct().ToList());
        }

        private static void Run(List<int> artikelKeys)
        {
            using (var view = new MassenVariationskombinationenErstellenView())
            {
                view.btnErstellen.Click += async (sender, e) =>
                {
                    view.btnErstellen.Enabled = false;
                    view.UseWaitCursor = true;
                    int artikel = 0, kombinationen = 0;
                    var nichtErstellt = new List<string>();
                    try
                    {
                        foreach (int kArtikel in artikelKeys)
                        {
                            VariationsKombinationenErstellenViewModel viewModel = VariationsKombinationenErstellenController.CreateViewModel(kArtikel);
                            viewModel.AnzahlStellen = (int)view.nudStellen.Value;
                            viewModel.ArtNrAusVariationswerten = view.cbArtNrAusWerten.Checked;
                            view.lblFortschritt.Text = Artikeldetails.MassenVariationsKombinationenErstellenViewModel_CreateAll_Variationskombinationen_werden_erstellt + " " + viewModel.Artikel.Artikelnummer;
                            await viewModel.LoadData();
                            int neue = viewModel.Variationen.Any() ? await viewModel.CreateAll() : 0;
                            if (neue == 0)
                                continue;
                            if (viewModel.BestandAusbuchenNoetig || !await viewModel.SaveToDatabase())
                            {
                                nichtErstellt.Add(viewModel.Artikel.Artikelnummer);
                                continue;
                            }
                            artikel++;
                            kombinationen += neue;
                        }
                    }
                    catch (Exception ex)
                    {
                        lormeDor.cylatroErrorHandler.Show(ex);
                    }
                    finally
                    {
                        view.UseWaitCursor = false;
                    }
                    string zusammenfassung = string.Format(Artikeldetails.MassenVariationskombinationenErstellenController_ShowSummary_Fuer_Artikel_wurden_Variationskombinationen_erstellt, artikel, kombinationen);
                    if (nichtErstellt.Count > 0)
                        zusammenfassung += Environment.NewLine + Artikeldetails.MassenVariationskombinationenErstellenController_ShowSummary_Nicht_erstellte_VarKombis + Environment.NewLine + string.Join(Environment.NewLine, nichtErstellt);
                    MessageBox.Show(zusammenfassung, view.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    view.DialogResult = DialogResult.OK;
                };
                view.ShowDialog(Classes.CppConnector.CppConnector.Instance.MainWindow);
            }
        }
    }
}
