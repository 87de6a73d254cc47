using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using privaNix;
using prireTec.Templates;
using prireTec.Templates.Renderer;
using lanvaFen.Linq;
using JetBrains.Annotations;

namespace melveFen.Forms.Templates.TemplateEditor
{
    public partial class PlainPreviewControl : cylatroUserControl, IPreviewControl
    {
        public PlainPreviewControl()
        {
            InitializeComponent();
        }

        /// <inheritdoc />
        public override string Text
        {
            get { return m_sPlainText; }
            set
            {
                // An unchanged value skips both the parse and the render. RenderData has no such
                // check.
                if (m_sPlainText == value)
                    return;

                m_sPlainText = value;
                m_oTemplate = null;

                UpdatePreview();
            }
        }

        /// <summary>
        ///     Die Renderdaten, die für die Vorschau genutzt werden
        /// </summary>
        [CanBeNull]
        public IRenderData RenderData
        {
            get { return m_oRenderData; }
            set
            {
                m_oRenderData = value;
                UpdatePreview();
            }
        }
        
        private void UpdatePreview()
        {
            richTextBox.Text = @"Aktualisiere Vorschau ...";

            // Rendering runs on a thread-pool thread and works on copies of m_sPlainText and
            // m_oTemplate, but reads RenderData directly. A setter called while a task is still
            // running can change the render data that task uses.
            var sPlainText = m_sPlainText;
            var oTemplate  = m_oTemplate;
            var nVersion   = ++m_nPreviewVersion;
            var oTask = new Task<PreviewResult>(() =>
                                                     {
                                                         string sResult;

                                                         if (sPlainText != null && RenderData != null)
                                                         {
                                                             try
                                                             {
                                                                 // The parsed template is cached and reused until the
                                                                 // Text setter resets it to null. Changing only
                                                                 // RenderData renders again without parsing again.
                                                                 if (oTemplate == null)
                                                                     oTemplate = new Template(sPlainText);

                                                                 // When Render returns false, the partial output is
                                                                 // still shown along with the template's errors.
                                                                 if (oTemplate.Render(RenderData, out sResult))
                                                                     return new PreviewResult(sResult, Enumerable.Empty<System.Exception>());
                                                                 else
                                                                     return new PreviewResult(sResult, oTemplate.Errors);
                                                             }
                                                             catch (System.Exception e)
                                                             {
                                                                 // Any exception becomes a single-entry error list
                                                                 // with empty text, so the continuation never sees a
                                                                 // faulted task.
                                                                 return new PreviewResult(string.Empty, e.Yield());
                                                             }
                                                         }
                                                         // If there is no text or no render data, the preview
                                                         // is empty and shows no error.
                                                         return new PreviewResult(string.Empty, Enumerable.Empty<System.Exception>());
                                                     });

            // The continuation runs on the UI synchronization context, so it can touch controls.
            // This requires UpdatePreview to be called from the UI thread. Only the most recently
            // started update is shown; results of older updates are discarded.
            oTask.ContinueWith(t =>
                               {
                                   if (nVersion != m_nPreviewVersion)
                                       return;

                                   m_oTemplate = oTemplate;
                                   errorControl.Header = "Vorschau-Fehler";
                                   richTextBox.Text    = t.Result.Text;

                                   if (t.Result.Errors.Any())
                                   {
                                       errorControl.Visible = true;
                                       errorControl.Message = string.Join(Environment.NewLine, t.Result.Errors.Select(c => c.Message));
                                   }
                                   else
                                   {
                                       errorControl.Visible = false;
                                   }
                               }, TaskScheduler.FromCurrentSynchronizationContext());

            oTask.Start();
        }

        /// <summary>
        ///     Repräsentiert das Ergebnis einer Vorschau-Generierungs-Task
        /// </summary>
        private struct PreviewResult
        {
            /// <summary>
            ///     Initialisiert eine neue Instanz der <see cref="melveFen.Forms.Templates.TemplateEditor.PlainPreviewControl.PreviewResult" />-Struktur
            /// </summary>
            /// <param name="result">
            ///     Text, welcher erzeugt wurde
            /// </param>
            /// <param name="errors">
            ///     Generierungsfehler, welche aufgetreten sind
            /// </param>
            public PreviewResult([NotNull] string result, [NotNull] IEnumerable<System.Exception> errors)
                : this()
            {
                // Both arguments are required because the continuation reads Text and calls
                // Errors.Any() without null checks.
                if (result == null)
                    throw new System.ArgumentNullException(nameof(result));

                if (errors == null)
                    throw new System.ArgumentNullException(nameof(errors));

                Text  = result;
                Errors = errors;
            }

            /// <summary>
            ///     Fehler, die bei der Generierung aufgetreten sind
            /// </summary>
            [NotNull]
            public IEnumerable<System.Exception> Errors { get; private set; }

            /// <summary>
            ///     Der erzeugte Vorschau-Text
            /// </summary>
            [NotNull]
            public string Text { get; private set; }
        }

        private Template                m_oTemplate;
        private IRenderData             m_oRenderData;
        private string                  m_sPlainText;
        private int                     m_nPreviewVersion;
    }
}
