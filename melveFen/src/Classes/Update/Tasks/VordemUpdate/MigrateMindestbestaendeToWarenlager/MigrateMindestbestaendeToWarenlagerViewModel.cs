/*
 * Holds the state the warehouse migration dialog binds to: the candidate warehouses, the selected
 * one, two nullable check flags for migrating or not migrating, and fixed German label texts.
 * Every writable property goes through the base class's SetField. The controller fills the list
 * and reads the selection and the migrate flag.
 */
using System.Collections.ObjectModel;
using CYLATRO.Data.Contracts.Enums;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Contracts.Mvcvm.Annotations;
using CYLATRO.Wawi.Contracts.Mvcvm.ViewModel;
using CYLATRO.Wawi.Data.Info.Types;

namespace melveFen.Classes.Update.Tasks.VordemUpdate.MigrateMindestbestaendeToWarenlager
{
    public class MigrateMindestbestaendeToWarenlagerViewModel :
        WawiViewModelBase
    {
        /// <summary>
        /// The controller preselects the first available warehouse here.
        /// </summary>
        private WarenlagerViewModel _selectedWarenlager;
        /// <summary>
        /// Backs MindestbestandNichtUmbuchenChecked despite its label-like name.
        /// </summary>
        private bool? labelMindestbestandNichtUebernehmen;
        /// <summary>
        /// Backs MindestbestandUmbuchenChecked, the flag that decides whether a key is returned.
        /// </summary>
        private bool? labelMindestbestandUebernehmen;
        private ObservableCollection<WarenlagerViewModel> _availableWarenlager;

        public ObservableCollection<WarenlagerViewModel> AvailableWarenlager
        {
            get => _availableWarenlager;
            set => SetField(ref _availableWarenlager, value);
        }
        public WarenlagerViewModel SelectedWarenlager
        {
            get => _selectedWarenlager;
            set => SetField(ref _selectedWarenlager, value);
        }
        /// <summary>
        /// Set independently of MindestbestandUmbuchenChecked within this class; the controller
        /// never reads it.
        /// </summary>
        public bool? MindestbestandNichtUmbuchenChecked
        {
            get => labelMindestbestandNichtUebernehmen;
            set => SetField(ref labelMindestbestandNichtUebernehmen, value);
        }
        /// <summary>
        /// Null or false makes the controller's GetSelectedWarenlagerKey return null.
        /// </summary>
        public bool? MindestbestandUmbuchenChecked
        {
            get => labelMindestbestandUebernehmen;
            set => SetField(ref labelMindestbestandUebernehmen, value);
        }
        public string MigrationAufWarenlagerLabel => "Migration auf Warenlager:";
        public string MindestbestaendeLoeschenLabel => "und löschen";

        /// <summary>
        /// Ends with a newline so the text that follows it starts on a new line.
        /// </summary>
        public string LabelOben => "Wenn Sie 'Mindestlagerbestände' aus 'Stammdaten->Wawi-Einstellungen'" +
                                   " nun deaktivieren wollen, werden Sie in der äktuellen Version des WaWis noch auf mehrere Warenlager angewiesen sein." +
                                   $"{System.Environment.NewLine}Sie haben die Möglichkeit {System.Environment.NewLine}";

        /// <summary>
        /// Lines separated by Environment.NewLine explain where minimum stock levels take effect
        /// under the other settings.
        /// </summary>
        public string LabelUnten => $"Alternativ können Sie in den unten genannten Bereichen der Mindestlagerbestände eintragen:" +
                                    $"{System.Environment.NewLine}Wenn „Lagermanagement ist inaktiv“: „Mindestlagerbestände“ werden aktuell nicht angezeigt,, aber für die Bestandssteuerung verwendet{System.Environment.NewLine}" +
                                    $"Wenn „Umbuchung bei Änderung des Artikelbestandes“ und „Lagerbestände nach Input/Output anpassen“ visualisiert die Warenbestände" +
                                    $" in den einzelnen Warenlägern{System.Environment.NewLine}" +
                                    $"Wenn „Bestandssteuerung => Bestandssteuerung nach Mindestbestand statt Plandaten für den Eigenbahnversand verwenden“ steuern" +
                                    $" die Mindestlagerbestände welcher Bereich am Lagerbestand am Warenlager ausgeben wird.";
        /// <summary>
        /// Defaults to migrate checked and not-migrate unchecked, so a dialog confirmed unchanged
        /// yields the preselected warehouse's key.
        /// </summary>
        public MigrateMindestbestaendeToWarenlagerViewModel()
        {
            labelMindestbestandNichtUebernehmen = new bool?(false);
            labelMindestbestandUebernehmen = new bool?(true);
        }
    }
}
