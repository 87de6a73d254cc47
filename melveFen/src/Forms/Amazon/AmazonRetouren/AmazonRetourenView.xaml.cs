/*
 * Holds the filter state and the row list for the Amazon returns view. Each filter setter stores a
 * changed value and reloads the rows from the repository using all the filters, unless
 * IsResetModus suppresses the reload. After the first load, RefreshData refills the same
 * SimpleDeltaBindingList rather than replacing it. The GetAllActual methods take distinct values
 * from the rows currently loaded. Order editing is handed to an editor that is located through
 * reflection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using melveFen.Forms.Bilder.ArtikelbilderFromArtikel.Controls;
using prireTec.classes.Models.Amazon.Retouren;
using prireTec.classes.Models.Artikelbilder;

namespace melveFen.Forms.Amazon.AmazonRetouren
{
    internal class AmazonRetourenViewModel : lanvaFen.MVVM.ObservableObject, IAmazonRetourenViewModel
    {
        #region Current Properties

        private string _Artikelfilter;
        private DateTime _Datetimefilter;

        private string _FulfillmentcenterFilter;
        private string _GrundFilter;
        private string _StatusFilter;
        private string _ZustandFilter;
        private prireTec.Collections.SimpleDeltaBindingList<AmazonRetourenColumnDefinition> _amazonRetourenList;
        private readonly IAmazonRetourenRepository _repository;


        private string _BestellungFilter;

        public AmazonRetourenViewModel(IAmazonRetourenRepository repository)
        {
            _repository = repository;
            // At construction every filter is still null, so the first query runs with null
            // filters. IsResetModus is false here, so AmazonRetourenList is set once the
            // constructor returns.
            RefreshData("");
        }

        public prireTec.Collections.SimpleDeltaBindingList<AmazonRetourenColumnDefinition> AmazonRetourenList
        {
            get { return _amazonRetourenList; }
            set
            {
                // This is a reference comparison: assigning the list that is already held raises
                // no PropertyChanged.
                if (value != AmazonRetourenList)
                {
                    _amazonRetourenList = value;
                    RaisePropertyChanged(() => AmazonRetourenList);
                }
            }
        }

        public string StatusFilter
        {
            get { return _StatusFilter; }
            set
            {
                // Every filter setter follows this pattern: it reloads only when the value
                // actually changes, so assigning the current value again does not query the
                // repository.
                if (_StatusFilter != value)
                {
                    _StatusFilter = value;
                    RefreshData();
                }
            }
        }

        public string FulfillmentcenterFilter
        {
            get { return _FulfillmentcenterFilter; }
            set
            {
                if (_FulfillmentcenterFilter != value)
                {
                    _FulfillmentcenterFilter = value;
                    RefreshData();
                }
            }
        }

        public string ZustandFilter
        {
            get { return _ZustandFilter; }
            set
            {
                if (_ZustandFilter != value)
                {
                    _ZustandFilter = value;
                    RefreshData();
                }
            }
        }

        public string GrundFilter
        {
            get { return _GrundFilter; }
            set
            {
                if (_GrundFilter != value)
                {
                    _GrundFilter = value;
                    RefreshData();
                }
            }
        }

        public string Artikelfilter
        {
            get { return _Artikelfilter; }
            set
            {
                if (_Artikelfilter != value)
                {
                    _Artikelfilter = value;
                    RefreshData();
                }
            }
        }

        public string Bestellungfilter
        {
            get { return _BestellungFilter; }
            set
            {
                if (_BestellungFilter != value)
                {
                    _BestellungFilter = value;
                    RefreshData();
                }
            }
        }

        public DateTime Datetimefilter
        {
            get { return _Datetimefilter; }
            set
            {
                if (_Datetimefilter != value)
                {
                    _Datetimefilter = value;
                    RefreshData();
                }
            }
        }

        /// <summary>
        /// While this is true, RefreshData returns at once, so several filters can be changed
        /// without a query for each one. The rows stay as they were until RefreshData runs with the
        /// flag false.
        /// </summary>
        public bool IsResetModus { get; set; }

        #endregion

        #region RefreshData

        public void RefreshData(string InitStatus = "")
        {
            if (IsResetModus)
                return;

            // A non-empty InitStatus replaces _StatusFilter for this one query only and is not
            // stored. For example, RefreshData("x") queries with "x" while StatusFilter keeps its
            // old value.
            var  columnDefinition = (from u in _repository.GetAllRetouren(string.IsNullOrEmpty(InitStatus) ? _StatusFilter : InitStatus, _FulfillmentcenterFilter, _ZustandFilter, _GrundFilter, _Artikelfilter, _BestellungFilter)
                                 select new AmazonRetourenColumnDefinition(u)).ToList();
            // Once the list exists it is cleared and refilled in place, so anything bound to it
            // keeps the same instance. Only the first load creates the list and raises
            // PropertyChanged.
            if (AmazonRetourenList != null)
            {
                AmazonRetourenList.Clear();
                AmazonRetourenList.AddRange(columnDefinition);
                return;
            }
            
            
            AmazonRetourenList = new prireTec.Collections.SimpleDeltaBindingList<AmazonRetourenColumnDefinition>(columnDefinition);
        }

        #endregion

        /// <summary>
        /// Only the rows that are loaded now are counted, so values excluded by the current filters
        /// do not appear.
        /// </summary>
        public IEnumerable<string> GetAllActualFulfillmentCenter()
        {
            return AmazonRetourenList.Select(o => o.FulfillmentCenter).Distinct();
        }



        public IEnumerable<string> GetAllActualGrund()
        {
            return AmazonRetourenList.Select(o => o.AmazonRetoure.cRueckgabegrund).Distinct();
        }

        public IEnumerable<string> GetAllActualZustand()
        {
            return AmazonRetourenList.Select(o => o.AmazonRetoure.cArtikelzustand).Distinct();
        }

        /// <summary>
        /// This passes the list straight to the repository and returns the repository's result
        /// object unchanged.
        /// </summary>
        public AmazonRetourenRepository.GutSchriftStornoReturnObjekt  SetRetourenToStornoOrGutschrift(List<AmazonRetoure> lBestellungen)
        {
            return _repository.SetBestellungenToStornoOrCreateGutschrift(lBestellungen);
        }

        public void AuftragBearbeiten(prireTec.classes.solsaTec.cylatroBestellung oBestellung)
        {
            // A null order or a key of zero or less is ignored without any action.
            if (oBestellung == null || oBestellung.kBestellung <= 0)
                return;
            var nWindow = 1;

            // The order editor is reached by type name through reflection, so renaming that type,
            // its static Instance field, the AuftragBearbeiten method or the SourceWindow
            // type breaks this call only when it runs.
            var tCppConnectionType = Type.GetType("melveFen.Classes.CppConnector.CppConnector,melveFen");
            var fieldInfo = tCppConnectionType.GetField("Instance", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.FlattenHierarchy | System.Reflection.BindingFlags.Public);
            var oInstance = fieldInfo.GetValue(null);
            // The method is matched by its exact parameter types (int, SourceWindow). If this
            // lookup or the field lookup above finds nothing, the following line throws a
            // NullReferenceException.
            var methodInfo = oInstance.GetType().GetMethod("AuftragBearbeiten", new[] { typeof(int), tCppConnectionType.Assembly.GetType("melveFen.Classes.CppConnector.SourceWindow") });
            methodInfo.Invoke(oInstance, new object[] { oBestellung.kBestellung, nWindow });
        }

        public void GutschriftBearbeiten(int kGurschrift)
        {
           
        }
    }
}
