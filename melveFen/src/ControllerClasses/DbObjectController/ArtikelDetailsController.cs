/*
 * Opens the article detail dialog for a new or existing article and saves the article and its
 * related lists when the user confirms. The static entry point sets up the article and starts a
 * loop. Each pass builds a fresh form, fills its lists and wires its actions to handlers. These
 * handlers change the form's lists and a shared list of cross-selling groups covering all
 * languages. On OK the article is written first and then each list is synced. A failed save shows
 * the error and reopens the dialog with the same article object, while Cancel ends the loop.
 */
using System;
using melveFen.Classes;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using privaNix;
using melveFen.Classes.Einstellungen;
using melveFen.Forms;
using melveFen.Forms.ArtikelVerwaltung.Artikeldetails;
using melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Sonstiges.CrossSellingGruppenVerwaltung;
using melveFen.Forms.Binder;
using talteNor.Actions;
using melveFen.Forms.Browser;
using prireTec;
using prireTec.Collections;
using prireTec.classes.solsaTec;
using lormeDor;
using lanvaFen;

namespace melveFen.ControllerClasses.DbObjectController
{
    public class ArtikelDetailsController : BaseVerwaltungController<jallaZa> {

        private brireRix<cylatroXsellgruppe> lstCrossSellingGruppe;

        /// <summary>
        /// The article being edited. The static Run sets it before the instance Run starts, and
        /// every pass of the loop reuses it.
        /// </summary>
        private jallaZa oArtikel;

        /// <summary>
        /// Replaced on every pass of the loop. The handlers read it when they run, so they always
        /// act on the current dialog.
        /// </summary>
        private ArtikelDetailsForm oForm;

        /// <summary>
        /// A key of zero or below creates a new article that starts as active; any other key loads
        /// that article. For example, Run(0) opens an empty active article, and the result is true
        /// only if it was saved.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2109:ReviewVisibleEventHandlers")]
        public static bool Run(int kArtikel)
        {
            var oControler = new ArtikelDetailsController();
            oControler.oArtikel = kArtikel <= 0 ? new jallaZa { IstAktiv = true } : new jallaZa(kArtikel);
            return oControler.Run();
        }

        /// <summary>Shows the dialog until it is saved or cancelled; true when the article was saved.</summary>
        private bool Run()
        {
            // bTryAgain stays true after a failed save so the dialog opens again; bGespeichert
            // becomes true only after every save step has succeeded.
            var bTryAgain = true;
            var bGespeichert = false;
            do
            {
                oForm = new ArtikelDetailsForm(oArtikel);
                oForm.Artikel = oArtikel;
                var lstSeriennummern = new cylatroObjectConstraintList<bririLia>(oArtikel.Seriennummern);
                lstSeriennummern.ConstraintViolation += delegate(object c, ConstraintViolationEventArgs e)
                                    {
                                        cylatroMessageBox.Show("Bitte geben Sie die Seriennummer ein bevor Sie die gesamte Zeile speichern!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                                    };
                oForm.Seriennummern = new brireRix<bririLia>(lstSeriennummern);

                // All groups are loaded here, but the next line shows the form only those whose
                // kSprache matches the standard language.
                lstCrossSellingGruppe = new brireRix<cylatroXsellgruppe>(cylatroXsellgruppeList.FindAll());
                
                oForm.CrossSellingGruppen = new brireRix<cylatroXsellgruppe> (lstCrossSellingGruppe.Where(c => c.kSprache == cylatroSpracheusedList.Standard.kSprache).ToList());
                oForm.CrossSellingArtikel = new brireRix<cylatroXsell>(oArtikel.CrossSellingArtikel);
                oForm.KategorieArtikel = new brireRix<cylatroKategorieartikel>(oArtikel.KategorieArtikel);
                oForm.ActionCrossSellingGruppeAdd.Run += delegate
                {
                    var oStandardSprache = cylatroSpracheusedList.Standard;
                    // The group editor starts with a single new group preset to the standard
                    // language.
                    var oEditorGruppe = new CrossSellingGruppenVerwaltungController {DataSource = new brireRix<cylatroXsellgruppe>() {new cylatroXsellgruppe
                    {
                        kSprache = oStandardSprache.kSprache
                    }}};
                

                    if (oEditorGruppe.Run())
                    {
                        // Only the standard-language group from the editor goes into the form's
                        // list. Every group the editor returns goes into the full list, so with
                        // two language versions one is shown and both are saved.
                        var oStandardSpracheGruppe = oEditorGruppe.DataSource.FirstOrDefault(oGruppe => oGruppe.kSprache == oStandardSprache.kSprache);

                        if (oStandardSpracheGruppe != null)
                        {
                            oForm.CrossSellingGruppen.Add(oStandardSpracheGruppe);
                        }

                        foreach (var oGruppe in oEditorGruppe.DataSource)
                        {
                            lstCrossSellingGruppe.Add(oGruppe);
                        }
                    }

                    
                };

                oForm.ActionCrossSellingGruppeEdit.Run += delegate(object c, cylatroActionRunEventArgs<cylatroXsellgruppe> actionRunEventArgs)
                {
                    // Gives the editor every entry in the full list that shares the selected
                    // group's kXSellGruppe, so all of that group's language versions are edited
                    // together.
                    var oEditorGruppe = new CrossSellingGruppenVerwaltungController { DataSource = new brireRix<cylatroXsellgruppe>(lstCrossSellingGruppe.Where(oGruppe => oGruppe.kXSellGruppe == actionRunEventArgs.SelectedItem.kXSellGruppe).ToList()) };

                    oEditorGruppe.Run();
                };

                 oForm.ActionCrossSellingGruppeDelete.Run += delegate(object c, cylatroActionRunEventArgs<cylatroXsellgruppe> actionRunEventArgs)
                 {
                     // Removes entries by key, so every language version of each selected group
                     // leaves the full list. The next line removes only the shown entries from the
                     // form.
                     lstCrossSellingGruppe.RemoveAll(oGruppe => actionRunEventArgs.SelectedItems.Select(oXSellGruppe => oXSellGruppe.kXSellGruppe).Contains(oGruppe.kXSellGruppe));
                     oForm.CrossSellingGruppen.RemoveAll(actionRunEventArgs.SelectedItems);
                 };

                

                oForm.ActionCrossSellingArtikelAdd.Run += delegate
                                                          {
                                                              // Each article picked in the browser becomes a
                                                              // cross-selling link from oArtikel to that article.
                                                              // The link goes into the group currently marked,
                                                              // which is null unless exactly one group is
                                                              // selected.
                                                              var oBrowser = new BrowserGen(BrowserGen.jallaZaBrowserReturnMode.Artikel, true, true, BrowserGen.jallaZaLagerAktiv.Alle, false, true, "", false);
                                                              if (oBrowser.ShowDialog() == DialogResult.OK)
                                                              {
                                                                  foreach (var oSelectedArtikel in oBrowser.SelectedArtikel)
                                                                  {
                                                                      var oXsell = new cylatroXsell();
                                                                      oXsell.Artikel = oArtikel;
                                                                      oXsell.CrossSellingArtikel = oSelectedArtikel;
                                                                      oXsell.CrossSellingGruppe = oForm.MarkierteCrossSellingGruppe;
                                                                      oForm.CrossSellingArtikel.Add(oXsell);
                                                                  }
                                                              }
                                                          };
                oForm.ActionCrossSellingGruppeIndexChanged.Run += delegate(object c, cylatroActionRunEventArgs<cylatroXsellgruppe> actionRunEventArgs)
                                                         {
                                                             cylatroXsellgruppe oGruppe = null;
                                                             // The marked group is set only when exactly one
                                                             // group is selected; with no selection or several,
                                                             // it is cleared to null.
                                                             if (actionRunEventArgs.SelectedItems.Count() == 1)
                                                             {
                                                                 oGruppe = actionRunEventArgs.SelectedItem;
                                                             }

                                                             oForm.MarkierteCrossSellingGruppe = oGruppe;
                                                         };
                oForm.ActionCrossSellingArtikelDelete.Run += delegate(object s, cylatroActionRunEventArgs<cylatroXsell> actionRunEventArgs)
                                                  {
                                                      // The link is removed from the form's list only
                                                      // after the user confirms.
                                                      if (cylatroMessageBox.Show("Wollen Sie den Cross-Selling Artikel wirklich aus der Gruppe entfernen? Diese Aktion kann nicht rückgängig gemacht werden.", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                                                      {
                                                          oForm.CrossSellingArtikel.RemoveAll(actionRunEventArgs.SelectedItems);
                                                      }
                                                  };
                oForm.ActionKategorieArtikelDelete.Run += delegate(object s, cylatroActionRunEventArgs<cylatroKategorieartikel> actionRunEventArgs)
                {
                    foreach (var oKategorieartikel in actionRunEventArgs.SelectedItems)
                    {
                        // At least one category entry must remain. If all three of three entries
                        // are selected, two are removed, then the notice is shown and the loop
                        // stops, keeping the last one.
                        if (oForm.KategorieArtikel.Count > 1)
                        {
                            oForm.KategorieArtikel.Remove(oKategorieartikel);
                        }
                        else
                        {
                            cylatroMessageBox.Show("Soll die Warengruppe entfernt werden muss zuerst nach einer neuen Gruppe gesucht werden.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);

                            break;
                        }
                    }
                };

                oForm.ActionKategorieArtikelAdd.Run += delegate
                                                   {
                                                       new ArtikelKategorieArtikelController {Artikel = oArtikel, KategorieArtikel = oForm.KategorieArtikel}.Run();
                                                   };

                oForm.ActionNextEAN.Run += delegate
                                       {
                                           // When the barcode is empty, the next EAN is filled in
                                           // without asking; otherwise it is written only after
                                           // the user agrees to overwrite it.
                                           if (string.IsNullOrEmpty(oForm.Artikel.cBarcode) || cylatroMessageBox.Show("Das aktuelle EAN-Code Feld wird überschrieben, fortfahren?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                                           {
                                               oForm.Artikel.cBarcode = cylatroEanList.getNextEAN();
                                           }
                                           
                                       };
                

                if (oForm.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        // The article is saved before its dependent lists. If any step throws, the
                        // steps before it have already run, the error is shown, and the loop
                        // repeats.
                        oArtikel.saveInDB();

                        oForm.Seriennummern.SyncToDatabase();
                        lstCrossSellingGruppe.SyncToDatabase();
                        oForm.CrossSellingArtikel.SyncToDatabase();
                        oForm.KategorieArtikel.SyncToDatabase();

                        bTryAgain = false;
                        bGespeichert = true;
                    }
                    catch (Exception e)
                    {
                        cylatroErrorHandler.Show("Artikel fehlerhaft", "Der Artikel konnte nicht in die Datenbank geschrieben werden.", e);
                    }

                }
                else
                {
                    // Cancelling ends the loop without saving, so Run returns false.
                    bTryAgain = false;
                }
            } while (bTryAgain);
            return bGespeichert;
        }
    }
}
