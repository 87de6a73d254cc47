/*
 * Wires the order list view and the position tree view to the action objects that drive the
 * control's buttons and context-menu items. Each order-level action gets the typed list wrapper's
 * SelectedItems as its Element and is then bound to one or more buttons or menu items. The two
 * position actions use the tree wrapper's selection instead. The typed wrappers are created before
 * any Element is assigned, because every assignment reads SelectedItems from them. The method ends
 * by subscribing to selection changes, setting a few visibility flags and hooking up the workflow
 * button and the return-editing action.
 */
using melveFen.Forms.Verkaufsverwaltung.Auftragsliste.Models;
using CYLATRO.Common.Forms.ListView;
using privaNix;

namespace melveFen.Forms.Verkaufsverwaltung.Auftragsliste.Forms;

public partial class AuftragslisteControl : cylatroUserControl
{
    /// <summary>
    /// Builds all selection-to-action links for the control; it assigns the wrapper fields, so
    /// nothing that reads them can run before it.
    /// </summary>
    private void InitializeBindings()
    {
        // The list view's own remove and edit commands are the same action instances that are
        // bound to tsmiLöschen, btnAuftrag and tsmiBearbeiten further down. Because of this, the
        // command and the menu entries share one Element, the order selection.
        lvAufträge.RemoveCommand = _actionAuftragLöschen;
        lvAufträge.EditCommand = _actionAuftragBearbeiten;
        // The tree view's edit command reuses the article-opening action that later gets the
        // position selection as its Element.
        tvPositionen.EditCommand = _actionPositionArtikelÖffnen;

        // The typed wrappers are created here. All the Element assignments below read
        // SelectedItems from them, so these two lines must stay ahead of the bindings.
        _dlvAuftraege = new TypedDataListView<AuftragViewModel>(lvAufträge);
        _dlvPositionen = new TypedDataTreeView<AuftragspositionViewModel>(tvPositionen);

        // This action receives the order selection but is not bound to any control in this method.
        _actionAufträgeSelectionChanged.Element = _dlvAuftraege.SelectedItems;
        // A single action is bound to six context-menu items at once. One of them,
        // tsmiListViewSchnellversand, is hidden again near the end of the method.
        _actionAuftragDisablePendingContextMenue.Element = _dlvAuftraege.SelectedItems;
        _actionAuftragDisablePendingContextMenue.Bind(tsmiListViewAuftrag, tsmiListViewKunde, tsmiRechnungErstellen, tsmiListViewSchnellversand, tsmiStorno, aufEinkaufslisteSetzenToolStripMenuItem);
        // Each action below follows the same two steps: Element is set to the order selection,
        // then Bind attaches the listed controls. An action with two controls links a toolbar
        // button and a menu item to the same instance.
        ActionAuftragsmengeAufEinkaufslisteSetzen.Element         = _dlvAuftraege.SelectedItems;
        ActionAuftragsmengeAufEinkaufslisteSetzen.Bind(tsmiAuftragAufEinkaufslisteSetzenToolStripMenuItem);
        ActionOffeneAuftragsmengeAufEinkaufsliste.Element = _dlvAuftraege.SelectedItems;
        ActionOffeneAuftragsmengeAufEinkaufsliste.Bind(tsmiOffeneAuftragsmengeAufEinkaufsliste);
        _actionAuftragBearbeiten.Element          = _dlvAuftraege.SelectedItems;
        _actionAuftragBearbeiten.Bind(btnAuftrag, tsmiBearbeiten);
        _actionAuftragRechnungsadresseBearbeiten.Element   = _dlvAuftraege.SelectedItems;
        _actionAuftragRechnungsadresseBearbeiten.Bind(tsmiRechnungsadresseBearbeiten);
        _actionAuftragLieferadresseBearbeiten.Element      = _dlvAuftraege.SelectedItems;
        _actionAuftragLieferadresseBearbeiten.Bind(tsmiLieferadresseBearbeiten);
        _actionAuftragAusliefern.Element          = _dlvAuftraege.SelectedItems;
        _actionAuftragAusliefern.Bind(btnAusliefern, tsmiListViewAusliefern);
        ActionAuftragKundeÖffnen.Element          = _dlvAuftraege.SelectedItems;
        ActionAuftragKundeÖffnen.Bind(btnKunde, tsmiKundeÖffnen);
        // This action and the two Einkaufsliste actions above all get the same order selection,
        // but each is bound to different menu items or buttons.
        _actionAuftragAufEinkaufslisteSetzen.Element      = _dlvAuftraege.SelectedItems;
        _actionAuftragAufEinkaufslisteSetzen.Bind(tsmiFehlbestandAufEinkaufslisteSetzenToolStripMenuItem, btnAufEinkaufslisteSetzen);
        _actionAuftragOhneVersandAbschließen.Element      = _dlvAuftraege.SelectedItems;
        _actionAuftragOhneVersandAbschließen.Bind(tsmiOhneVersandAbschließen);
        _actionAuftragDuplizierenAlsAuftrag.Element       = _dlvAuftraege.SelectedItems;
        _actionAuftragDuplizierenAlsAuftrag.Bind(tsmiDuplizierenAlsAuftrag);
        _actionAuftragDuplizierenAlsAbonnement.Element    = _dlvAuftraege.SelectedItems;
        _actionAuftragDuplizierenAlsAbonnement.Bind(tsmiDuplizierenAlsAbonnement);
        _actionAuftragDuplizierenAlsAngebot.Element       = _dlvAuftraege.SelectedItems;
        _actionAuftragDuplizierenAlsAngebot.Bind(tsmiDuplizierenAlsAngebot);
        _actionAuftragStornieren.Element          = _dlvAuftraege.SelectedItems;
        _actionAuftragStornieren.Bind(tsmiStornieren, btnStorno);
        _actionAuftragStornierenAusgangszahlung.Element   = _dlvAuftraege.SelectedItems;
        _actionAuftragStornierenAusgangszahlung.Bind(tsmiStornierenAusgangszahlung);
        _actionAuftragStornoRückgängig.Element            = _dlvAuftraege.SelectedItems;
        _actionAuftragStornoRückgängig.Bind(tsmiStornoLöschen);
        _actionAuftragLöschen.Element             = _dlvAuftraege.SelectedItems;
        _actionAuftragLöschen.Bind(tsmiLöschen);
        _actionAuftragBearbeiterWechseln.Element          = _dlvAuftraege.SelectedItems;
        _actionAuftragBearbeiterWechseln.Bind(tsmiBearbeiterWechseln);
        _actionAuftragVersandinfo.Element         = _dlvAuftraege.SelectedItems;
        _actionAuftragVersandinfo.Bind(tsmiVersandinfo, btnVersandinfo);
        _actionAuftragRechnungErstellenMitVorschau.Element = _dlvAuftraege.SelectedItems;
        _actionAuftragRechnungErstellenMitVorschau.Bind(tsmiRechnungErstellenMitVorschau);
        _actionAuftragRechnungErstellenOhneAusgabe.Element = _dlvAuftraege.SelectedItems;
        _actionAuftragRechnungErstellenOhneAusgabe.Bind(tsmiRechnungErstellenOhneVorschau);
        _actionAuftragRechnungErstellenMitAusgabe.Element  = _dlvAuftraege.SelectedItems;
        _actionAuftragRechnungErstellenMitAusgabe.Bind(tsmiRechnungErstellenMitAusgabe);
        // btnRechnungErstellen has its own action instance. The three invoice menu items above are
        // each bound to a separate invoice action, not to this one.
        _actionAuftragRechnungErstellenMitVorschauNurBeiEinzelElement.Element = _dlvAuftraege.SelectedItems;
        _actionAuftragRechnungErstellenMitVorschauNurBeiEinzelElement.Bind(btnRechnungErstellen);
        _actionAuftragLieferadresseKopieren.Element       = _dlvAuftraege.SelectedItems;
        _actionAuftragLieferadresseKopieren.Bind(tsmiLieferadresseKopieren);
        _actionAuftragRechnungsadresseKopieren.Element    = _dlvAuftraege.SelectedItems;
        _actionAuftragRechnungsadresseKopieren.Bind(tsmiRechnungsadresseKopieren);
        _actionAuftragNachrichtSenden.Element         = _dlvAuftraege.SelectedItems;
        _actionAuftragNachrichtSenden.Bind(tsmiNachrichtSenden, btnNachrichtAnKundeSenden);
        _actionAuftragSplittenOhneVersandposition.Element = _dlvAuftraege.SelectedItems;
        _actionAuftragSplittenOhneVersandposition.Bind(tsmiOffeneAuftragsmengeInNeuenAuftragTeilenOhneVersandposition);
        _actionAuftragSplittenMitVersandposition.Element  = _dlvAuftraege.SelectedItems;
        _actionAuftragSplittenMitVersandposition.Bind(tsmiOffeneAuftragsmengeInNeuenAuftragTeilenMitVersandposition);
        _actionAuftragSplittenManuell.Element     = _dlvAuftraege.SelectedItems;
        _actionAuftragSplittenManuell.Bind(tsmiOffeneAuftragsmengeInNeuenAuftragTeilenManuell);
        _actionAuftragAlleNachrichten.Element     = _dlvAuftraege.SelectedItems;
        _actionAuftragAlleNachrichten.Bind(tsmiAlleNachrichten);
        _actionAuftragKundenstatistik.Element             = _dlvAuftraege.SelectedItems;
        _actionAuftragKundenstatistik.Bind(tsmiKundenstatistik);
        _actionAuftragWiederkehrenderAuftrag.Element      = _dlvAuftraege.SelectedItems;
        _actionAuftragWiederkehrenderAuftrag.Bind(tsmiWiederkehrenderAuftrag);
        _actionAuftragZahlungSetzen.Element = _dlvAuftraege.SelectedItems;
        _actionAuftragZahlungSetzen.Bind(btnZahlung, tsmiListViewZahlung);
        _actionAuftragZusammenfassen.Element = _dlvAuftraege.SelectedItems;
        _actionAuftragZusammenfassen.Bind(btnZusammenfassen, tsmiListViewZusammenfassen);
        _actionAuftragGutscheineErneutAusgeben.Element = _dlvAuftraege.SelectedItems;
        _actionAuftragGutscheineErneutAusgeben.Bind(btnGutscheineErneutAusgeben, tsmiGutscheineErneutAusgeben);
        // Both position actions take their selection from the tree wrapper, not from the order
        // list, so they act on the selected positions.
        _actionPositionArtikelÖffnen.Element      = _dlvPositionen.SelectedItems;
        _actionPositionArtikelÖffnen.Bind(tsmiArtikelÖffnen);
        _actionPositionArtikelAufEinkaufsliste.Element    = _dlvPositionen.SelectedItems;
        _actionPositionArtikelAufEinkaufsliste.Bind(tsmiArtikelAufEinkaufsliste);
        // Not every action here is a private field. This action and several others are accessed
        // through members whose names have no underscore, yet they are wired in the same way.
        ActionAuftragRetoureErstellen.Element     = _dlvAuftraege.SelectedItems;
        ActionAuftragRetoureErstellen.Bind(tsmiRetoureErstellen);
        _actionAuftragWMSSperren.Element       = _dlvAuftraege.SelectedItems;
        _actionAuftragWMSSperren.Bind(tsmiWMSSperren);
        _actionAuftragWMSVorkommissionieren.Element = _dlvAuftraege.SelectedItems;
        _actionAuftragWMSVorkommissionieren.Bind(tsmiWMSVorkommissionieren);
        _actionAuftragWMSTeilliefern.Element      = _dlvAuftraege.SelectedItems;
        _actionAuftragWMSTeilliefern.Bind(tsmiWMSTeilliefern);
        _actionAuftragImSellerCentralÖffnen.Element = _dlvAuftraege.SelectedItems;
        _actionAuftragImSellerCentralÖffnen.Bind(auftragImSellerCentralÖffnenToolStripMenuItem);
        _actionAuftragZurRechnungsErstellungFreigeben.Element = _dlvAuftraege.SelectedItems;
        _actionAuftragZurRechnungsErstellungFreigeben.Bind(auftragFürRechnungserstellungFreigebenToolStripMenuItem);
        ActionAuftragSteuerschluesselAktualisieren.Element = _dlvAuftraege.SelectedItems;
        ActionAuftragSteuerschluesselAktualisieren.Bind(tsmiSteuerschlüsselAktualisieren);
        _actionAuftragEckdatenBerechnen.Element = _dlvAuftraege.SelectedItems;
        _actionAuftragEckdatenBerechnen.Bind(tsmiAuftragEckdatenBerechnen);
        // Bound without an Element, so this action is not linked to either view's selection.
        ActionSofortauftragAnlegen.Bind(btnSofortauftrag);
        
        // The selection handler is subscribed only after all action Elements are set.
        lvAufträge.SelectionChanged += LvAufträgeOnSelectionChanged;
        
        // The quick-shipping button and its context-menu entry are hidden unconditionally, even
        // though the menu entry was bound to an action above.
        btnSchnellversand.Visible                = false;
        tsmiListViewSchnellversand.Visible       = false;
        // The WMS delivery-options entry is shown or hidden from IsWmsAktiv, which is read once
        // when this method runs.
        tsmiWMSLieferoptionen.Visible            = IsWmsAktiv;
        // The workflow button is wired through its click event rather than through an action
        // object.
        btnWorkflow.EventClicked                 += BtnWorkflowEventClicked;

        // The return-editing action gets a Run handler before it is bound to its menu item. Unlike
        // the order actions, it is given no Element here.
        _actionRetoureBearbeiten.Run += ActionRetoureBearbeitenOnRun;

        _actionRetoureBearbeiten.Bind(tsmiRetoureOeffnen);
    }
}
