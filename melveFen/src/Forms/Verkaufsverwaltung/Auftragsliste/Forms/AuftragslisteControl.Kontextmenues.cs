/*
 * Sets up the order list's captions, its running total and three context menus that act on the
 * selected orders. Localization copies each button, tab, label and menu caption from
 * VerkaufsverwaltungResources. ActionDataCompletedOnRunAsync totals the rows in _dlvAuftraege
 * after a data load, but only for users with the Rechnung_Auftrag right. The hold, priority and
 * colour menus each pair an Initialize step with an ItemClicked handler. Each handler casts the
 * clicked entry to its own menu item type and fires an action. The action carries the ids of the
 * rows selected in _dlvAuftraege plus the value held by that entry.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using CYLATRO;
using CYLATRO.Common.Forms.ListView.Common;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using CYLATRO.Wawi.Contracts;
using CYLATRO.Wawi.FeatureFlags.Core.Contracts;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts;
using talteNor;
using talteNor.Actions;
using talteNor.Controls;
using privaNix;
using melveFen.Classes;
using melveFen.Classes.Rechteverwaltung;
using melveFen.Forms;
using melveFen.Forms.Verkaufsverwaltung.Auftragsliste.Forms;
using melveFen.Forms.Verkaufsverwaltung.Auftragsliste.Models;
using melveFen.Forms.Verkaufsverwaltung.Auftragsliste.Prioritaet;
using melveFen.Forms.Verkaufsverwaltung.Resources;
using prireTec;
using prireTec.classes.solsaTec;

#endregion

namespace melveFen.Forms.Verkaufsverwaltung.Auftragsliste.Forms;

public partial class AuftragslisteControl : cylatroUserControl
{
    /// <summary>
    /// Switches the list view to custom column generation and returns the same control, so the call
    /// can be chained, e.g. new AuftragslisteControl().EnableCustomListView().
    /// </summary>
    public AuftragslisteControl EnableCustomListView()
    {
        lvAufträge.ColumnGeneration = ListViewColumnGeneration.Custom;
        return this;
    }

    /// <summary>
    /// Assigns every visible caption from the resource class. Several controls get a text twice,
    /// e.g. tsmiRechnungErstellen, tsmiRechnungErstellenMitVorschau and
    /// tsmiAuftragEckdatenBerechnen. The assignment further down overwrites the earlier one, so the
    /// order of these lines decides which resource text is shown.
    /// </summary>
    private void Localization()
    {
        tabPagePositionen.Text                                        = VerkaufsverwaltungResources.Verkaufsverwaltung_Uebersicht_Tab_Positionen;
        tabPageCustomerSql.Text                                     = VerkaufsverwaltungResources.Verkaufsverwaltung_Uebersicht_Tab_CustomerSql;
        tsmiAuftragSplitten.Text                                      = VerkaufsverwaltungResources.Verkaufsverwaltung_Auftragsliste_ToolStrip_AuftragSplit;
        tsmiOffeneAuftragsmengeInNeuenAuftragTeilenOhneVersandposition.Text = VerkaufsverwaltungResources.Verkaufsverwaltung_Auftragsliste_ToolStrip_AuftragSplit_OhneVersandposition;
        tsmiOffeneAuftragsmengeInNeuenAuftragTeilenMitVersandposition.Text  = VerkaufsverwaltungResources.Verkaufsverwaltung_Auftragsliste_ToolStrip_AuftragSplit_MitVersandposition;
        tsmiOffeneAuftragsmengeInNeuenAuftragTeilenManuell.Text = VerkaufsverwaltungResources.Verkauf_Kontextmenue_Aufrag_Offene_Menge_In_Neuen_Auftrag_Teilen_Manuell;
        btnGutscheineErneutAusgeben.Text               = VerkaufsverwaltungResources.Auftrag_Button_GutscheinErneutAusgeben;
        tsmiGutscheineErneutAusgeben.Text              = VerkaufsverwaltungResources.Auftrag_ToolStrip_GutscheinErneutAusgeben;
        tsmiRechnungErstellen.Text                     = VerkaufsverwaltungResources.Auftrag_Kontextmenue_RechnungErstellen;
        tsmiRechnungErstellenMitVorschau.Text          = VerkaufsverwaltungResources.Auftrag_Kontextmenue_RechnungErstellen_MitVorschau;
        tsmiRechnungErstellenOhneVorschau.Text         = VerkaufsverwaltungResources.Auftrag_Kontextmenue_RechnungErstellen_OhneVorschau;
        tsmiRechnungErstellenMitAusgabe.Text           = VerkaufsverwaltungResources.Auftrag_Kontextmenue_RechnungErstellen_OhneVorschauMitAusgabe;
        // tsmiAuftragEckdatenBerechnen is assigned again further down; that later text replaces
        // this one.
        tsmiAuftragEckdatenBerechnen.Text          =VerkaufsverwaltungResources.Auftrag_Kontextmenue_AuftragEckdatenBerechnen;
        btnAuftrag.Text                                                = VerkaufsverwaltungResources.Verkauf_Button_Auftrag;
        cmsAuftrag.Text                                                = VerkaufsverwaltungResources.Verkauf_Kontextmenue_Wiederkehrender_Auftrag;
        tsmiBearbeiten.Text                                            = VerkaufsverwaltungResources.Verkauf_Kontextmenue_Auftrag_Bearbeiten;
        tsmiRechnungsadresseBearbeiten.Text                            = VerkaufsverwaltungResources.Verkauf_Kontextmenue_Auftrag_Rechnungsadresse_Bearbeiten;
        tsmiLieferadresseBearbeiten.Text                               = VerkaufsverwaltungResources.Verkauf_Kontextmenue_Auftrag_Lieferadresse_Bearbeiten;
        auftragImSellerCentralÖffnenToolStripMenuItem.Text             = VerkaufsverwaltungResources.Verkauf_Kontextmenue_Auftrag_Im_SellerCentral_Oeffnen;
        tsmiDuplizieren.Text                                           = VerkaufsverwaltungResources.Verkauf_Kontextmenue_Auftrag_Duplizieren;
        tsmiDuplizierenAlsAngebot.Text                                 = VerkaufsverwaltungResources.Verkauf_Kontextmenue_Auftrag_Duplizieren_Als_Angebot;
        tsmiDuplizierenAlsAuftrag.Text                                 = VerkaufsverwaltungResources.Verkauf_Kontextmenue_Auftrag_Duplizieren_Als_Auftrag;
        tsmiDuplizierenAlsAbonnement.Text                              = VerkaufsverwaltungResources.Verkauf_Kontextmenue_Auftrag_Duplizieren_Als_Abonnement;
        tsmiBearbeiterWechseln.Text                                    = VerkaufsverwaltungResources.Verkauf_Kontextmenue_Auftrag_Bearbeiter_Wechseln;
        tsmiLöschen.Text                                               = VerkaufsverwaltungResources.Verkauf_Kontextmenue_Auftrag_Loeschen;
        tsmiRetoureErstellen.Text                                      = VerkaufsverwaltungResources.Verkauf_Kontextmenue_Auftrag_Retoure_Erstellen;
        tsmiRetoureOeffnen.Text                                        = VerkaufsverwaltungResources.Verkauf_Kontextmenue_Auftrag_Retoure_Oeffnen;
        tsmiOhneVersandAbschließen.Text                                = VerkaufsverwaltungResources.Verkauf_Kontextmenue_Auftrag_Ohne_Versand_Abschliessen;
        tsmiZurückhalten.Text                                          = VerkaufsverwaltungResources.Verkauf_Kontextmenue_Auftrag_Zurueckhalten;
        tsmiPrioritaet.Text                                            = VerkaufsverwaltungResources.Verkauf_Kontextmenue_Auftrag_Prioritaet;
        tsmiWMSLieferoptionen.Text                                     = VerkaufsverwaltungResources.Verkauf_Kontextmenue_Auftrag_WMS_Lieferoptionen;
        tsmiWMSSperren.Text                                            = VerkaufsverwaltungResources.Verkauf_Kontextmenue_Auftrag_WMS_Sperren;
        tsmiWMSVorkommissionieren.Text                                 = VerkaufsverwaltungResources.Verkauf_Kontextmenue_Auftrag_WMS_Vorkommissionieren;
        tsmiWMSTeilliefern.Text                                        = VerkaufsverwaltungResources.Verkauf_Kontextmenue_Auftrag_WMS_Teilliefern;
        tsmiWiederkehrenderAuftrag.Text                                = VerkaufsverwaltungResources.Verkauf_Kontextmenue_Auftrag_Wiederkehrender_Auftrag;
        tsmiFarbe.Text                                                 = VerkaufsverwaltungResources.Verkauf_Kontextmenue_Auftrag_Farbe;
        tsmiFarbeEntfernen.Text                                        = VerkaufsverwaltungResources.Verkauf_Kontextmenue_Auftrag_Farbe_Entfernen;
        auftragFürRechnungserstellungFreigebenToolStripMenuItem.Text   = VerkaufsverwaltungResources.Verkauf_Kontextmenue_Auftrag_Fuer_Rechnungserstellung_Freigeben;
        tsmiSteuerschlüsselAktualisieren.Text                          = VerkaufsverwaltungResources.Verkauf_Kontextmenue_Auftrag_Steuerschluessel_Aktualisieren;
        // This overwrites the text set for the same item above, so
        // Verkauf_Kontextmenue_Auftrag_Eckdaten_Berechnen is what the user sees.
        tsmiAuftragEckdatenBerechnen.Text                              = VerkaufsverwaltungResources.Verkauf_Kontextmenue_Auftrag_Eckdaten_Berechnen;
        tsmiListViewAuftrag.Text                                       = VerkaufsverwaltungResources.Verkauf_Kontextmenue_ListView_Auftrag;
        btnMain.Text                                                   = VerkaufsverwaltungResources.Verkauf_Button_Auftrag_Ausgabe;
        splitButton1.Text                                              = VerkaufsverwaltungResources.Verkauf_Button_Auftrag_Ausgabe;
        btnKunde.Text                                                  = VerkaufsverwaltungResources.Verkauf_Button_Auftrag_Kunde;
        tsmiKundeÖffnen.Text                                           = VerkaufsverwaltungResources.Verkauf_Kontextmenue_Auftrag_Kunde_Oeffnen;
        tsmiLieferadresseKopieren.Text                                 = VerkaufsverwaltungResources.Verkauf_Kontextmenue_Auftrag_Lieferadresse_Kopieren;
        tsmiRechnungsadresseKopieren.Text                              = VerkaufsverwaltungResources.Verkauf_Kontextmenue_Auftrag_Rechnungsadresse_Kopieren;
        tsmiAlleNachrichten.Text                                       = VerkaufsverwaltungResources.Verkauf_Kontextmenue_Auftrag_Alle_Nachrichten;
        tsmiKundenstatistik.Text                                       = VerkaufsverwaltungResources.Verkauf_Kontextmenue_Auftrag_Kundenstatistik;
        tsmiListViewKunde.Text                                         = VerkaufsverwaltungResources.Verkauf_Button_Auftrag_Kunde;
        btnRechnungErstellen.Text                                      = VerkaufsverwaltungResources.Verkauf_Button_Rechnung_Erstellen;
        // The three Rechnung items set here replace the texts given to the same items earlier in
        // this method.
        tsmiRechnungErstellenMitVorschau.Text                          = VerkaufsverwaltungResources.Verkauf_Kontextmenue_Rechnung_Erstellen_Mit_Vorschau;
        tsmiRechnungErstellenOhneVorschau.Text                         = VerkaufsverwaltungResources.Verkauf_Kontextmenue_Rechnung_Erstellen_Ohne_Vorschau;
        tsmiRechnungErstellenMitAusgabe.Text                           = VerkaufsverwaltungResources.Verkauf_Kontextmenue_Rechnung_Erstellen_Mit_Ausgabe;
        tsmiRechnungErstellen.Text                                     = VerkaufsverwaltungResources.Verkauf_Kontextmenue_Auftrag_Rechnung_Erstellen;
        btnSofortauftrag.Text                                          = VerkaufsverwaltungResources.Verkauf_Button_Auftrag_Sofortauftrag;
        btnZusammenfassen.Text                                         = VerkaufsverwaltungResources.Verkauf_Button_Auftrag_Zusammenfassen;
        btnZahlung.Text                                                = VerkaufsverwaltungResources.Verkauf_Button_Auftrag_Zahlung;
        btnAusliefern.Text                                             = VerkaufsverwaltungResources.Verkauf_Button_Auftrag_Ausliefern;
        btnSchnellversand.Text                                         = VerkaufsverwaltungResources.Verkauf_Button_Auftrag_Schnellversand;
        btnVersandinfo.Text                                            = VerkaufsverwaltungResources.Verkauf_Button_Auftrag_Versandinfo;
        btnStorno.Text                                                 = VerkaufsverwaltungResources.Verkauf_Button_Auftrag_Storno;
        tsmiStornieren.Text                                            = VerkaufsverwaltungResources.Verkauf_Kontextmenue_Auftrag_Stornieren;
        tsmiStornierenAusgangszahlung.Text                             = VerkaufsverwaltungResources.Verkauf_Kontextmenue_Auftrag_Stornieren_Mit_Ausgangszahlung;
        tsmiStornoLöschen.Text                                         = VerkaufsverwaltungResources.Verkauf_Kontextmenue_Auftrag_Storno_Rueckgängig;
        tsmiStorno.Text                                                = VerkaufsverwaltungResources.Verkauf_Button_Auftrag_Storno;
        btnNachrichtAnKundeSenden.Text                                 = VerkaufsverwaltungResources.Verkauf_Kontextmenue_Auftrag_Nachricht_An_Kunde;
        btnAufEinkaufslisteSetzen.Text                                 = VerkaufsverwaltungResources.Verkauf_Button_Auftrag_Auf_Einkaufsliste_Setzen;
        tsmiFehlbestandAufEinkaufslisteSetzenToolStripMenuItem.Text    = VerkaufsverwaltungResources.Verkauf_Kontextmenue_Auftrag_Einkaufsliste_Fehlbestand_Des_Auftrags;
        tsmiAuftragAufEinkaufslisteSetzenToolStripMenuItem.Text        = VerkaufsverwaltungResources.Verkauf_Kontextmenue_Auftrag_Einkaufsliste_Auftragsmenge;
        tsmiOffeneAuftragsmengeAufEinkaufsliste.Text                   = VerkaufsverwaltungResources.Verkauf_Kontextmenue_Auftrag_Einkaufsliste_Offene_Auftragsmenge;
        aufEinkaufslisteSetzenToolStripMenuItem.Text                   = VerkaufsverwaltungResources.Verkauf_Button_Auftrag_Auf_Einkaufsliste_Setzen;
        btnWorkflow.Text                                               = VerkaufsverwaltungResources.Verkauf_Button_Auftrag_Workflow_Ereignis_Ausloesen;
        lblStatus.Text                                                 = VerkaufsverwaltungResources.Verkauf_Label_Auftrag_Status;
        lblSumme.Text                                                  = VerkaufsverwaltungResources.Verkauf_Label_Auftrag_Summe;
        cmsAuftragListView.Text                                        = VerkaufsverwaltungResources.Verkauf_Kontextmenue_ListView_Auftrag;
        tsmiListViewZusammenfassen.Text                                = VerkaufsverwaltungResources.Verkauf_Button_Auftrag_Zusammenfassen;
        tsmiListViewZahlung.Text                                       = VerkaufsverwaltungResources.Verkauf_Button_Auftrag_Zahlung;
        tsmiListViewAusliefern.Text                                    = VerkaufsverwaltungResources.Verkauf_Button_Auftrag_Ausliefern;
        tsmiListViewSchnellversand.Text                                = VerkaufsverwaltungResources.Verkauf_Button_Auftrag_Schnellversand;
        tsmiVersandinfo.Text                                           = VerkaufsverwaltungResources.Verkauf_Button_Auftrag_Versandinfo;
        tsmiNachrichtSenden.Text                                       = VerkaufsverwaltungResources.Verkauf_Kontextmenue_Auftrag_Nachricht_An_Kunde;
        tsmiArtikelÖffnen.Text                                         = VerkaufsverwaltungResources.Verkauf_Kontextmenue_Auftrag_Artikel_Oeffnen;
        tsmiArtikelAufEinkaufsliste.Text                               = VerkaufsverwaltungResources.Verkauf_Kontextmenue_Auftrag_Artikel_Auf_Einkaufsliste;
    }

    #region Actions

    /// <summary>
    /// Handles the data-completed event, so it is async void. Code after the await resumes on the
    /// WinForms synchronization context, which lets it write lblSumme.Text directly.
    /// </summary>
    private async void ActionDataCompletedOnRunAsync(object sender, EventArgs eventArgs)
    {
        // This is an assignment, not a comparison. The label's visibility is set to the result of
        // the rights check, and the same value decides whether a total is computed. Without the
        // right, the label is hidden and its text is left as it was.
        if (lblSumme.Visible = Rechte.Instance.CheckRecht(BenutzerRecht.Rechnung_Auftrag))
        {
            // With no data source, nothing is computed and the label keeps whatever total it
            // showed before.
            if(_dlvAuftraege.DataSource is not null)
            {
                // The rows are copied into a list on the UI thread first. The background task then
                // sums this snapshot rather than the view's data source.
                List<AuftragViewModel> items = _dlvAuftraege.DataSource.ToList();
                // Each gross order value is divided by its currency factor before summing. For
                // example, rows of 100 with factor 1 and 110 with factor 1.1 give 100 + 100 = 200.
                // An empty list sums to 0. A factor of 0 makes the decimal division throw
                // DivideByZeroException, and the await rethrows it in this handler.
                decimal                sum   = await Task.Run(() => items.Sum(item => item.AuftragswertBrutto / item.Waehrungsfaktor));

                // The resource string is formatted with the computed sum as argument 0 and
                // standardwährung as argument 1.
                lblSumme.Text = string.Format(VerkaufsverwaltungResources.AuftragslisteControl_ActionDataCompletedOnRunAsync_Summe___0_F2___1_, sum, standardwährung);
            }
        }
    }

    #endregion

    #region ToolStripItems

    #region ZurückhaltenMenuItem

    /// <summary>
    /// Initialize runs before the handler is attached. The click handler below expects every entry
    /// of cmsZurueckhalten to be a ZurückhaltenMenuItem.
    /// </summary>
    private void InitializeZurueckhalten()
    {
        cmsZurueckhalten.Initialize();
        cmsZurueckhalten.ItemClicked += CmsZurueckhaltenOnItemClicked;
    }

    private void CmsZurueckhaltenOnItemClicked(object sender, ToolStripItemClickedEventArgs toolStripItemClickedEventArgs)
    {
        // ItemClicked can carry no item. In that case no action is fired.
        if (toolStripItemClickedEventArgs.ClickedItem != null)
        {
            // The direct cast throws InvalidCastException for any other item type, so only
            // ZurückhaltenMenuItem entries may be placed in this menu.
            ZurückhaltenMenuItem item = (ZurückhaltenMenuItem)toolStripItemClickedEventArgs.ClickedItem;
            // Select is deferred, so the ids are read from the current selection when the action
            // enumerates the sequence, not at this line. An empty selection still fires the action
            // with an empty id sequence together with the chosen Rückhaltegrund.
            ActionAufträgeZurückhalten.Fire(new AuftragZurückhaltenAction(_dlvAuftraege.SelectedItems.Select(a => a.Id), item.Rückhaltegrund));
        }
    }

    #endregion

    #region PrioritaetMenuItem

    /// <summary>
    /// Same pattern as the hold menu: Initialize prepares cmsPrioritaet, then the click handler is
    /// attached.
    /// </summary>
    private void InitializePrioritaet()
    {
        cmsPrioritaet.Initialize();
        cmsPrioritaet.ItemClicked += CmsPrioritaetOnItemClicked;
    }

    private void CmsPrioritaetOnItemClicked(object sender, ToolStripItemClickedEventArgs toolStripItemClickedEventArgs)
    {
        if (toolStripItemClickedEventArgs.ClickedItem != null)
        {
            // Only PrioritaetMenuItem entries may be in cmsPrioritaet; any other item type makes
            // this cast throw.
            PrioritaetMenuItem item = (PrioritaetMenuItem)toolStripItemClickedEventArgs.ClickedItem;
            // Fires one action for all selected order ids with the priority stored on the clicked
            // entry. As with the hold menu, the id query is deferred and may be empty.
            ActionAufträgePrioritaet.Fire(new AuftragPrioritaetAction(_dlvAuftraege.SelectedItems.Select(a => a.Id), item.Prioritaet));
        }
    }

    #endregion

    #region AuftragsfarbeMenuItems

    /// <summary>
    /// Builds the colour menu from cylatroBestellungcolorList. The menu is rebuilt from the list
    /// each time this runs, not filled once at design time.
    /// </summary>
    private void InitializeFarbe()
    {
        // The menu is emptied before it is filled again, so the entries always match the colours
        // currently returned by cylatroBestellungcolorList. Without this, calling it again would append
        // duplicates.
        cmsFarbe.Items.Clear();

        // Each colour returned by FindAll becomes one AuftragsfarbeMenuItem, kept in the order the
        // list returns them.
        AuftragsfarbeMenuItem[] farbenItems = cylatroBestellungcolorList
            .FindAll()
            .Select(f => new AuftragsfarbeMenuItem(f))
            .ToArray();
        
        // When FindAll returns no colours, the menu stays empty, but the click handler is still
        // attached below.
        if (farbenItems.Any())
        {
            cmsFarbe.Items.AddRange(farbenItems);
        }

        // The handler only reacts to clicks on entries in cmsFarbe. tsmiFarbeEntfernen is handled
        // separately by its own Click method.
        cmsFarbe.ItemClicked += CmsFarbeOnItemClicked;
    }

    private void CmsFarbeOnItemClicked(object sender, ToolStripItemClickedEventArgs toolStripItemClickedEventArgs)
    {
        if (toolStripItemClickedEventArgs.ClickedItem != null)
        {
            // Only AuftragsfarbeMenuItem entries may be in cmsFarbe; any other item type makes
            // this cast throw.
            AuftragsfarbeMenuItem item = (AuftragsfarbeMenuItem)toolStripItemClickedEventArgs.ClickedItem;
            // Sends the colour of the clicked entry together with the ids of all selected orders
            // through ActionAuftragFarbeÄndern.
            ActionAuftragFarbeÄndern.Fire(new AuftragFarbeÄndernAction(_dlvAuftraege.SelectedItems.Select(a => a.Id), item.Farbe));
        }
    }

    /// <summary>
    /// Uses the same ActionAuftragFarbeÄndern as the colour menu, so setting and clearing a colour
    /// take one path. Passing null as the colour is what requests the removal.
    /// </summary>
    private void tsmiFarbeEntfernen_Click(object sender, EventArgs e)
    {
        // no color, remove color from selected auftraege
        ActionAuftragFarbeÄndern.Fire(new AuftragFarbeÄndernAction(_dlvAuftraege.SelectedItems.Select(a => a.Id), null));
    }

    #endregion

    #endregion
}
