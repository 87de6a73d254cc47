/*
 * Runs the whole deletion in one call: without the delete right it only warns, otherwise it
 * fetches the articles, lets the dialog collect three options and asks the service twice, first to
 * validate and then to delete. One resolver and one service instance serve every step. The options
 * are built once and reused for validation, filtering and both reports, which Beschreibe and Grund
 * turn into text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.DeleteArtikel;
using CYLATRO.Wawi.UserManagement.Contracts;
using melveFen.Classes.Rechteverwaltung;
using melveFen.Forms.ArtikelLoeschen.Resources;

namespace melveFen.Forms.ArtikelLoeschen
{
    /// <summary>
    /// Deletes the given articles: for a user with the right to delete articles it opens <see cref="ArtikelLoeschenView"/>,
    /// names the articles that cannot be deleted and why, asks once more and deletes the others through the container's
    /// <see cref="IArtikelDeleteService"/>; those the deletion refuses are named.
    /// </summary>
    public static class ArtikelLoeschenController
    {
        /// <summary>
        /// Opens the dialog and returns when it is closed.
        /// </summary>
        public static void Run(List<int> kArtikelList)
        {
            // The main window is only the owner of the dialog; the message boxes are shown without
            // an owner.
            IWin32Window oFenster = Classes.CppConnector.CppConnector.Instance.MainWindow;
            if (!Rechte.Instance.CheckRecht(BenutzerRecht.RECHT_ARTIKEL_LOESCHEN))
            {
                MessageBox.Show(ArtikelLoeschenResources.ArtikelLoeschen_KeineBerechtigung_MessageBox_Message,
                    ArtikelLoeschenResources.ArtikelLoeschen_KeineBerechtigung_MessageBox_Titel, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            var resolver = new InstanceResolver();
            var artikelDeleteService = resolver.GetInstance<IArtikelDeleteService>();
            // The ids become a set of ArtikelKey values, and the service returns the articles with
            // their numbers; when it returns none, the method ends without showing anything.
            IReadOnlyList<ArtikelToDelete> lArtikel = artikelDeleteService.GetArtikelToDeleteWithArtikelnummer(kArtikelList.Select(kArtikel => new ArtikelKey(kArtikel)).ToHashSet());
            if (lArtikel.Count == 0)
                return;

            List<ArtikelDeleteOptions> lOptionen;
            bool bAmazon;
            // The options are read inside the using block, while the view still exists; every
            // article gets the same three checkbox values.
            using (var view = new ArtikelLoeschenView(lArtikel))
            {
                if (view.ShowDialog(oFenster) != DialogResult.OK)
                    return;
                // bAmazon only decides whether the confirmation question gets its Amazon part.
                bAmazon = view.AmazonBestandNullen || view.AmazonAngeboteEntfernen;
                lOptionen = lArtikel.Select(oArtikel => new ArtikelDeleteOptions(oArtikel.ArtikelKey, oArtikel.Artikelnummer,
                    view.AmazonBestandNullen, view.AmazonAngeboteEntfernen, view.WorkflowAusfuehren)).ToList();
            }

            // A key in the returned dictionary marks an article as blocked; its list holds the
            // reasons.
            IDictionary<ArtikelKey, IReadOnlyList<ArtikelDeleteResult>> dGruende = artikelDeleteService.ValidateDeleteArtikel(lOptionen);
            if (dGruende.Count > 0)
            {
                MessageBox.Show(ArtikelLoeschenResources.ArtikelLoeschen_UnloeschbareArtikelGefunden_Text_Allgemein + Environment.NewLine
                    + Beschreibe(lOptionen, dGruende), ArtikelLoeschenResources.ArtikelLoeschen_Header_Titel, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // Blocked articles are warned about but do not stop the rest: with three articles and
            // one key in dGruende, the warning names that one and the other two go on to the
            // confirmation.
            List<ArtikelDeleteOptions> lLoeschbar = lOptionen.Where(oOptionen => !dGruende.ContainsKey(oOptionen.ArtikelKey)).ToList();
            if (lLoeschbar.Count == 0)
                return;
            // The count of deletable articles and the Amazon part, or an empty text, are the two
            // format arguments of the question.
            string cFrage = string.Format(ArtikelLoeschenResources.ArtikelLoeschen_MessageBoxYesNo_Bestaetigen_Message, lLoeschbar.Count,
                bAmazon ? ArtikelLoeschenResources.ArtikelLoeschen_MessageBoxYesNo_Bestaetigen_Message_AmazonTeilPlatzhalter : string.Empty);
            if (MessageBox.Show(cFrage, ArtikelLoeschenResources.ArtikelLoeschen_MessageBoxYesNo_Bestaetigen_Titel, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            var benutzerKey = resolver.GetInstance<IUserAccountService>().CurrentUser.BenutzerKey;
            // Only results in which some entry did not succeed are kept; an article whose result
            // list is empty counts as deleted, because All is true for an empty list.
            var dFehler = artikelDeleteService.DeleteArtikel(lLoeschbar, benutzerKey)
                .Where(oErgebnis => !oErgebnis.Value.All(oResult => oResult.Success))
                .ToDictionary(oErgebnis => oErgebnis.Key, oErgebnis => oErgebnis.Value);
            if (dFehler.Count > 0)
            {
                MessageBox.Show(ArtikelLoeschenResources.ArtikelLoeschen_ArtikelKoennenNichtGeloeschtWerden_MessageBox_Text + Environment.NewLine
                    + Beschreibe(lLoeschbar, dFehler), ArtikelLoeschenResources.ArtikelLoeschen_Header_Titel, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>One line an article that cannot be deleted: its number and its reasons.</summary>
        private static string Beschreibe(IEnumerable<ArtikelDeleteOptions> lOptionen, IDictionary<ArtikelKey, IReadOnlyList<ArtikelDeleteResult>> dGruende)
        {
            // Goes through the options in their order, skips those without a key in the dictionary
            // and writes each other one as number, colon and its reasons joined by commas.
            return string.Join(Environment.NewLine, lOptionen.Where(oOptionen => dGruende.ContainsKey(oOptionen.ArtikelKey))
                .Select(oOptionen => oOptionen.Artikelnummer + ": " + string.Join(", ", dGruende[oOptionen.ArtikelKey].Select(oGrund => Grund(oGrund.ArtikelDeleteFailure)))));
        }

        private static string Grund(ArtikelDeleteFailure eGrund)
        {
            // Two failure kinds have their own text; any other value falls back to the general
            // text that articles cannot be deleted.
            switch (eGrund)
            {
                case ArtikelDeleteFailure.ArtikelAufOffenenPicklisten:
                    return ArtikelLoeschenResources.ArtikelLoeschen_UnloeschbareArtikelGefunden_Text_ArtikelAufOffenenPicklisten;
                case ArtikelDeleteFailure.ArtikelAufLagerplatzMitInventur:
                    return ArtikelLoeschenResources.ArtikelLoeschen_UnloeschbareArtikelGefunden_Text_ArtikelAufLagerplatzMitInventur;
                default:
                    return ArtikelLoeschenResources.ArtikelLoeschen_ArtikelKoennenNichtGeloeschtWerden_MessageBox_Text;
            }
        }
    }
}
