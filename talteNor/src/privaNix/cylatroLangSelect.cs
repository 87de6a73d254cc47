using System;
using System.Data;
using System.Windows.Forms;
using Newtonsoft.Json;
using System.ComponentModel;

using lanvaFen;
using prireTec;
using System.Drawing;
using talteNor.Properties;

namespace privaNix
{
    /// <summary>
    /// ComboBox die Sprachen aus der DB selbst initialisiert
    /// </summary>
    [ToolboxItem(false)]
    public class cylatroLangSelect: cylatroComboBox
    {
        // Ob Init() von selbst aufgerufen werden soll wenn das Control initialisert wird.
        // Bei Suche, Filter, EditBox muss der Init() nicht von selbst gemacht werden.
        private bool _autoInit;
        public bool AutoInitialize
        {
            get { return this._autoInit; }
            set { this._autoInit = value; }
        }

        /// <summary>
        /// Wenn ein Init() gemacht wurde, dann wird dieser bool gesetzt (um redundante Inits zu vermeiden)
        /// </summary>
        private bool IsInitialized;

        /// <summary>
        /// BackgroundWorker, für InitAsync
        /// </summary>
        private BackgroundWorker bgWorker;

        /// <summary>
        /// Automatisches Selektieren der Default Sprache nachdem Init() ausgeführt wurde, true per default
        /// </summary>
        private bool _autoDef = true;
        public bool AutoSelectDefault
        {
            get { return this._autoDef; }
            set { this._autoDef = value; }
        }

        /// <summary>
        /// DefaultIndex, gibt den Index an der die Standard Sprache steht
        /// </summary>
        private int _defaultIndex = -1;
        public int DefaultIndex
        {
            get { return _defaultIndex; }
        }

        /// <summary>
        /// DataTable, hier werden die Sprachen von der Datenbank gehalten nachdem GetLanguages() ausgeführt wurde.
        /// </summary>
        private DataTable oLanguage;

        // Event das gefeuert wird wenn die Sprache geändert wurde
        #region EventHandler
        public delegate void LanguageChangedHandler(object sender, cylatroLangSelectItem e);

        public event LanguageChangedHandler LanguageChanged;

        /// <summary>
        /// Base OnSelectedIndexChanged is not called, so the standard SelectedIndexChanged event
        /// never fires here. Only LanguageChanged is raised, and only when a non-null item is
        /// selected; index -1 raises nothing.
        /// </summary>
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            // Das besondere an der LangSelect ComboBox ist, dass hier ein spezieller Event ausgelöst wird
            // Alles das, um zu vermeiden dass das normale SelectedItem auch bei änderung des DisplayMembers gefeuert wird
            cylatroLangSelectItem it = (cylatroLangSelectItem)this.SelectedItem;
            if (it != null)
            {
                if (this.LanguageChanged != null)
                {
                    this.LanguageChanged(this, it);
                }
            }
        }
        #endregion

        public cylatroLangSelect()
            : base()
        {
            // Default wegen FormattingEnabled ist auf false wegen GDI+ Geschw.
            this.FormattingEnabled = false; //Wenn es auf true gesetzt wird, wird bitmap kleiner liegen als Text

            // Abziehbild für Asynchron Füllen
            this.bgWorker = new BackgroundWorker();
            // DoWork never checks CancellationPending, so CancelAsync does not stop a running
            // GetLanguages call, and RunWorkerCompleted still calls Initialize.
            this.bgWorker.WorkerSupportsCancellation = true;
            this.bgWorker.DoWork += new DoWorkEventHandler(bgWorker_DoWork);
            this.bgWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgWorker_RunWorkerCompleted);
        }

        /// <summary>
        /// Lade Sprachinformationen und fülle Combo Box
        /// </summary>
        public void Initialize()
        {
            // Es wurde ein Init() ausgeführt, deshalb auf True setzen
            this.IsInitialized = true;

            // Clearing first means each call rebuilds the list instead of appending. _defaultIndex
            // is not reset, so it keeps its earlier value if the new rows contain no default.
            this.Items.Clear();
            foreach (System.Data.DataRow dr in this.GetLanguages().Rows)
            {
                int id = Convert.ToInt32(dr["kSprache"]);
                string cName = (string) dr["cNameDeu"];
                string cISO  = (string) dr["cISO"];
                // Only nStandard == 1 marks the default. If several rows carry it, the last one in
                // cNameDeu order sets DefaultIndex.
                bool bDefault   = Convert.ToInt16(dr["nStandard"]) == 1;

                // The flag resource is looked up by the ISO code. An unknown code returns null and
                // the item is drawn without a flag.
                System.Drawing.Bitmap bitmap = (System.Drawing.Bitmap)talteNor.Properties.Resources.ResourceManager.GetObject(cISO);

                this.Items.Add(new cylatroLangSelectItem(id, cISO, cName, bDefault, bitmap));

                // Default Index gleich setzen
                if (bDefault)
                {
                    // This index is valid because items are added in the same order as the table
                    // rows and the list was cleared first.
                    this._defaultIndex = this.Items.Count - 1;
                }
            }

            // Ausweltählen ob die Standardsprache ausgewählt werden soll nach dem "Füllen" der ComboBox
            if (this.AutoSelectDefault)
            {
                // With no default row DefaultIndex is -1, and this assignment clears the selection
                // instead of selecting something.
                this.SelectedIndex = this.DefaultIndex;
            }
        }

        /// <summary>
        /// Asynchrones initalisieren, Form bleibt somit stärker bedienbar (bessere User Experience)
        /// </summary>
        public void InitializeAsync()
        {
            // If the bgworker is not busy we don't have to bother.
            if (!this.bgWorker.IsBusy)
            {
                // Any exception from RunWorkerAsync is swallowed, so the combo can stay empty
                // without an error.
                try
                {
                    this.bgWorker.RunWorkerAsync();
                }
                catch (Exception)
                {
                }
            }
            else
            {
                // Otherwise the running operation calls Initialize when it completes.
            }
        }

        /// <summary>
        /// Selektieren der Standardsprache
        /// </summary>
        public void SelectDefault()
        {
            // The guard keeps -1 from clearing an existing selection. SelectDefault is a no-op
            // when no default row was found.
            if (this.DefaultIndex >= 0)
            {
                this.SelectedIndex = this.DefaultIndex;
            }
        }

        /// <summary>
        /// Besorge Sprachen aus der Datenbank und lege in DataTable ab
        /// </summary>
        protected DataTable GetLanguages()
        {
            // The table is cached for the lifetime of the control, so only the first call queries
            // the database. A failed query returns an empty table without caching it, so a later
            // call queries again.
            if (this.oLanguage == null)
            {
                try
                {
                    this.oLanguage = DB.getDataRows("SELECT * FROM tSpracheUsed ORDER BY cNameDeu ASC");
                }
                catch (Exception)
                {
                    return new DataTable();
                }
            }

            return this.oLanguage;
        }

        /// <summary>
        /// Wie beim normalen OnDrawItem ausser das es leer ist wenn Index < 0 ist dann wird nicht gemalt.
        /// Im Orginal wird die Base.OnDrawItem aufgerufen, was hier bei index < 0 unnötig viel Zeit kosten würde
        /// </summary>
        /// <param name="ea">EventArgs</param>
        protected override void OnDrawItem(DrawItemEventArgs ea)
        {
            // A negative index is drawn when no item exists or none is selected. That first paint
            // is what triggers the lazy AutoInitialize load, exactly once because Initialize sets
            // IsInitialized.
            if (ea.Index < 0)
            {
                base.OnDrawItem(ea);
                
                // Eine Initialisierung ist beim Malen des Controls gewünscht
                if (this.AutoInitialize && !this.IsInitialized)
                {
                    // Asynchrones suchen der Informationen
                    this.InitializeAsync();
                }

                // Alles andere wird nicht beachtet, dann ist es UnendlicheZeit 2 Handle
                return;
            }

            base.OnDrawItem(ea);
        }

        #region BackgroundWorker
        /// <summary>
        /// Background Worker, ruft einfach nur GetLanguages() auf
        /// </summary>
        protected void bgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Einfach nur Languages holen
            this.GetLanguages();
        }

        /// <summary>
        /// Background Worker, ist alles von GetLanguages() erledigt dann wird diese Methode aufgerufen
        /// Ruft einfach nur Initialize() auf
        /// </summary>
        protected void bgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // BackgroundWorker raises RunWorkerCompleted on the creating UI thread, so Items may
            // be touched here. GetLanguages then returns the table cached by DoWork,
            // or queries again if DoWork's query failed.
            this.Initialize();
        }
        #endregion
    }
}
