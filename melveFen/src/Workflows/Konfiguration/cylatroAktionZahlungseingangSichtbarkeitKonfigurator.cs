/*
 * Configures a workflow action that sets payment receipt visibility through a single combobox
 * listing the Sichtbarkeiten enum values. Sichtbarkeit exposes the selected value as an int, which
 * initializeBindings binds to the action's Sichtbarkeit; the combobox items are assigned after the
 * binding.
 */
namespace melveFen.Workflows.Konfiguration
{
    using talteNor;

    using melveFen.Forms.Workflows;
    using melveFen.Workflows.Aktionen;

    using prireTec.classes.solsaTec;

    using CYLATRO.Framework.Core.Tools.Reflection;

    using System.ComponentModel;
    using System.Linq.Expressions;

    public class cylatroAktionZahlungseingangSichtbarkeitKonfigurator : WorkflowAktionConfigurator
    {
        #region Felder

        /// <summary>
        /// Maps the selected enum entry to its numeric Value; no selection gives 0, which is the
        /// Unsichtbar value.
        /// </summary>
        private readonly ComboBoxBindingHelper<EnumValue, int> _cmbBindingHelper =
            new ComboBoxBindingHelper<EnumValue, int>(flag => flag?.Value ?? 0);
        #endregion

        #region Konstruktoren

        /// <summary>
        /// Initialisiert eine neue Instanz der Klasse <see cref="cylatroAktionZahlungseingangSichtbarkeitKonfigurator"/>.
        /// </summary>
        /// <param name="workflow">Workflow.</param>
        /// <param name="aktion">Aktion.</param>
        public cylatroAktionZahlungseingangSichtbarkeitKonfigurator(evneRel workflow, cylatroAktion aktion)
            : base(workflow, aktion)
        {
        }
        #endregion

        #region Eigenschaften

        
        /// <summary>
        /// Gibt die aktuell ausgewählte Sichtbarkeit zurück.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int Sichtbarkeit
        {
            get => _cmbBindingHelper.Value;
            set => _cmbBindingHelper.Value = value;
        }

        /// <summary>
        /// Ruft die Aktion getyped ab.
        /// </summary>
        internal cylatroAktionZahlungseingangSichtbarkeit Aktion => (cylatroAktionZahlungseingangSichtbarkeit)DataSource;

        #endregion

        #region  Initialisierung

        /// <summary>
        /// Initialisiert alle Bindungen für die Steuerelemente dieser Aktion.
        /// </summary>
        protected override void initializeBindings()
        {
            if (!DesignMode)
            {
                base.initializeBindings();
            }

            // nameof keeps the field key and the label, Sichtbarkeit and Sichtbarkeit:, in step
            // with the property name.
            BindCombobox<EnumValue, int>(nameof(Sichtbarkeit),
                $"{nameof(Sichtbarkeit)}:",
                () => Aktion.Sichtbarkeit,
                () => Sichtbarkeit,
                _cmbBindingHelper,
                () => _cmbBindingHelper.SelectedItem.DisplayName);

            // Filled from the Sichtbarkeiten enum, so an int chosen through this combobox is 0 or
            // 1.
            _cmbBindingHelper.DataSource =
                EnumReader.GetValues<Sichtbarkeiten>();
        }

        /// <summary>
        /// Values are stored as ints: Unsichtbar 0 and Sichtbar implicitly 1, so reordering or
        /// renumbering members changes what saved actions mean.
        /// </summary>
        internal enum Sichtbarkeiten
        {
            [Description(@"Unsichtbar")]
            Unsichtbar = 0,
            [Description(@"Sichtbar")]
            Sichtbar
        }

        #endregion
    }
}
