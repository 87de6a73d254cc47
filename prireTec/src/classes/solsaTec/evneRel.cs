using CYLATRO.Data.Contracts.TransferObjects.Workflow;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tWorkflow: ein Workflow, der bei einem Ereignis (nEvent) an einer Objektart (nObjekt) läuft;
    /// die Workflows eines Ereignisses laufen nach nPos.
    /// </summary>
    public class evneRel : cylatroObject
    {
        public evneRel()
            : base("tWorkflow", "kWorkflow")
        {
        }

        public int kWorkflow
        {
            get { return getInt("kWorkflow"); }
            set { set("kWorkflow", value); }
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        public int nObjekt
        {
            get { return getInt("nObjekt"); }
            set { set("nObjekt", value); }
        }

        public int nEvent
        {
            get { return getInt("nEvent"); }
            set { set("nEvent", value); }
        }

        public int nPos
        {
            get { return getInt("nPos"); }
            set { set("nPos", value); }
        }

        /// <summary>Welche seiner Bedingungen erfüllt sein müssen: 0 alle, 1 mindestens eine, 2 keine.</summary>
        public int nBedingungVerknuepfung
        {
            get { return getInt("nBedingungVerknuepfung"); }
            set { set("nBedingungVerknuepfung", value); }
        }

        /// <summary>Die Objektart, an der der Workflow läuft.</summary>
        public WorkflowObjectId WorkflowObjectId
        {
            get { return (WorkflowObjectId)nObjekt; }
        }
    }
}
