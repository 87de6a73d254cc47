using System;
using System.Linq;

namespace melveFen.Forms.Templates.TemplateEditor
{
	public partial class BrowserPreviewControl
	{
		private partial struct TaskResult
		{
			/// <summary>A result without errors.</summary>
			public TaskResult(string result)
				: this(result, Enumerable.Empty<Exception>())
			{
			}
		}
	}
}
