/*
 * Carries the name of an existing file to event handlers and lets them choose to overwrite, append
 * or skip. The constructor presets Overwrite.
 */
using System;
using System.Runtime.CompilerServices;

namespace melveFen.Classes.Versand.VersanddatenExport.Worker
{
	public class FileExistsEventArgs : EventArgs
	{
		public enum Actions
		{
			Overwrite,
			Append,
			Skip,
		}

		private string _FileName;

		public string FileName
		{
			get => _FileName;
			set => _FileName = value;
		}

		private Actions _Action;

		public Actions Action
		{
			get => _Action;
			set => _Action = value;
		}

		public FileExistsEventArgs(string _FileName)
		{
			this.FileName = _FileName;
			this.Action = Actions.Overwrite;
		}
	}
}
