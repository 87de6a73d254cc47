/*
 * Renders a template text in the background and shows the outcome as plain text, as HTML in a
 * WebBrowser, or as an error. Setting Renderer, Value, RenderData or Mode starts a new render.
 * Each render is chained onto the previous task: a UI step shows a "rendering" notice, a
 * background step calls Renderer, and a UI step shows the result or the error. Starting a render
 * cancels the one before it, so the display ends on the latest request. The constructor captures
 * the UI scheduler and must run on the UI thread.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using melveFen.Forms.Templates.Resources;
using privaNix;
using prireTec.Templates.Renderer;
using CYLATRO.Framework.Core.Tools.Linq;

namespace melveFen.Forms.Templates.TemplateEditor.Preview
{
    [ToolboxItem(false)]
    public class MultiPreviewPanelControl : cylatroUserControl, IBindableControl<string>
    {
        /// <summary>
        /// These three controls are swapped in and out of Controls depending on the render state
        /// and mode.
        /// </summary>
        private readonly ErrorControl _errorControl;
        private readonly CYLATRO.Wawi.Style.Controls.DotLiquidTextControl.PlainTemplateControl _rtb;
        private readonly TaskScheduler _schedulerBackground;
        private readonly TaskScheduler _schedulerUi;
        private readonly WebBrowser _webBrowser;
        /// <summary>
        /// Replaced on every render. Cancelling the old source stops the steps of the previous
        /// render that have not started.
        /// </summary>
        private CancellationTokenSource _cancellationTokenSource = new CancellationTokenSource();
        private MultiPreviewControlModes _mode;
        private IRenderData _renderData;
        /// <summary>
        /// The tail of the render chain. Each new render is appended to it, so renders run one
        /// after another.
        /// </summary>
        private Task _renderTask;
        private string _value;
        private Func<IRenderData, string, string> _renderer;

        public MultiPreviewPanelControl()
        {
            InitializeComponent();
            // The designer method shown does not create components, so it is created here to own
            // the child controls.
            if(components == null)
            {
                components = new Container();
            }

            _rtb = new CYLATRO.Wawi.Style.Controls.DotLiquidTextControl.PlainTemplateControl
                   {
                       Dock = DockStyle.Fill,
                       AutoSize = true
                   };
            _errorControl = new ErrorControl
                            {
                                Dock = DockStyle.Fill,
                                AutoSize = true
                            };
            _webBrowser = new WebBrowser
                          {
                              Dock = DockStyle.Fill,
                              AutoSize = true
                          };
            // Registering the controls in components makes Dispose release them, even when they
            // are not in Controls at that moment.
            components.Add(_webBrowser);
            components.Add(_rtb);
            components.Add(_errorControl);
            // The UI scheduler is taken from the current synchronization context, which is why the
            // constructor needs the UI thread.
            _schedulerUi = TaskScheduler.FromCurrentSynchronizationContext();
            _schedulerBackground = TaskScheduler.Default;
            // A completed task gives the first render something to chain onto.
            _renderTask = Task.FromResult(0);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Func<IRenderData, string, string> Renderer
        {
            get => _renderer;
            set
            {
                // Setting the same delegate again does not re-render.
                if(Equals(_renderer, value))
                {
                    return;
                }

                _renderer = value;
                RefreshControls();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Value
        {
            get => _value;
            set
            {
                if(Equals(_value, value))
                {
                    return;
                }

                _value = value;
                RefreshControls();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]

        public IRenderData RenderData
        {
            get => _renderData;
            set
            {
                // There is no equality check here, so every assignment, even of the same object,
                // re-renders.
                _renderData = value;
                RefreshControls();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public MultiPreviewControlModes Mode
        {
            get => _mode;
            set
            {
                if(_mode == value)
                {
                    return;
                }

                _mode = value;
                RefreshControls();
            }
        }

        /// <summary>
        /// Holds the last rendered text, or the error messages after a failed render.
        /// </summary>
        public string RenderedText { get; private set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ReadOnly
        {
            get => _rtb.ReadOnly;
            set => _rtb.ReadOnly = value;
        }

        public event EventHandler<EventArgs> ValueChanged;

        protected virtual void OnValueChanged()
        {
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        private void StartRender()
        {
            // The previous chain is cancelled before a new source is made, so its pending steps
            // are skipped.
            _cancellationTokenSource.Cancel();
            _cancellationTokenSource = new CancellationTokenSource();
            var token = _cancellationTokenSource.Token;

            // LazyCancellation makes a cancelled step complete only after its antecedent does, so
            // chains never overlap. The background step reads Value when it runs, not when
            // StartRender is called.
            _renderTask = _renderTask.ContinueWith(task => SetRenderRunning(), token, TaskContinuationOptions.LazyCancellation, _schedulerUi)
                                     .ContinueWith(task => Render(Value, token), token, TaskContinuationOptions.LazyCancellation, _schedulerBackground)
                                     .ContinueWith(task =>
                                                   {
                                                       if(task.IsFaulted)
                                                       {
                                                           SetRenderError(task.Exception);
                                                           return;
                                                       }

                                                       // When the render step was cancelled, this step ends
                                                       // cancelled too and shows no result.
                                                       if(task.IsCanceled)
                                                       {
                                                           token.ThrowIfCancellationRequested();
                                                           return;
                                                       }

                                                       SetRenderResult(task.Result);
                                                   }, token, TaskContinuationOptions.LazyCancellation, _schedulerUi);
        }

        private void SetRenderRunning()
        {
            // A "rendering" notice is shown in the plain text control while the background step
            // runs.
            Controls.Clear();
            Controls.Add(_rtb);
            _rtb.Text = TemplatesResources.MultiPreviewPanelControl_RenderingLaeuft;
        }

        private void SetRenderError(Exception error)
        {
            // GetAllMessages gathers the messages of the exception, which may be an
            // AggregateException from the task.
            RenderedText = error.GetAllMessages();
            Controls.Clear();
            Controls.Add(_errorControl);
            _errorControl.Header = TemplatesResources.MultiPreviewPanelControl_TemplateFehlerhaft;
            _errorControl.Message = error.GetAllMessages();
        }

        private string Render(string text, CancellationToken cancellationToken = default(CancellationToken))
        {
            // With empty text, no render data or no renderer, the text is returned unrendered:
            // null gives null and "" gives "".
            if(string.IsNullOrEmpty(text) || RenderData == null || Renderer == null)
            {
                return text;
            }
            return Renderer(RenderData, text);
        }

        private void RefreshControls()
        {
            StartRender();
        }

        private void SetRenderResult(string text)
        {
            RenderedText = text;
            Controls.Clear();
            // Any mode other than exactly ModePlain or ModeHtml, such as both flags combined,
            // throws here. This happens on the UI step, which then ends faulted.
            switch (_mode)
            {
                case MultiPreviewControlModes.ModePlain:
                    Controls.Add(_rtb);
                    _rtb.Text = text;
                    break;
                case MultiPreviewControlModes.ModeHtml:
                    Controls.Add(_webBrowser);
                    _webBrowser.DocumentText = text;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        #region Component Designer generated code

        private IContainer components = null;

        /// <summary>
        /// Disposing components also disposes the web browser, the text control and the error
        /// control added in the constructor.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // MultiPreviewPanelControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "MultiPreviewPanelControl";
            this.Size = new System.Drawing.Size(592, 227);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
