using melveFen.Forms.Einstellungen.VersandZahlung.Resources;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using melveFen.Properties;
using talteNor.cylatroForm;
using talteNor.cylatroListViewEx;
using prireTec;
using prireTec.classes;
using prireTec.classes.solsaTec;
using CYLATRO.Ausgabe.Vorlagensets;
using mellaRel;
using StructsAndEnums = mellaRel.StructsAndEnums;
using CYLATRO.Wawi.Contracts;

namespace melveFen.Forms.Einstellungen.VersandZahlung.Versandkonfiguration
{
    #region VersandkonfigurationBearbeiten 

    public partial class VersandkonfigurationBearbeiten
    {
        private void FillTeillieferungComboBox()
        {
            this.cmbTeillieferung.Items.Clear();
            this.cmbTeillieferung.Items.Add(new cylatroComboBoxFilterItem(VersandklassenResources.VersandkonfigurationBearbeiten_FillTeillieferungComboBox_Bei_jeder_Auslieferung, "0"));
            this.cmbTeillieferung.Items.Add(new cylatroComboBoxFilterItem(VersandklassenResources.VersandkonfigurationBearbeiten_FillTeillieferungComboBox_Nur_bei_der_ersten_Teillieferung, "1"));
            this.cmbTeillieferung.Items.Add(new cylatroComboBoxFilterItem(VersandklassenResources.VersandkonfigurationBearbeiten_FillTeillieferungComboBox_Bei_jeder_Teillieferung, "4"));
            this.cmbTeillieferung.Items.Add(new cylatroComboBoxFilterItem(VersandklassenResources.VersandkonfigurationBearbeiten_FillTeillieferungComboBox_Nur_bei_der_letzten_Teillieferung, "2"));
            this.cmbTeillieferung.Items.Add(new cylatroComboBoxFilterItem(VersandklassenResources.VersandkonfigurationBearbeiten_FillTeillieferungComboBox_Nicht_bei_Teillieferung, "3"));

            this.cmbTeillieferung.SelectedIndex = 0;
        }

        private void FillVorgangComboBox()
        {
            this.cmbVorgang.Items.Clear();
            this.cmbVorgang.Items.Add(new cylatroComboBoxFilterItem(VersandklassenResources.VersandkonfigurationBearbeiten_FillVorgangComboBox_Drucken, "1"));
            this.cmbVorgang.Items.Add(new cylatroComboBoxFilterItem(VersandklassenResources.VersandkonfigurationBearbeiten_FillVorgangComboBox_Speichern, "4"));
            this.cmbVorgang.Items.Add(new cylatroComboBoxFilterItem(VersandklassenResources.VersandkonfigurationBearbeiten_FillVorgangComboBox_Mailen, "8"));
            this.cmbVorgang.Items.Add(new cylatroComboBoxFilterItem(VersandklassenResources.VersandkonfigurationBearbeiten_FillVorgangComboBox_Faxen, "2"));
            this.cmbVorgang.Items.Add(new cylatroComboBoxFilterItem(VersandklassenResources.VersandkonfigurationBearbeiten_FillVorgangComboBox_Exportieren, "16"));

            this.cmbVorgang.SelectedIndex = 0;
        }

        private void FillDiffRechnungLiefAdressComboBox()
        {
            this.cmbDiffRechnungLiefAdress.Items.Clear();
            this.cmbDiffRechnungLiefAdress.Items.Add(new cylatroComboBoxFilterItem(VersandklassenResources.VersandkonfigurationBearbeiten_FillDiffRechnungLiefAdressComboBox_Immer_ausgeben, "0"));
            this.cmbDiffRechnungLiefAdress.Items.Add(new cylatroComboBoxFilterItem(VersandklassenResources.VersandkonfigurationBearbeiten_FillDiffRechnungLiefAdressComboBox_Bei_gleicher_Liefer__und_Rechnungsadresse, "1"));
            this.cmbDiffRechnungLiefAdress.Items.Add(new cylatroComboBoxFilterItem(VersandklassenResources.VersandkonfigurationBearbeiten_FillDiffRechnungLiefAdressComboBox_Bei_unterschiedlicher_Liefer__und_Rechnungsadresse, "2"));

            this.cmbDiffRechnungLiefAdress.SelectedIndex = 0;
        }

        private void FillDruckvorlagenComboBox()
        {
            this.cmbFormular.Items.Clear();

            foreach (var vorlagenset in VorlagensetRepository.ReadOnlyInstance.FindAll().Where(x => x.Vorlagensettyp == Vorlagensettyp.Lieferschein || x.Vorlagensettyp == Vorlagensettyp.Rechnung  || x.Vorlagensettyp == Vorlagensettyp.Versandetikett))
            {
                cylatroComboBoxFilterItem item = new cylatroComboBoxFilterItem(vorlagenset.Name, vorlagenset.Id.ToString(), vorlagenset);
                this.cmbFormular.Items.Add(item);
            }
        }

        private void FillEmailvorlagenComboBox()
        {
            this.cmbFormular.Items.Clear();

            foreach (var vorlagenset in VorlagensetRepository.ReadOnlyInstance.FindByVorlagensettyp(Vorlagensettyp.Versandbenachrichtigung))
            {
                cylatroComboBoxFilterItem item = new cylatroComboBoxFilterItem(vorlagenset.Name, vorlagenset.Id.ToString(), vorlagenset);
                this.cmbFormular.Items.Add(item);
            }
        }

        #region ListViewExInitializers

        private void InitializeVersandArtenListView()
        {
            Versandarten = new cylatroVersandartList();
            Versandarten.fillListFromDB("SELECT kVersandArt, cName FROM tVersandart WHERE cAktiv = 'Y' AND nEigeneVersandart = 1");
            this.lvVersandarten.ListViewID = 257;
            this.lvVersandarten.CYLATROCheckBoxes = true;
            this.lvVersandarten.SettingsColumnAvailable = StructsAndEnums.SettingsColumn.NotAvailable;
            List<cylatroListViewExHeader> cols = new List<cylatroListViewExHeader>
            {
                new cylatroListViewExHeader(1,	0,	VersandklassenResources.VersandkonfigurationBearbeiten_InitializeVersandArtenListView_Versandart,		"cName") { Size = 300, StdOrderBy = talteNor.OrderBy.SortierungAufsteigend },
            };
            this.lvVersandarten.setListViewHeader(cols);
            this.lvVersandarten.setDataObjectList(this.Versandarten, true);
            this.lvVersandarten.CheckAll();
        }

        private void InitializeLaenderListView()
        {
            Laender = new cylatroLandList();
            Laender.fillListFromDB("SELECT cName, nEU, cISO3 FROM tLand");
            this.lvLaender.ListViewID = 258;
            this.lvLaender.CYLATROCheckBoxes = true;
            this.lvLaender.SettingsColumnAvailable = StructsAndEnums.SettingsColumn.NotAvailable;
            this.lvLaender.AutoResizeLastColumn = true;
            List<cylatroListViewExHeader> cols = new List<cylatroListViewExHeader>
            {
                new cylatroListViewExHeader(1,	0,	VersandklassenResources.VersandkonfigurationBearbeiten_InitializeLaenderListView_Land,		"cName") { StdOrderBy = talteNor.OrderBy.SortierungAufsteigend },
            };
            this.lvLaender.setListViewHeader(cols);
            this.lvLaender.setDataObjectList(this.Laender, true);
        }

        private void InitializeWarengruppenListView()
        {
            this.lvWarengruppen.ListViewID = 234;
            this.lvWarengruppen.addSqlOverfillMember("tWarengruppe.kWarengruppe");
            this.lvWarengruppen.SQLFrame = @"#SELECT#
                                         from tWarengruppe
                                        #WHERE#";
            List<cylatroListViewExHeader> cols = new List<cylatroListViewExHeader>
            {
                new cylatroListViewExHeader(1,	0,	VersandklassenResources.VersandkonfigurationBearbeiten_InitializeWarengruppenListView_Warengruppe,		"tWarengruppe.cName") { Size = 150, StdOrderBy = talteNor.OrderBy.SortierungAufsteigend },
            };
            this.lvWarengruppen.setListViewHeader(cols);
            this.lvWarengruppen.refreshData(false);
        }

        private void InitializeZahlungsartListView()
        {
            this.lvZahlungsart.ListViewID = 325;
            this.lvZahlungsart.addSqlOverfillMember("tZahlungsart.kZahlungsart");
            this.lvZahlungsart.SQLFrame = @"#SELECT#
                                         from tZahlungsart
                                        #WHERE#";
            List<cylatroListViewExHeader> cols = new List<cylatroListViewExHeader>
            {
                new cylatroListViewExHeader(1,	0,	VersandklassenResources.VersandkonfigurationBearbeiten_InitializeZahlungsartListView_Zahlungsart,		"tZahlungsart.cName") { Size = 150, StdOrderBy = talteNor.OrderBy.SortierungAufsteigend },
            };
            this.lvZahlungsart.setListViewHeader(cols);
            this.lvZahlungsart.refreshData(false);
        }

        private void InitializeFirmenListView()
        {
            this.lvFirmen.ListViewID = 323;
            this.lvFirmen.addSqlOverfillMember("tFirma.kFirma");
            this.lvFirmen.SQLFrame = @"#SELECT#
                                         from tFirma
                                        #WHERE#";
            List<cylatroListViewExHeader> cols = new List<cylatroListViewExHeader>
            {
                new cylatroListViewExHeader(1,	0,	VersandklassenResources.VersandkonfigurationBearbeiten_InitializeFirmenListView_Firma,		"tFirma.cName") { Size = 150, StdOrderBy = talteNor.OrderBy.SortierungAufsteigend },
            };
            this.lvFirmen.setListViewHeader(cols);

            cylatroListViewExFilter filterAktiv = new cylatroListViewExFilter(VersandklassenResources.VersandkonfigurationBearbeiten_InitializeFirmenListView_FesterFilter, "tFirma.cAktiv = 'Y'");
            this.lvFirmen.addFilter(filterAktiv);
            this.lvFirmen.refreshData(false);
        }

        private void InitializeBenutzerListView()
        {
            this.lvBenutzer.ListViewID = 369;
            this.lvBenutzer.addSqlOverfillMember("tBenutzer.kBenutzer");
            this.lvBenutzer.SQLFrame = @"#SELECT#
                                         FROM [eazybusiness].[dbo].[tBenutzer] tBenutzer
                                        #WHERE#";
            List<cylatroListViewExHeader> cols = new List<cylatroListViewExHeader>
            {
                new cylatroListViewExHeader(1,	0,	VersandklassenResources.VersandkonfigurationBearbeiten_InitializeBenutzerListView_Benutzer_Name,		"tBenutzer.cName") { Size = 150, StdOrderBy = talteNor.OrderBy.SortierungAbsteigend },
            };
            this.lvBenutzer.setListViewHeader(cols);
            this.lvBenutzer.refreshData(false);
        }

        private void InitializeKundengruppenListView()
        {
            this.lvKundengruppen.ListViewID = 324;
            this.lvKundengruppen.addSqlOverfillMember("tKundenGruppe.kKundenGruppe");
            this.lvKundengruppen.SQLFrame = @"#SELECT#
                                         from tKundenGruppe
                                        #WHERE#";
            List<cylatroListViewExHeader> cols = new List<cylatroListViewExHeader>
            {
                new cylatroListViewExHeader(1,	0,	VersandklassenResources.VersandkonfigurationBearbeiten_InitializeKundengruppenListView_Kundengruppe,		"tKundenGruppe.cName") { Size = 150, StdOrderBy = talteNor.OrderBy.SortierungAufsteigend },
            };
            this.lvKundengruppen.setListViewHeader(cols);
            this.lvKundengruppen.refreshData(false);
        }

        private void InitializePlattformenListView()
        {
            cylatroObjectList<prireTec.cylatroObject> plattformList = new cylatroObjectList<cylatroObject>();
            plattformList.fillListFromDB(@" select 1 as nIsShop, kShop as kPK, cName from tShop  
                                       UNION select 0 as nIsShop, nPlattform as kPK, cName from tPlattform where tPlattform.nPlattform != 2  ");
            List<cylatroListViewExHeader> cols = new List<cylatroListViewExHeader>
            {
                new cylatroListViewExHeader(1,	0,	VersandklassenResources.VersandkonfigurationBearbeiten_InitializePlattformenListView_Plattform,		"cName") { Size = 200, StdOrderBy = talteNor.OrderBy.SortierungAufsteigend },
            };
            this.lvPlattformen.setListViewHeader(cols);
            this.lvPlattformen.setDataObjectList(plattformList, false);
            this.lvPlattformen.refreshData(false);
        }

        private void InitializeVersandklassenListView()
        {
            this.lvVersandklassen.ListViewID = 326;
            this.lvVersandklassen.addSqlOverfillMember("tVersandklasse.kVersandklasse");
            this.lvVersandklassen.SQLFrame = @"#SELECT#
                                         from tVersandklasse
                                        #WHERE#";
            List<cylatroListViewExHeader> cols = new List<cylatroListViewExHeader>
            {
                new cylatroListViewExHeader(1,	0,	VersandklassenResources.VersandkonfigurationBearbeiten_InitializeVersandklassenListView_Versandklasse,		"tVersandklasse.cName") { Size = 150, StdOrderBy = talteNor.OrderBy.SortierungAufsteigend },
            };
            this.lvVersandklassen.setListViewHeader(cols);
            this.lvVersandklassen.refreshData(false);
        }

        private void FillEigeneFelderListView()
        {
            lvEigeneFelder.SQLFrame = $@"
                            SELECT 
                            tAttributSprache.cName, 
                            tAttribut.kAttribut, 
                            CASE 
                                WHEN tAttribut.kFeldTyp = 4 THEN 
                                    CASE WHEN tVersandKonfigurationEigeneFelder.nWertInt = 1 THEN '{melveFen.Properties.Resources.WMS_PicklisteVorlage_EigeneFelder_FilterBool_Ja}' ELSE 
                                    CASE WHEN tVersandKonfigurationEigeneFelder.nWertInt IS NULL THEN NULL ELSE '{melveFen.Properties.Resources.WMS_PicklisteVorlage_EigeneFelder_FilterBool_Nein}' END
                                END
                                WHEN tFeldTyp.nDatenTyp = 0 THEN CONVERT(varchar, tVersandKonfigurationEigeneFelder.nWertInt)
                                WHEN tFeldTyp.nDatenTyp = 1 OR tAttribut.kFeldTyp = 10 THEN REPLACE(CONVERT(varchar, tVersandKonfigurationEigeneFelder.fWertDecimal), '.', ',')
	                            WHEN tFeldTyp.nDatenTyp = 3 THEN CONVERT(varchar, tVersandKonfigurationEigeneFelder.dWertDateTime, 104)
                                ELSE NULLIF(LTRIM(RTRIM(tVersandKonfigurationEigeneFelder.cWert)), '')
	                            END AS cWert,
                            CASE 
                                WHEN tFeldTyp.nDatenTyp = 0 AND tVersandKonfigurationEigeneFelder.nWertInt IS NULL THEN 0
                                WHEN tFeldTyp.nDatenTyp = 1 AND tVersandKonfigurationEigeneFelder.fWertDecimal IS NULL THEN 0
	                            WHEN tFeldTyp.nDatenTyp = 3 AND tVersandKonfigurationEigeneFelder.dWertDateTime IS NULL THEN 0
                                WHEN tFeldTyp.nDatenTyp = 2 AND NULLIF(LTRIM(RTRIM(tVersandKonfigurationEigeneFelder.cWert)), '') IS NULL THEN 0
                                ELSE 1
	                            END AS HasEigenesFeld,
                            tAttribut.kFeldTyp,
                            tFeldTyp.nDatenTyp
                            FROM dbo.tAttribut
                            JOIN dbo.tFeldTyp ON tAttribut.kFeldTyp = tFeldTyp.kFeldTyp 
                            JOIN dbo.tSpracheUsed ON tSpracheUsed.nStandard = 1
                            JOIN dbo.tAttributSprache ON tAttributSprache.kAttribut = tAttribut.kAttribut AND tAttributSprache.kSprache IN (0, tSpracheUsed.kSprache) 
                            LEFT JOIN dbo.tVersandKonfigurationEigeneFelder ON tVersandKonfigurationEigeneFelder.kAttribut = tAttribut.kAttribut  
	                              AND tVersandKonfigurationEigeneFelder.kVersandKonfiguration = {Versandkonfiguration.kVersandKonfiguration:D}
                            WHERE tAttribut.nIstFreifeld = 1
                            AND tAttribut.nBezugstyp = 0  ";
            lvEigeneFelder.refreshData(false);
        }

        private void FillArtikelZustandListView()
        {
            lvArtikelZustand.SQLFrame = string.Format(@"SELECT tZustand.kZustand, tZustandSprache.cName, CASE WHEN tVersandKonfigurationArtikelZustand.kVersandKonfiguration IS NOT NULL THEN 1 ELSE 0 END AS bIsChecked
                                                      FROM dbo.tZustand
                                                      JOIN dbo.tSpracheUsed ON tSpracheUsed.nStandard  = 1
                                                      JOIN dbo.tZustandSprache ON tZustandSprache.kZustand = tZustand.kZustand AND tZustandSprache.kSprache = tSpracheUsed.kSprache
                                                      LEFT JOIN dbo.tVersandKonfigurationArtikelZustand ON tVersandKonfigurationArtikelZustand.kZustand = tZustand.kZustand
											          AND tVersandKonfigurationArtikelZustand.kVersandKonfiguration = {0} ", Versandkonfiguration.kVersandKonfiguration);
            lvArtikelZustand.refreshData(false);
        }

        private void InitializeEigeneFelderListView()
        {
            this.lvEigeneFelder.ListViewID = 401;
            this.lvEigeneFelder.SQLFrame = string.Format(@"SELECT tAttributSprache.cName, tAttribut.kAttribut,'' AS cWert, 0 AS HasEigenesFeld, tAttribut.kFeldTyp
                                                      FROM dbo.tAttribut
                                                      LEFT JOIN dbo.tAttributSprache ON tAttributSprache.kAttribut = tAttribut.kAttribut 
                                                      WHERE tAttribut.nIstFreifeld = 1
                                                      AND tAttribut.nBezugstyp = 0 ");
            List<cylatroListViewExHeader> cols = new List<cylatroListViewExHeader>
            {
                new cylatroListViewExHeader(1,	0,	VersandklassenResources.VersandkonfigurationBearbeiten_InitializeEigeneFelderListView_Name,	"tAttributSprache.cName") { Size = 150, StdOrderBy = talteNor.OrderBy.SortierungAbsteigend },
                new cylatroListViewExHeader(2,	1,	VersandklassenResources.VersandkonfigurationBearbeiten_InitializeEigeneFelderListView_Wert,	"cWert") { Size = 150, EditMode = cylatroListViewExHeader.cylatroListViewExHeaderSelect.Text  }
            };
            this.lvEigeneFelder.setListViewHeader(cols);
            this.lvEigeneFelder.refreshData(false);
        }

        private void InitializeArtikelZustandListView()
        {
            lvArtikelZustand.ListViewID = 402;
            this.lvArtikelZustand.SQLFrame = string.Format(@"SELECT  tZustand.kZustand, tZustandSprache.cName, 1 AS bIsChecked
                                                      FROM dbo.tZustand
                                                      JOIN dbo.tSpracheUsed ON tSpracheUsed.nStandard  = 1
                                                      JOIN dbo.tZustandSprache ON tZustandSprache.kZustand = tZustand.kZustand AND tZustandSprache.kSprache = tSpracheUsed.kSprache
                                                      ");
            List<cylatroListViewExHeader> cols = new List<cylatroListViewExHeader>
            {
                new cylatroListViewExHeader(1,	0,	VersandklassenResources.VersandkonfigurationBearbeiten_InitializeArtikelZustandListView_Zustand,	"tZustandSprache.cName") { Size = 150, StdOrderBy = talteNor.OrderBy.SortierungAbsteigend },
            };
            this.lvArtikelZustand.setListViewHeader(cols);
            this.lvArtikelZustand.refreshData(false);
        }

        #endregion
    }

    #endregion
}
