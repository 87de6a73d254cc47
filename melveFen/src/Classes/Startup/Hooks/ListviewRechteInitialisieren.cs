/*
 * Reads the current user's rights once and pushes them into static settings of the list view types
 * and of cylatroRechteVerwaltung. Rights that change later are not picked up unless this runs
 * again.
 */
using melveFen.Classes.Rechteverwaltung;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using talteNor.cylatroListViewEx;

namespace melveFen.Classes.Startup.Hooks;
public class ListviewRechteInitialisieren : IStartupHook
{
   public bool StartWithWorker => false;

   public Action Run()
   {
      // Only one ListviewRights object is built, and the same instance goes to all four list view
      // types, so changing a flag on it affects each of them.
      var listviewRights = new ListviewRights
                           {
                              canChangeColors = Rechte.Instance.CheckRecht(BenutzerRecht.ListViewSpaltenEigene), 
                              canChangeOwnColums = Rechte.Instance.CheckRecht(BenutzerRecht.ListViewSpaltenEigene), 
                              canChangeColums = Rechte.Instance.CheckRecht(BenutzerRecht.ListViewSpalten), 
                              canExportListviewData = Rechte.Instance.CheckRecht(BenutzerRecht.ExportDaten)
                           };
      cylatroListViewExColorEdit.listviewRights = listviewRights;
      cylatroListViewExSummaryEdit.listviewRights = listviewRights;
      cylatroListViewExHeaderEdit.listviewRights = listviewRights;
      cylatroListViewEx.listviewRights = listviewRights;
      prireTec.cylatroRechteVerwaltung.DarfAuftragBearbeiten = Rechte.Instance.CheckRecht(BenutzerRecht.VerkaufAuftragAendern);
      prireTec.cylatroRechteVerwaltung.DarfArtikelBearbeiten = Rechte.Instance.CheckRecht(BenutzerRecht.ArtikelBearbeiten);

      return () => { };
   }

   public int SortOrder => Int32.MaxValue;
}
