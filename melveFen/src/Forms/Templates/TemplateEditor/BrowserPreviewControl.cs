/*
 * Renders template text against render data off the UI thread and shows the resulting HTML in an
 * embedded browser, with errors listed above it. Setting Text or RenderData calls Invalidate,
 * which blanks the browser, runs RenderHtml as a task and hands its result to HandleTaskCompleted
 * on the UI thread. The parsed template is cached between renders and dropped when the text
 * changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using privaNix;
using prireTec.Templates;
using prireTec.Templates.Renderer;
using lanvaFen.Linq;
using JetBrains.Annotations;

namespace melveFen.Forms.Templates.TemplateEditor
{
	[ToolboxItem(true)]
	public partial class BrowserPreviewControl : cylatroUserControl, IPreviewControl
	{
		private partial struct TaskResult
		{
			[NotNull]
			public IEnumerable<Exception> Errors { get; }

			[NotNull]
			public string Result { get; }

			/// <summary>
			/// Both arguments must be non-null; an empty error sequence makes HandleTaskCompleted
			/// hide the error panel.
			/// </summary>
			public TaskResult([NotNull] string result, [NotNull] IEnumerable<Exception> errors)
			{
				if (result == null) throw new ArgumentNullException(nameof(result));
				if (errors == null) throw new ArgumentNullException(nameof(errors));

				Result = result;
				Errors = errors;
			}
		}

		private IRenderData _renderData;

		private string _text;

		private Template _template;

		private IContainer components;

		private WebBrowser webBrowser1;

		private TableLayoutPanel tableLayoutPanel1;

		private ErrorControl errorControl;

		/// <summary>
		/// Constructor
		/// </summary>
		public BrowserPreviewControl()
		{
			InitializeComponent();
		}

		public override string Text
		{
			get => _text;
			set
			{
				// Equal text skips a re-render; new text clears the cached template so the next
				// render parses it again.
				if (_text == value)
					return;

				_text = value;
				_template = null;

				Invalidate();
			}
		}

		[CanBeNull]
		public IRenderData RenderData
		{
			get => _renderData;

			set
			{
				_renderData = value;
				Invalidate();
			}
		}

		private void Invalidate()
		{
			webBrowser1.DocumentText = "<html><body></body></html>";
			var task = new Task<TaskResult>(RenderHtml);
			// The continuation runs on the calling thread's synchronization context, so Invalidate
			// must be called from the UI thread for HandleTaskCompleted to update the controls.
			task.ContinueWith(HandleTaskCompleted, TaskScheduler.FromCurrentSynchronizationContext());
			task.Start();
		}

		private TaskResult RenderHtml()
		{
			// Without both text and data the preview stays empty.
			if (_text == null
				|| _renderData == null)
				return new TaskResult(string.Empty);

			try
			{
				// A template of an older text, stored by a render still parsing when the text
				// changed, is parsed again.
				if (_template?.Text != _text)
				{
					_template = new Template(_text);
				}

				string renderResult = null;

				return _template.Render(_renderData, out renderResult)
					? new TaskResult(renderResult)
					: new TaskResult(renderResult, _template.Errors);
			}
			catch (Exception ex)
			{
				// Exceptions are returned as errors with an empty page rather than faulting the
				// task, so reading t.Result in HandleTaskCompleted does not throw.
				return new TaskResult(string.Empty, ex.Yield());
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing
				&& components != null)
				components.Dispose();

			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.webBrowser1 = new System.Windows.Forms.WebBrowser();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.errorControl = new ErrorControl();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// webBrowser1
			// 
			this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.webBrowser1.Location = new System.Drawing.Point(3, 97);
			this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
			this.webBrowser1.Name = "webBrowser1";
			this.webBrowser1.Size = new System.Drawing.Size(749, 436);
			this.webBrowser1.TabIndex = 0;
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.AutoSize = true;
			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Controls.Add(this.webBrowser1, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.errorControl, 0, 0);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 2;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(755, 536);
			this.tableLayoutPanel1.TabIndex = 0;
			// 
			// errorControl
			// 
			this.errorControl.AutoSize = true;
			this.errorControl.BackColor = System.Drawing.SystemColors.Control;
			this.errorControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.errorControl.Header = "TaskErrors";
			this.errorControl.Location = new System.Drawing.Point(3, 3);
			this.errorControl.Message = "";
			this.errorControl.Name = "errorControl";
			this.errorControl.Size = new System.Drawing.Size(749, 88);
			this.errorControl.TabIndex = 1;
			// 
			// BrowserPreviewControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanel1);
			this.Name = "BrowserPreviewControl";
			this.Size = new System.Drawing.Size(755, 536);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private void HandleTaskCompleted(Task<TaskResult> t)
		{
			errorControl.Header = "Vorschau";

			webBrowser1.DocumentText = t.Result.Result;

			var result = t.Result;

			if (result.Errors.Any())
			{
				errorControl.Visible = true;
				// Each error's message goes on its own line.
				errorControl.Message = string.Join(Environment.NewLine, result.Errors.Select(c => c.Message));
			}
			else
			{
				errorControl.Visible = false;
			}
		}
	}
}
