/*
 * Shows in tbText a list of findings from several database checks, narrowed by a filter combo box.
 * The constructor fills the combo with six categories; loadProbleme stores the scheduler and runs
 * getProblemText on a worker task, and a continuation on that scheduler writes either the result
 * or the error message. Changing the selection reruns loadProbleme with the stored scheduler, so
 * loadProbleme must be called once before the filter can reload anything. getProblemText runs each
 * section the selection asks for and appends one line per finding, its texts looked up through
 * getFehlertext.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace WMS.Controls
{
    public partial class valbeRexTextBlock : UserControl
    {
        /// <summary>
        /// The only mode; being value 0, it is also the default of oAktivMode.
        /// </summary>
        public enum ControlMode
        {
            Problemfenster = 0
        }

        public string Title { get; set; }
        public string cText { get; set; }
        /// <summary>
        /// Selected filter value parsed to an int; 0 after construction.
        /// </summary>
        public int nSelectionActiv { get; set; }
        public ControlMode oAktivMode { get; set; }
        /// <summary>
        /// True only while the constructor fills the combo, so the SelectionChanged raised by
        /// selecting the first item does not start a load.
        /// </summary>
        private bool bIsInit = true;
        /// <summary>
        /// Scheduler from the last loadProbleme call, reused when the filter changes; null before
        /// that.
        /// </summary>
        private System.Threading.Tasks.TaskScheduler context;

        public valbeRexTextBlock()
        {
            InitializeComponent();
            this.DataContext = this;
            // oAktivMode still has its default here, since values a caller sets on the property
            // apply only after the constructor, so this branch always runs.
            if (this.oAktivMode == ControlMode.Problemfenster)
            {
                this.cbProblemFilter.Visibility = Visibility.Visible;
                this.fillProblemComboBox();
            }
            this.bIsInit = false;
        }

        private void fillProblemComboBox()
        {
            var olist_problems = new List<ComboBoxItem>();

            // Each item pairs a text with the value string that becomes nProblemSelection: 0 runs
            // all sections, 1 Lhm, 2 Pickliste, 3 Warenlagereingang, 5 Druckqueue. Value 6 matches
            // no section in getProblemText, so it yields an empty text.
            ComboBoxItem oComboBoxItem1 = new ComboBoxItem(WMS.Core.GlobalWMS.Instance.getFehlertext(203000517), "0");
            ComboBoxItem oComboBoxItem2 = new ComboBoxItem(WMS.Core.GlobalWMS.Instance.getFehlertext(203000518), "1");
            ComboBoxItem oComboBoxItem3 = new ComboBoxItem(WMS.Core.GlobalWMS.Instance.getFehlertext(203000519), "2");
            ComboBoxItem oComboBoxItem4 = new ComboBoxItem(WMS.Core.GlobalWMS.Instance.getFehlertext(203000520), "3");
            ComboBoxItem oComboBoxItem5 = new ComboBoxItem(WMS.Core.GlobalWMS.Instance.getFehlertext(203000521), "5");
            ComboBoxItem oComboBoxItem6 = new ComboBoxItem(WMS.Core.GlobalWMS.Instance.getFehlertext(203000676), "6");
            
            olist_problems.Add(oComboBoxItem1);
            olist_problems.Add(oComboBoxItem2);
            olist_problems.Add(oComboBoxItem3);
            olist_problems.Add(oComboBoxItem4);
            olist_problems.Add(oComboBoxItem5);
            olist_problems.Add(oComboBoxItem6);
            

            foreach (ComboBoxItem item in olist_problems)
            {
                this.cbProblemFilter.Items.Add(item);
            }

            // Raises SelectionChanged, which returns early because bIsInit is still true.
            this.nSelectionActiv = this.cbProblemFilter.SelectedIndex = 0;
        }

        private void cbProblemFilter_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.bIsInit)
            {
                return;
            }

            ComboBoxItem selectedItem = (ComboBoxItem) this.cbProblemFilter.SelectedItem;
            if (!string.IsNullOrEmpty(selectedItem.Value))
            {
                int nProblem;
                // A value that does not parse leaves nProblem at 0, which runs every section.
                int.TryParse(selectedItem.Value, out nProblem);
                this.nSelectionActiv = nProblem;
                // Before any loadProbleme call context is null; ContinueWith then throws, the
                // catch in loadProbleme swallows it, and the text stays as it was.
                this.loadProbleme(this.context, this.nSelectionActiv);
            }
        }

        public void loadProbleme(System.Threading.Tasks.TaskScheduler context, int nProblemSelection = 0)
        {
            // Stored so a later filter change reloads on the same scheduler.
            this.context = context;
            // Set by the worker through getProblemText's out parameter and read by the
            // continuation after the worker ends.
            string cProblemtexte = "";
            // The try only covers scheduling the task. An exception thrown inside getProblemText
            // faults the task and is not caught here; the continuation still runs and shows the
            // error message.
            try
            {
                System.Threading.Tasks.Task.Factory.StartNew(() =>
                {
                    getProblemText(nProblemSelection, out cProblemtexte);
                }).ContinueWith((t) =>
                {
                    // A faulted worker leaves cProblemtexte empty, so the innermost exception's
                    // message is shown instead.
                    this.tbText.Text = t.IsFaulted ? t.Exception.GetBaseException().Message : cProblemtexte;
                }, context);
            }
            catch (Exception e)
            {
                // ignored
            }
        }

        /// <summary>
        /// Builds the whole text on the worker thread and assigns cFehlerText only at the end, so a
        /// failing query faults the task and no partial text is shown. Each finding is one line;
        /// the pattern "{0} {1} {2}" with "- " and a line break yields a dash, two spaces, the
        /// text, a space and the break.
        /// </summary>
        private void getProblemText(int nProblemSelection, out string cFehlerText)
        {
            string cRes = "";
            // Passed to fillWithAllByErstelldatum as its day count.
            Int32 nKategoryTage = 1;
            // Passed to the Lhm query and also formatted into its message, so the text names the
            // same hour count the query used.
            int nStunden = 3;
            
            #region #1 Do Pickliste
            // Selection 0 runs every section; any other value runs only the section that tests for
            // it.
            if (nProblemSelection == 0 || nProblemSelection == 2)
            {
                var oPicklists = new prireTec.classes.solsaTec.cylatroPicklisteList();
                oPicklists.fillWithAllByErstelldatum(nKategoryTage, Core.GlobalWMS.Instance.cylatroWarenlager.kWarenLager);
                foreach (prireTec.classes.solsaTec.cylatroPickliste oPickliste in oPicklists)
                {
                    string cStatus = "";
                    switch (oPickliste.GetInt32OrDefault("nStatus", -1))
                    {
                        case 10:
                            cStatus = Core.GlobalWMS.Instance.getFehlertext(203000650); // neu
                            break;
                        case 11:
                            cStatus = Core.GlobalWMS.Instance.getFehlertext(203000651); // in bearbeitung
                            break;
                        case 20:
                            cStatus = Core.GlobalWMS.Instance.getFehlertext(203000652); // abgeschlossen
                            break;
                    }

                    // Only rows with nStatus 10 write a line, carrying the id, nDateDiff (-1 when
                    // missing) and the status text.
                    if (oPickliste.GetInt32OrDefault("nStatus", -1) == 10)
                    {
                        cRes += string.Format("{0} {1} {2}", "- ", string.Format(Core.GlobalWMS.Instance.getFehlertext(203000515), oPickliste.kPickliste, oPickliste.GetInt32OrDefault("nDateDiff", -1), cStatus), "\n");
                    }
                }

                var oPicklistsWrongStatus = new prireTec.classes.solsaTec.cylatroPicklisteList();
                oPicklistsWrongStatus.fillWithAllFromWeInWrongStatus(Core.GlobalWMS.Instance.cylatroWarenlager.kWarenLager);
                // Aggregate seeded with cRes appends one line per list entry, the same as a
                // foreach with +=.
                cRes = oPicklistsWrongStatus.Aggregate(cRes, (current, oPickliste) => current + string.Format("{0} {1} {2}", "- ", string.Format(Core.GlobalWMS.Instance.getFehlertext(203000503), oPickliste.kPickliste), "\n"));


            }
            #endregion

            #region #3 doppelte waren!

            if (nProblemSelection == 0 || nProblemSelection == 3)
            {
                var oProblemWarenLagerEingang = new prireTec.classes.solsaTec.cylatroWarenlagereingangList();
                oProblemWarenLagerEingang.fillWithAllWithSameChargeMHDOnDiffLocs(Core.GlobalWMS.Instance.cylatroWarenlager.kWarenLager);
                foreach (prireTec.classes.solsaTec.cylatroWarenlagereingang oWarenlagereingang in oProblemWarenLagerEingang)
                {
                    // Opens a line without a break; the charge and MHD parts are optional and the
                    // count part below closes the line.
                    cRes += string.Format("{0} {1} ", "- ", string.Format(Core.GlobalWMS.Instance.getFehlertext(203000514), oWarenlagereingang.GetStringOrDefault("cArtNr", null)));

                    // The charge part is added only when cChargenNr is non-empty.
                    if (oWarenlagereingang.cChargenNr.Length > 0)
                    {
                        cRes += string.Format("{1}: {0} ", oWarenlagereingang.cChargenNr, Core.GlobalWMS.Instance.getFehlertext(203000512));
                    }

                    // The MHD part is added only when the date is later than DateTime.MinValue.
                    if (oWarenlagereingang.dMHD > DateTime.MinValue)
                    {
                        cRes += string.Format("{1}: {0} ", oWarenlagereingang.dMHD.ToShortDateString(), Core.GlobalWMS.Instance.getFehlertext(203000513));
                    }


                    cRes += string.Format("{0} {1} {2}", "- ", string.Format(Core.GlobalWMS.Instance.getFehlertext(203000511), oWarenlagereingang.GetInt32OrDefault("nPlatzCount", -1)), "\n");
                }

                var oProblemWarenLagerEingangMHD = new prireTec.classes.solsaTec.cylatroWarenlagereingangList();
                oProblemWarenLagerEingangMHD.fillWithAllWithAbgelaufeneMHD(Core.GlobalWMS.Instance.cylatroWarenlager.kWarenLager);
                cRes = oProblemWarenLagerEingangMHD.Aggregate(cRes, (current, warenlagereingang) => current + string.Format("{0} {1} {2}", "- ", string.Format(Core.GlobalWMS.Instance.getFehlertext(203000653), warenlagereingang.dMHD.ToShortDateString(), warenlagereingang.GetStringOrDefault("cArtNr", null), warenlagereingang.GetStringOrDefault("cWarenlagerPlatz", null)), "\n"));
            }
            #endregion

            #region #1 Do Lhm
            if (nProblemSelection == 0 || nProblemSelection == 1)
            {
                var oLhmList = new prireTec.classes.solsaTec.cylatroLhmList();
                oLhmList.fillWithAllBoxesInStatusDruckedSeitXStunden(nStunden, Core.GlobalWMS.Instance.cylatroWarenlager.kWarenLager);
                cRes = oLhmList.Aggregate(cRes, (current, oLhm) => current + string.Format("{0} {1} {2}", "- ", string.Format(Core.GlobalWMS.Instance.getFehlertext(203000510), oLhm.cLHMId, nStunden, oLhm.GetDateTimeOrDefault("dZeitstempel")), "\n"));

                var oLhmList1 = new prireTec.classes.solsaTec.cylatroLhmList();
                oLhmList1.fillWithStücklistenProblemen(Core.GlobalWMS.Instance.cylatroWarenlager.kWarenLager);
                foreach (prireTec.classes.solsaTec.cylatroLhm oLhm in oLhmList1)
                {
                    // A row can yield both this line and the cUnique line below, only one of them,
                    // or none.
                    if (oLhm.GetInt32OrDefault("kStueckliste", -1) > 0)
                    {
                        cRes += string.Format("{0} {1} {2}", "- ", string.Format(Core.GlobalWMS.Instance.getFehlertext(203000522), oLhm.GetStringOrDefault("cbestellnr", null), oLhm.GetStringOrDefault("clhmid", null)), "\n");
                    }

                    // A missing cUnique, for which GetStringOrDefault returns null, writes no
                    // line.
                    if (!string.IsNullOrEmpty(oLhm.GetStringOrDefault("cUnique", null)))
                    {
                        cRes += string.Format("{0} {1} {2}", "- ", string.Format(Core.GlobalWMS.Instance.getFehlertext(203000523), oLhm.GetStringOrDefault("cbestellnr", null), oLhm.GetStringOrDefault("clhmid", null)), "\n");
                    }
                }
            }
            
            #endregion

            #region #1 Do Druckqueue
            if (nProblemSelection == 0 || nProblemSelection == 5)
            {
                // One line when the queue is not active, independent of the error entries below.
                if (!prireTec.classes.solsaTec.cylatroDruckqueue.isDruckQueueAktiv())
                {
                    cRes += string.Format("{0} {1} {2}", "- ", Core.GlobalWMS.Instance.getFehlertext(203000509), "\n");
                }

                var oDruckQueue = new prireTec.classes.solsaTec.cylatroDruckqueueList();
                oDruckQueue.fillWithErrors(Core.GlobalWMS.Instance.cylatroWarenlager.kWarenLager);
                foreach (prireTec.classes.solsaTec.cylatroDruckqueue oDruckqueue in oDruckQueue)
                {
                    string cGrund = "";
                    // Statuses not listed leave cGrund empty, so the entry's line still appears
                    // with an empty reason.
                    switch (oDruckqueue.nStatus)
                    {
                        case prireTec.classes.solsaTec.cylatroDruckqueueBase.DruckqueueStatus.PRINT_TERMINATED_BY_USER:
                            cGrund += Core.GlobalWMS.Instance.getFehlertext(203000494); //benutzerabbruch
                            break;
                        case prireTec.classes.solsaTec.cylatroDruckqueueBase.DruckqueueStatus.PRINT_FAILED:
                            cGrund += Core.GlobalWMS.Instance.getFehlertext(203000495); //druckabbruch
                            break;
                        case prireTec.classes.solsaTec.cylatroDruckqueueBase.DruckqueueStatus.WAREHOUSE_BLOCKED:
                            cGrund += Core.GlobalWMS.Instance.getFehlertext(203000496); //warenlager blockieren
                            break;
                        case prireTec.classes.solsaTec.cylatroDruckqueueBase.DruckqueueStatus.ERROR:
                            cGrund += Core.GlobalWMS.Instance.getFehlertext(203000497); //allg Fehler
                            break;
                        case prireTec.classes.solsaTec.cylatroDruckqueueBase.DruckqueueStatus.QUEUE_TERMINATED_BY_USER:
                            cGrund += Core.GlobalWMS.Instance.getFehlertext(203000498); // Abbruch Queue
                            break;
                        case prireTec.classes.solsaTec.cylatroDruckqueueBase.DruckqueueStatus.QUEUE_TIMEOUT:
                            cGrund += Core.GlobalWMS.Instance.getFehlertext(203000501); // Timeout
                            break;
                        case prireTec.classes.solsaTec.cylatroDruckqueueBase.DruckqueueStatus.FQ_CONNECTION_BROKE:
                            cGrund += Core.GlobalWMS.Instance.getFehlertext(203000499);
                            break;
                        default:
                            break;

                    }

                    // Two spaces after the dash give the same start as the lines built with the
                    // three-part format.
                    cRes += "-  " + string.Format(Core.GlobalWMS.Instance.getFehlertext(203000502), oDruckqueue.GetStringOrDefault("cLhmId", null), cGrund) + " " + "\n";
                }
            }

            
            #endregion
            cFehlerText = cRes;

           
        }
    }
}
