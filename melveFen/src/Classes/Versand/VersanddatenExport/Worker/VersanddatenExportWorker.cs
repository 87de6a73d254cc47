/*
 * Background worker that exports shipping data. Each entry of lVariables becomes render data built
 * from its Lieferschein and Pakete and is handed to an ExportWriter built from the filename, body
 * and header templates. The writer's progress is passed on through ReportProgress, and its
 * FileExists event through this worker's FileExists event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using melveFen.Classes.Versand.SendungsdatenImport.Worker;
using prireTec.Attributes;
using prireTec.classes.solsaTec;
using prireTec.Collections;
using prireTec.Templates.Renderer;
using lormeDor;

namespace melveFen.Classes.Versand.VersanddatenExport.Worker
{
	public class VersanddatenExportWorker : WorkerBase
	{
		public event EventHandler<FileExistsEventArgs> FileExists;
		private readonly Dictionary<string, string> _alreadyWrittenFiles = new Dictionary<string, string>(StringComparer.CurrentCultureIgnoreCase );

		public string cFilenameTemplate { get; set; }
		public string cBodyTemplate { get; set; }
		public string cHeaderTemplate { get; set; }

		public IList<VersanddatenExportWorkerVariables> lVariables { get; set; }

		protected virtual void OnFileExists( FileExistsEventArgs args )
		{
			// Copying the delegate first means an unsubscribe between the check and the call
			// cannot leave a null handler.
			EventHandler<FileExistsEventArgs> handler = FileExists;
			handler?.Invoke( this, args );
		}

		protected override object DoWork()
		{
			var writer = new ExportWriter( cFilenameTemplate, cBodyTemplate, cHeaderTemplate );
			writer.ProgressChanged += Writer_ProgressChanged;
			writer.FileExists += ( sender, e ) => OnFileExists( e );
			// lVariables must be set before the worker runs; DoWork returns null as its result.
			writer.Write( lVariables.Select( c => new VersanddatenExportRenderData( c.Lieferschein, c.Pakete ) ).ToList() );

			return null;
		}

		public void RunWorker()
		{
			base.RunWorker();
		}

		public void RunWorkerAsync()
		{
			base.RunWorkerAsync();
		}

		private void Writer_ProgressChanged( object sender, ProgressChangedEventArgs e )
		{
			ReportProgress( e.ProgressPercentage );
		}
	}
}
