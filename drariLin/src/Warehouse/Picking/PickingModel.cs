/*
 * Holds the state of one picking screen and forwards the selected article, box or storage location
 * to an InfoViewModel held in Target. DispatchStep chooses one of three static helpers by the Step
 * value. Each helper casts its object arguments back to the concrete types and calls setArtikel,
 * setBox or setLagerplatz. Step.Artikel reads oArtikel, lWarenlagerplaetze and lBoxen; Step.Box
 * reads Box and BoxArticles; Step.Lagerplatz reads oWarenlagerplatz and WarehouseEntries. Target
 * and the fields for a step must be assigned before DispatchStep is called with that step, because
 * nothing here loads or checks them. Any other Step value does nothing.
 */
using System.Runtime.CompilerServices;
using prireTec;
using prireTec.classes.solsaTec;
using drariLin.Core.Model;
using drariLin.Core.Other;
using drariLin.Model.InfoViewModel;

namespace Warehouse.Picking
{
    class PickingModel : BaseModel
    {
        /// <summary>
        /// Target must hold an InfoViewModel. WarehouseEntries must be a cylatroWarenlagereingangList,
        /// BoxArticles a cylatroVwmsboxartikelList, and Box a cylatroLhm. Each one is read only by the step
        /// that uses it.
        /// </summary>
        public object WarehouseEntries, BoxArticles, Target, Box;

        /// <summary>
        /// _global backs a private property, so only code inside this class can read or replace it.
        /// </summary>
        private Global _global;
        private Global global
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _global;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _global = value;
            }
        }

        private string _input;
        public string cEingabe
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _input;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _input = value;
            }
        }

        private Auswahl _selection;
        public Auswahl Selection
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _selection;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _selection = value;
            }
        }

        /// <summary>
        /// _nextStep backs eNextStep. DispatchStep takes its step as an argument and does not read
        /// this field, so setting eNextStep alone forwards nothing to Target.
        /// </summary>
        private Step _nextStep;
        public Step eNextStep
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _nextStep;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _nextStep = value;
            }
        }

        /// <summary>
        /// _article is typed cylatroObject, not a narrower class, so setArtikel receives whatever
        /// object was assigned here.
        /// </summary>
        private cylatroObject _article;
        public cylatroObject oArtikel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _article;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _article = value;
            }
        }

        private cylatroWarenlagerplatz _storageLocation;
        public cylatroWarenlagerplatz oWarenlagerplatz
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _storageLocation;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _storageLocation = value;
            }
        }

        /// <summary>
        /// _storageLocations and _boxes are forwarded together with oArtikel in the Artikel step. A
        /// null list reaches setArtikel as null, because the cast does not reject it.
        /// </summary>
        private cylatroWarenlagerplatzList _storageLocations;
        public cylatroWarenlagerplatzList lWarenlagerplaetze
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _storageLocations;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _storageLocations = value;
            }
        }

        private cylatroLhmList _boxes;
        public cylatroLhmList lBoxen
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _boxes;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _boxes = value;
            }
        }

        private string _url;
        public string cURL
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _url;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _url = value;
            }
        }
        /// <summary>
        /// The switch has no default branch. A Step value other than the three handled ones returns
        /// without calling InfoViewModel and without throwing. For example, Step.Box reads only
        /// Target, Box and BoxArticles.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public void DispatchStep(Step step)
        {
            switch (step)
            {
                case Step.Artikel:
                    // The typed properties are passed as object and cast back in the helper, so a
                    // value of the right type goes through unchanged.
                    SetArticleOnModel(Target, oArtikel, lWarenlagerplaetze, lBoxen);
                    break;
                case Step.Box:
                    SetBox(Target, Box, BoxArticles);
                    break;
                case Step.Lagerplatz:
                    // Location is passed before entries, matching the order of setLagerplatz's
                    // parameters.
                    SetStorageLocation(Target, oWarenlagerplatz, WarehouseEntries);
                    break;
            }
        }

        /// <summary>
        /// If target does not hold an InfoViewModel, the cast throws InvalidCastException. If it is
        /// null, the call throws NullReferenceException before setArtikel runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetArticleOnModel(object target, object article, object locations, object boxes)
        {
            ((InfoViewModel)target).setArtikel((cylatroObject)article, (cylatroWarenlagerplatzList)locations, (cylatroLhmList)boxes);
        }

        /// <summary>
        /// entries must be a cylatroWarenlagereingangList or null; any other type throws before
        /// setLagerplatz runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStorageLocation(object target, object location, object entries)
        {
            ((InfoViewModel)target).setLagerplatz((cylatroWarenlagerplatz)location, (cylatroWarenlagereingangList)entries);
        }

        /// <summary>
        /// box must be a cylatroLhm and boxArticles a cylatroVwmsboxartikelList, or null; any other type
        /// throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBox(object target, object box, object boxArticles)
        {
            ((InfoViewModel)target).setBox((cylatroLhm)box, (cylatroVwmsboxartikelList)boxArticles);
        }
    }
}
