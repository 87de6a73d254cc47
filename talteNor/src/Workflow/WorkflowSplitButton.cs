using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Data.Contracts.TransferObjects.Workflow;
using CYLATRO.Data.DataGateway.Gateways.Workflow;
using cyteVo.Core;
using prireTec;

namespace talteNor
{
    /// <summary>
    /// Schaltfläche "Workflow-Ereignis auslösen" einer Liste: ihr Menü (SplitMenuStrip) bietet die Ereignisse an, die
    /// der Benutzer an der Objektart der Liste von Hand auslöst (tWorkflowEvent); die Wahl meldet <see cref="EventClicked"/>.
    /// </summary>
    public abstract class WorkflowSplitButton : privaNix.SplitButton
    {
        private List<DispatcherEventInfo> _lEreignisse;

        protected WorkflowSplitButton(IContainer oContainer)
            : base(oContainer)
        {
        }

        /// <summary>Die Objektart (tWorkflow.nObjekt), deren Ereignisse angeboten werden.</summary>
        protected abstract WorkflowObjectId Objekt { get; }

        /// <summary>Ein Ereignis wurde im Menü gewählt.</summary>
        public event Action<DispatcherEventInfo> EventClicked;

        /// <summary>Wahr, wenn es an der Objektart Ereignisse gibt, die von Hand ausgelöst werden.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool CanExecute => Ereignisse.Any();

        private List<DispatcherEventInfo> Ereignisse =>
            _lEreignisse ??= new WorkflowDataGateway(DB.DatabaseConnection).GetManuelleEvents((int)Objekt)
                .Select(oEvent => new DispatcherEventInfo(oEvent.Id, oEvent.Name)).ToList();

        /// <summary>Der Pfeil öffnet das Menü (<see cref="privaNix.SplitButton"/>): es erhält vorher die Ereignisse.</summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            FuelleMenue();
            base.OnMouseUp(e);
        }

        /// <summary>Auch ein Klick auf die Schaltfläche selbst öffnet das Menü mit den Ereignissen.</summary>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            FuelleMenue();
            SplitMenuStrip?.Show(this, new System.Drawing.Point(0, Height));
        }

        /// <summary>Das Menü kann mehreren Schaltflächen gehören: es erhält die Ereignisse dieser Schaltfläche.</summary>
        private void FuelleMenue()
        {
            if (SplitMenuStrip == null)
                return;
            SplitMenuStrip.Items.Clear();
            foreach (DispatcherEventInfo oEreignis in Ereignisse)
            {
                DispatcherEventInfo oGewaehlt = oEreignis;
                SplitMenuStrip.Items.Add(oEreignis.Name, null, (sender, args) => EventClicked?.Invoke(oGewaehlt));
            }
        }
    }
}
