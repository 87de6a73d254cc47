using System;
using System.Data.Common;
using CYLATRO.Database;
using CYLATRO.Infrastructure;
using melveFen.Classes.Update.Interface;

namespace melveFen.Classes.Update.Tasks.NachdemUpdate
{
	internal class WmsVorlagenEigeneFelderMigration_1_4_17_0 : IPostVersionedUpdateTask
	{
		/// <summary>
		/// Not assigned in this class, so it keeps 0 and Sort returns 0.
		/// </summary>
		private readonly int sortValue;

		public int Sort
		{
			get
			{
				return this.sortValue;
			}
		}
		public Version StartVersion
		{
			get
			{
				return new Version(1, 4, 17, 0);
			}
		}
		public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework)
		{
			meldungsFramework.SetMessageHtml("Version 1.4.17", "<p>Die Datei wms.ClassifyWithReload in den wms/Lib Ordner kopieren</p>");
		}
	}
}
