/*
 * Shows every saved dunning of one invoice in a modal window. Run builds the form around the
 * invoice key. The form's constructor loads the dunning rows with their level and user names and
 * fills a list view with nine fixed columns. It adds a note above the list when no row is found.
 * Nothing is reloaded after the constructor.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using prireTec;
using talteNor.cylatroListViewEx;

namespace melveFen.Forms.Mahnwesen.Mahnhistorie
{
    /// <summary>
    /// Opens the dunning history of one invoice: its dunnings (tZahlungserinnerung) with their level and user.
    /// </summary>
    public static class MahnhistorieControler
    {
        public static void Run(int kRechnung)
        {
            // The using block disposes the form after the dialog closes, since WinForms does not
            // dispose a form shown with ShowDialog when it is closed.
            using (var form = new MahnhistorieForm(kRechnung))
            {
                form.ShowDialog();
            }
        }
    }

    /// <summary>
    /// The list of the invoice's dunnings, or a note that there are none.
    /// </summary>
    public class MahnhistorieForm : Form
    {
        public MahnhistorieForm(int kRechnung)
        {
            var mahnungen = new cylatroObjectList<cylatroObject>();
            // The LEFT JOINs keep dunnings whose level or user row is missing, with cMahnstufe or
            // cBenutzer then empty. Rows are ordered by the dunning key.
            mahnungen.fillListFromDB(@"SELECT tZahlungserinnerung.*, tMahnstufe.cName AS cMahnstufe, tBenutzer.cName AS cBenutzer
                FROM tZahlungserinnerung
                LEFT JOIN tMahnstufe ON tMahnstufe.kMahnstufe = tZahlungserinnerung.kMahnstufe
                LEFT JOIN tBenutzer ON tBenutzer.kBenutzer = tZahlungserinnerung.kBenutzer
                WHERE tZahlungserinnerung.kRechnung = @kRechnung
                ORDER BY tZahlungserinnerung.kZahlungsErinnerung", true, new pelriTix("@kRechnung", kRechnung));

            Text = MahnwesenMahnhistorieResource.Dialog_Header_Titel;
            Width = 900;
            Height = 400;
            var lvMahnungen = new cylatroListViewEx { Dock = DockStyle.Fill, Name = "lvMahnungen" };
            int nHeaderId = 0;
            // Each call takes the next header id, so the nine columns below get ids 1 to 9 in list
            // order. Every column starts 100 wide and cannot be removed. The second string names
            // the row field the column shows.
            cylatroListViewExHeader Spalte(string cName, string cSpalte) => new cylatroListViewExHeader(++nHeaderId, 0, cName, cSpalte) { Removable = false, Size = 100 };
            lvMahnungen.setListViewHeader(new List<cylatroListViewExHeader>
            {
                Spalte(MahnwesenMahnhistorieResource.Spaltenkopf_Mahnstufe, "cMahnstufe"), Spalte(MahnwesenMahnhistorieResource.Spaltenkopf_Mahndatum, "dMahndatum"),
                Spalte(MahnwesenMahnhistorieResource.Spaltenkopf_Zahlungsziel, "dZahlungsziel"), Spalte(MahnwesenMahnhistorieResource.Spaltenkopf_Zahlungsfrist, "dZahlungsfrist"),
                Spalte(MahnwesenMahnhistorieResource.Spaltenkopf_BruttoBetrag, "fBrutto"), Spalte(MahnwesenMahnhistorieResource.Spaltenkopf_Gebuehr, "fGebuehr"),
                Spalte(MahnwesenMahnhistorieResource.Spaltenkopf_Benutzer, "cBenutzer"), Spalte(MahnwesenMahnhistorieResource.Spaltenkopf_ErstelltAm, "dErstellt"),
                Spalte(MahnwesenMahnhistorieResource.Spaltenkopf_Kommentar, "cKommentar")
            });
            lvMahnungen.setDataObjectList(mahnungen.Cast<cylatroObject>());
            lvMahnungen.refreshData(false);
            Controls.Add(lvMahnungen);
            // With no rows the list stays empty and the note explains why.
            if (mahnungen.Count == 0)
            {
                // The note is docked to the top and added after the filled list, so WinForms docks
                // it first and the list takes the space below it.
                Controls.Add(new Label { Text = MahnwesenMahnhistorieResource.Liste_Wasserzeichen_KeineEintraegeVorhanden, Dock = DockStyle.Top, Name = "lblKeineMahnungen" });
            }
        }
    }
}
