/*
 * Workflow action that starts a dunning run for the invoice given as workflow input.
 * MahnlaufStarten determines each invoice's due date, which is either the deadline of its newest
 * payment reminder or its value date plus payment term days, and extends it by a grace period.
 * Invoices whose extended date lies before today are collected and passed together with the export
 * type to MahnlaufController.CreateMahnung. GetKarenzzeit derives that grace period as the
 * smallest nKarenzzeit among the next dunning levels of the invoice's open items. Any exception
 * during execution is rethrown as a WorkflowException carrying only the message.
 */
using melveFen.Forms.Mahnwesen;
using melveFen.Forms.Mahnwesen.Mahnlauf;
using melveFen.Forms.Mahnwesen.OffenePosten;
using melveFen.Workflows.Core;
using melveFen.Workflows.Konfiguration;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Rechnung;
using cyteVo;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows.Controls;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Shared.Extensions;


namespace melveFen.Workflows.Aktionen
{
    /// <summary>
    /// Aktion zum Erstellen einer Mahnung.
    /// </summary>
    [DisplayName("Mahnung erstellen")]
    [Configurator(ConfiguratorType = typeof(cylatroAktionMahnungErstellenKonfigurator))]
    [DataContract]
    public class cylatroAktionMahnungErstellen : cylatroAktion
    {
        #region Members

        /// <summary>
        /// Stored as int and cast to OffenePostenListView.ExportTyp when the run starts.
        /// </summary>
        private int _exportTyp = 0;

        #endregion Members

        #region Properties

        /// <summary>
        /// Provides the type of export.
        /// </summary>
        [DataMember]
        public int ExportTyp
        {
            get { return _exportTyp; }
            set { SetField(ref _exportTyp, value); }
        }

        #endregion Properties

        #region Public methods

        /// <inheritdoc/>
        public override void AktionAusfuehren(Core.Interfaces.IWorkflowLogger logger, IDispatchableObjekt input, System.Threading.CancellationToken cancellationToken)
        {
            base.AktionAusfuehren(logger, input, cancellationToken);
            try
            {
                // A null input ends the action without creating anything.
                if (input == null) return;
                MahnlaufStarten(new[] { ((IBrowsableObject)input).BrowsePK }, (OffenePostenListView.ExportTyp)ExportTyp);
            }
            catch (Exception ex)
            {
                // Only the message of the original exception is kept.
                throw new Core.WorkflowException(ex.Message, nameof(AktionAusfuehren));
            }
        }

        /// <summary>
        /// Erstellt eine Mahnung.
        /// </summary>
        /// <param name="rechnungsIds">Liste der Rechnungen, die in den Mahnlauf aufgenommen werden sollen.</param>
        public bool MahnlaufStarten(IReadOnlyList<int> rechnungsIds, OffenePostenListView.ExportTyp exportTyp)
        {
            var rechnungenMit = new List<int>();
            foreach (int kRechnung in rechnungsIds)
            {
                DateTime dZahlungsfrist;
                // The newest reminder is the one with the highest key.
                var zahlungserinnerung = cylatroZahlungserinnerungList.FindByRechnung(kRechnung)
                                                                  .OrderByDescending(item => item.kZahlungsErinnerung)
                                                                  .FirstOrEmpty();
                var rechnung = new cylatroRechnung(kRechnung);

                var karenz = 0;                                    
                karenz = GetKarenzzeit(rechnung);

                // A reminder deadline counts only if it is later than DateTime.MinValue; otherwise
                // the invoice's own payment term is used.
                if (zahlungserinnerung.dZahlungsfrist > DateTime.MinValue)
                {
                    dZahlungsfrist = zahlungserinnerung.dZahlungsfrist.AddDays(karenz);
                }
                else
                {
                    // A missing payment term counts as 0 days. Example: 14 term days plus 7 grace
                    // days puts the deadline 21 days after the value date.
                    dZahlungsfrist = rechnung.dValutadatum.AddDays(rechnung.nZahlungszielTage ?? 0);
                    dZahlungsfrist = dZahlungsfrist.AddDays(karenz);
                }
                // Only the date part is compared, and the deadline must be strictly before today,
                // so an invoice due today is not included.
                if (dZahlungsfrist.Date < DateTime.Today)
                {
                    rechnungenMit.Add(kRechnung);
                }
            }

            // CreateMahnung is called only when at least one invoice is overdue.
            if (rechnungenMit.Any())
            {
                MahnlaufController.CreateMahnung(rechnungenMit, exportTyp);
            }

          
            // Returns true whether or not a dunning was created.
            return true;
        }

        #endregion Public methods

        #region Private methods
        private int GetKarenzzeit(cylatroRechnung rechnung)

        {
            var mahnstufen = cylatroMahnstufeList.FindAll();
            var posten = cylatroLvoffenepostenList.FindByRechnung(rechnung.kRechnung);
            // int.MaxValue acts as a marker for "no open item seen yet".
            int instufenMinKarenz = int.MaxValue;

            foreach (var item in posten)//jedem Posten knnn verschiedene Mahnstufenzuordnen sein ->Schleife
            {
                cylatroMahnstufe instufe = null;
                cylatroMahnstufe mahnstufeToRisein = null;
                // A level key of 0 or less means the item has no current level, so null is passed
                // to the finder.
                if (item.kMahnstufe > 0)
                {
                    instufe = mahnstufen.FirstOrDefault(ms => ms.kMahnstufe == item.kMahnstufe);
                }
                mahnstufeToRisein = NextMahnstufeFinder.GetMahnstufeFor(
                                                                        mahnstufen,
                                                                        new FirmaKey(rechnung.kFirma),
                                                                        new KundenGruppeKey(rechnung.kKundenGruppe),
                                                                        instufe);
                // With several open items, the shortest grace period of their next levels wins.
                instufenMinKarenz = Math.Min(instufenMinKarenz, mahnstufeToRisein.nKarenzzeit);
            }
            // Without open items the marker remains and the grace period is 0.
            return instufenMinKarenz != int.MaxValue ? instufenMinKarenz : 0;
        }
       public override string ToString()
		{
            // Returns a fixed resource text regardless of the export type.
            return melveFen.Workflows.Resources.WorkflowResources.WorkflowAktion_MahnungErstellen_ToString;
		}
        #endregion Private methods
    }
}
