/*
 * Configures a workflow action that starts another workflow: the user picks a reference object
 * path and one of that object's manual events. initializeBindings binds a property-path combobox
 * and an event combobox, then listens for path changes; each change resolves the selected path
 * against a dummy object of the workflow's type, takes the resulting object id and reloads the
 * event list for it. When the action has no stored path, SetNodePath fills in a default path
 * pointing at the workflow object itself if its type is dispatchable.
 */
namespace melveFen.Workflows.Konfiguration
{
    using talteNor;

    using melveFen.Extensions;
    using melveFen.Forms.Workflows;
    using melveFen.Models.PropertyProxy;
    using melveFen.Workflows.Aktionen;
    using melveFen.Workflows.Core;

    using prireTec.classes.solsaTec;

    using CYLATRO.Data.Contracts.TransferObjects.Workflow;
    using CYLATRO.Framework.Core.Tools.Attributes;

    using System;
    using System.ComponentModel;
    using System.Linq;
    using System.Linq.Expressions;

    public class cylatroAktionWorkflowStartenKonfigurator : WorkflowAktionConfigurator
    {
        #region Felder

        private const string Bezugsobjekt = "Bezugsobjekt";

        /// <summary>
        /// Maps the selected event to its nEvent, and no selection to 0.
        /// </summary>
        private readonly ComboBoxBindingHelper<pelneVel, int> _cmbWorkflowEventBindingHelper =
            new ComboBoxBindingHelper<pelneVel, int>(attr => attr is null ? 0 : attr.nEvent);

        #endregion

        #region Konstruktoren

        /// <summary>
        /// Initialisiert eine neue Instanz der Klasse <see cref="cylatroAktionWorkflowStartenKonfigurator"/>.
        /// </summary>
        /// <param name="workflow">Workflow.</param>
        /// <param name="aktion">Aktion.</param>
        public cylatroAktionWorkflowStartenKonfigurator(evneRel workflow, cylatroAktion aktion)
            : base(workflow, aktion)
        {
        }
        #endregion

        #region Attribute

        /// <summary>
        /// Ruft die Aktion gettypt ab.
        /// </summary>
        public cylatroAktionWorkflowStarten Aktion => (cylatroAktionWorkflowStarten)DataSource;
        #endregion

        #region Eigenschaften

        /// <summary>
        /// Gibt das aktuell ausgewählte Ereignis zurück.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int WorkflowEvent
        {
            get => _cmbWorkflowEventBindingHelper.Value;
            set => _cmbWorkflowEventBindingHelper.Value = value;
        }

        /// <summary>
        /// Gibt den aktuell ausgewählten Pfad für die Nutzdaten an.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string NodePath
        {
            get => WorkflowPropertiesComboBox.NodePath;
            set => WorkflowPropertiesComboBox.NodePath = value;
        }

        private WorkflowPropertiesComboBox WorkflowPropertiesComboBox => _workflowPropertiesComboBox[Bezugsobjekt];
        #endregion

        #region Initialisierung

        /// <summary>
        /// Initialisiert alle Bindungen für die Steuerelemente dieser Aktion.
        /// </summary>
        protected override void initializeBindings()
        {
            // In the designer the base bindings are skipped, but the action-specific bindings
            // below still run.
            if (!DesignMode)
            {
                base.initializeBindings();
            }

            var WorkflowObjectId = Workflow.WorkflowObjectId;
            // Registers the combobox under Bezugsobjekt; the WorkflowPropertiesComboBox accessor
            // used right after depends on this key.
            BindWorkflowPropertiesComboBox(Bezugsobjekt, $"{Bezugsobjekt}:", () => Aktion.NodePath, () => NodePath);

            // The event list starts empty here and is only filled by SetDatasource when the path
            // changes.
            BindCombobox<pelneVel, int>("WorkflowEvent", "Ereignis:", () => Aktion.WorkflowEvent, () => WorkflowEvent, _cmbWorkflowEventBindingHelper, () => _cmbWorkflowEventBindingHelper.SelectedItem.cDisplayName);

            WorkflowPropertiesComboBox.PropertyNodeChanged += WorkflowPropertiesComboBoxOnPropertyNodeChanged;

            // Only writes a default into Aktion.NodePath; it does not call SetDatasource itself.
            SetNodePath(WorkflowObjectId);
        }

        private void WorkflowPropertiesComboBoxOnPropertyNodeChanged(object? sender, EventArgs eventArgs)
        {
           // GetWert evaluates the selected path on this placeholder object to find the object the
           // path leads to.
           var value = evneRelObjektList.Instance.GetDummyDispatchableObjekt(Workflow.WorkflowObjectId);

            var selectedObject = WorkflowPropertiesComboBox.GetWert(value);
            // A null result leaves the current event list as it is.
            if (selectedObject != null)
            {
                WorkflowObjectId result;
                
                // A list-valued path yields its Bezugsobjekt; any other value is taken as the
                // object id directly.
                if (selectedObject is IWorkflowDispatchableObjektList wdol)
                {
                    result = (WorkflowObjectId)wdol.Bezugsobjekt;
                }
                else
                {
                    result = (WorkflowObjectId)selectedObject;
                }

                
                SetDatasource(result);
            }

        }

        private void SetDatasource(WorkflowObjectId nObjekt)
        {
            // Materialized into a list so the placeholder entry can be inserted in front.
            var workflowEventList = WorkflowVerwaltungsConnector.Instance.GetManuelleEventsByObjectId(nObjekt).ToList();

            workflowEventList.Insert(0, new pelneVel(0)
            {
                cDisplayName = "Bitte wählen"
            });

            var aktionWorkflowEventId = Aktion.WorkflowEvent;

            _cmbWorkflowEventBindingHelper.DataSource = workflowEventList;
            // FirstOrDefault yields null when the stored event is not offered for the new object;
            // for example stored event 5 with only events 3 and 7 available leaves nothing
            // selected and Value 0.
            _cmbWorkflowEventBindingHelper.SelectedItem = workflowEventList.FirstOrDefault(a => a.nEvent == aktionWorkflowEventId);
        }

        private void SetNodePath(WorkflowObjectId nObjekt)
        {
            // An existing path is kept untouched; a non-dispatchable or null type leaves it empty,
            // since IsAssignableFrom(null) is false.
            if (string.IsNullOrEmpty(Aktion.NodePath))
            {
                var nodePath = new WorkflowEigenschaftList();

                var type = evneRelObjektList.Instance.GetWorkflowObjektTyp(nObjekt);

                if (typeof(IWorkflowDispatchableObjekt).IsAssignableFrom(type))
                {
                    var workflowEigenschaft = new WorkflowEigenschaft(Bezugsobjekt, type.FullName);
                    nodePath.Add(workflowEigenschaft);

                    Aktion.NodePath = nodePath.ToXml();
                }
            }
        }
        #endregion
    }
}
