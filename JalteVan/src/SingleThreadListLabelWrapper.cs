/*
 * Implements IListLabelEngine by wrapping a ListLabelEngine and passing most work to
 * ListLabelWorker.Instance.Process, so the engine is created, configured and used through that
 * worker rather than directly by the caller. Property getters and setters, Print, Fax and Export
 * go through Process, while Variables, Design, BuildStructure, Preview and GetDebugInformation
 * call the engine directly on the calling thread.
 */
using System;
using JalteVan.LL;
using System.Data.SqlClient;

namespace JalteVan
{
    public class SingleThreadListLabelWrapper : IListLabelEngine
    {
        /// <summary>
        /// Created inside Process in the constructor, so construction also goes through the worker,
        /// and every later call reaches this same instance.
        /// </summary>
        private readonly IListLabelEngine engine;

        public SingleThreadListLabelWrapper()
        {
            engine = ListLabelWorker.Instance.Process(() => new ListLabelEngine());
        }

        public bool SkipImages
        {
            get { return ListLabelWorker.Instance.Process(() => engine.SkipImages); }
            // The assignment lambda yields the assigned value, which the setter ignores; the same
            // pattern holds for every setter below.
            set { ListLabelWorker.Instance.Process(() => this.engine.SkipImages = value); }
        }

        public string DesignerTitle
        {
            get { return ListLabelWorker.Instance.Process(() => engine.DesignerTitle); }
            set { ListLabelWorker.Instance.Process(() => this.engine.DesignerTitle = value); }
        }

        public bool Debug
        {
            get { return ListLabelWorker.Instance.Process(() => engine.Debug); }
            set { ListLabelWorker.Instance.Process(() => this.engine.Debug = value); }
        }

        public string DebugFileName
        {
            get { return ListLabelWorker.Instance.Process(() => engine.DebugFileName); }
            set { ListLabelWorker.Instance.Process(() => this.engine.DebugFileName = value); }
        }

        public Func<SqlConnection> ConnectionFactory
        {
            get { return ListLabelWorker.Instance.Process(() => engine.ConnectionFactory); }
            set { ListLabelWorker.Instance.Process(() => this.engine.ConnectionFactory = value); }
        }

        public bool FixMissingVariables
        {
            get { return ListLabelWorker.Instance.Process(() => engine.FixMissingVariables); }
            set { ListLabelWorker.Instance.Process(() => this.engine.FixMissingVariables = value); }
        }

        public object PrintObject
        {
            get { return ListLabelWorker.Instance.Process(() => engine.PrintObject); }
            set { ListLabelWorker.Instance.Process(() => this.engine.PrintObject = value); }
        }

        public IPrintEngineVariables Variables
        {
            // Returned without Process, so callers get the engine's variables object and use it
            // directly on their own thread.
            get { return engine.Variables; }
        }

        public string ProjectFile
        {
            get { return ListLabelWorker.Instance.Process(() => engine.ProjectFile); }
            set { ListLabelWorker.Instance.Process(() => this.engine.ProjectFile = value); }
        }

        /// <summary>
        /// Unlike Print, Design runs on the caller's thread instead of going through the worker.
        /// </summary>
        public bool Design()
        {
            return engine.Design();
        }

        public void Print(string device, int copies, int labelOffset)
        {
            // device, copies and labelOffset are captured by the lambda and forwarded unchanged to
            // the engine.
            ListLabelWorker.Instance.Process(() => engine.Print(device, copies, labelOffset));
        }

        public void Fax(string device, string recipientNumber, string recipientName)
        {
            ListLabelWorker.Instance.Process(() => engine.Fax(device, recipientNumber, recipientName));
        }

        public void Export(IExportSettings settings)
        {
            ListLabelWorker.Instance.Process(() => engine.Export(settings));
        }

        public void BuildStructure(string cTargetPath)
        {
            engine.BuildStructure(cTargetPath);
        }

        /// <summary>
        /// device defaults to null and is passed through as is; like BuildStructure, this call does
        /// not go through the worker.
        /// </summary>
        public void Preview(string device=null)
        {
            engine.Preview(device);
        }

        public string GetDebugInformation()
        {
            return engine.GetDebugInformation();
        }
    }
}
