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
    /// Menüeintrag "Workflow-Ereignis auslösen" der Paketliste: sein Untermenü bietet die Ereignisse an, die der Benutzer an
    /// Paketen von Hand auslöst (tWorkflowEvent), wie <see cref="WorkflowSplitButtonPaket"/>; die Wahl meldet <see cref="EventClicked"/>.
    /// </summary>
    public class WorkflowToolStripMenuItemPaket : ToolStripMenuItem
    {
        private List<DispatcherEventInfo> _lEreignisse;

        public WorkflowToolStripMenuItemPaket(IContainer oContainer)
        {
            oContainer?.Add(this);
            // Ein Eintrag, damit das Untermenü sich öffnen lässt; vor dem Öffnen erhält es die Ereignisse.
            DropDownItems.Add(new ToolStripMenuItem());
            DropDownOpening += (sender, e) => FuelleMenue();
        }

        /// <summary>Ein Ereignis wurde im Untermenü gewählt.</summary>
        public event Action<DispatcherEventInfo> EventClicked;

        private List<DispatcherEventInfo> Ereignisse =>
            _lEreignisse ??= new WorkflowDataGateway(DB.DatabaseConnection).GetManuelleEvents((int)WorkflowObjectId.Versand)
                .Select(oEvent => new DispatcherEventInfo(oEvent.Id, oEvent.Name)).ToList();

        private void FuelleMenue()
        {
            DropDownItems.Clear();
            foreach (DispatcherEventInfo oEreignis in Ereignisse)
            {
                DispatcherEventInfo oGewaehlt = oEreignis;
                DropDownItems.Add(oEreignis.Name, null, (sender, args) => EventClicked?.Invoke(oGewaehlt));
            }
        }
    }
}
