/*
 * Renders output templates against render data that AusgabeRenderDataFactory builds from a small
 * design object, both through Template directly and through the editor controls. Rechnung's
 * attribute names Kunde.cMail as the standard recipient. The render data reports that path as the
 * default and lists it among the candidate fields. The preview test uses the Warte tag and its two
 * semaphores to hold one parse open while the text changes. The editor test drives the fields
 * tree's context menu and then renders what the menu inserted.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Ausgabe;
using CYLATRO.Ausgabe.Templates.Renderer;
using melveFen.Forms.Templates;
using NUnit.Framework;
using prireTec.Templates;
using prireTec.Templates.Renderer;

namespace melveFen.Tests
{
    /// <summary>
    /// The texts of an output's templates (mail subject and body, file names) as the template management's dialogs render
    /// them: with the fields of the output's design object, and the fields its type names for the mail's standard values.
    /// </summary>
    [TestFixture]
    public class AusgabeTemplateTests
    {
        public class Kunde
        {
            public string cMail { get; set; }
        }

        [AusgabeDefaultParameter(AusgabeStandardParameter.Empfaenger, "Kunde.cMail")]
        public class Rechnung
        {
            public string cRechnungsnummer { get; set; }

            public Kunde Kunde { get; set; }
        }

        [Test]
        public void Template_RendersTheDesignObjectsFields_AndAFaultyTemplateReportsItsErrors()
        {
            IRenderData renderData = AusgabeRenderDataFactory.GetRenderData(new Rechnung { cRechnungsnummer = "RE-17", Kunde = new Kunde { cMail = "kunde@example.org" } }, false);

            var template = new Template("Rechnung {{ cRechnungsnummer }} an {{ Kunde.cMail }}");
            // The if block is never closed, so Render returns false, leaves the output null and
            // fills Errors.
            var faulty = new Template("{% if cRechnungsnummer %}ohne Ende");

            Assert.That(template.Render(renderData, out string text), Is.True);
            Assert.That(text, Is.EqualTo("Rechnung RE-17 an kunde@example.org"));
            Assert.That(faulty.Render(renderData, out string nichts), Is.False);
            Assert.That(nichts, Is.Null);
            Assert.That(faulty.Errors, Is.Not.Empty);
            Assert.That(renderData.GetReportDefaultParameter(AusgabeStandardParameter.Empfaenger), Is.EqualTo("Kunde.cMail"));
            Assert.That(renderData.GetReportStandardParameter(AusgabeStandardParameter.Empfaenger)["Kunde.cMail"].Name, Is.EqualTo("cMail"));
            // Rechnung declares no parameter for Kopie, so its candidate list is empty rather than
            // null.
            Assert.That(renderData.GetReportStandardParameter(AusgabeStandardParameter.Kopie), Is.Empty);
        }

        /// <summary>A tag whose parsing waits until the test lets it go on.</summary>
        public class Warte : DotLiquid.Tag
        {
            /// <summary>
            /// Both start at zero, so each Wait blocks until the matching Release. Begonnen tells
            /// the test that parsing has reached the tag; Weiter holds the parse until the test
            /// releases it. They are static so the test can reach them without the tag instance.
            /// </summary>
            public static readonly System.Threading.SemaphoreSlim Begonnen = new System.Threading.SemaphoreSlim(0), Weiter = new System.Threading.SemaphoreSlim(0);

            public override void Initialize(string tagName, string markup, System.Collections.Generic.List<string> tokens)
            {
                Begonnen.Release();
                // The test sets Text before it waits on Begonnen. It can therefore only go on if
                // this parse runs on a thread other than the one that set the text.
                Weiter.Wait();
                base.Initialize(tagName, markup, tokens);
            }
        }

        [Test]
        public void BrowserPreview_TextChangedWhileTheOldTextIsStillParsed_LaterRendersShowTheNewText()
        {
            // Registration is global to DotLiquid, so the tag stays known to every later template
            // parsed in the process.
            DotLiquid.Template.RegisterTag<Warte>("warte");
            IRenderData renderData = AusgabeRenderDataFactory.GetRenderData(new Rechnung { cRechnungsnummer = "RE-17" }, false);
            using var vorschau = new melveFen.Forms.Templates.TemplateEditor.BrowserPreviewControl { RenderData = renderData };
            var fehler = vorschau.Controls.Find("errorControl", true).Single();
            // Polls for up to five seconds, pumping messages every 10 ms so the control's UI
            // updates can run, and returns whether the error control reached the wanted
            // visibility.
            bool Zeigt(bool mitFehler)
            {
                for (var ende = System.DateTime.Now.AddSeconds(5); System.DateTime.Now < ende; System.Threading.Thread.Sleep(10))
                {
                    Application.DoEvents();
                    if (fehler.Visible == mitFehler)
                        return true;
                }
                return false;
            }

            Assert.That(Zeigt(false), Is.True);

            // The new text has an unclosed block, the old one none; the old one's render ends last.
            vorschau.Text = "{% warte %}alt";
            Assert.That(Warte.Begonnen.Wait(5000), Is.True);
            // Set while the first parse is still blocked; the unclosed block must bring up the
            // error without waiting for the old text.
            vorschau.Text = "{% if cRechnungsnummer %}neu";
            Assert.That(Zeigt(true), Is.True);
            Warte.Weiter.Release();
            // When the held parse ends, its error-free result is shown last, hiding the error.
            Assert.That(Zeigt(false), Is.True);

            // Assigning RenderData again renders anew, and that render must use the newest text,
            // so the error returns.
            vorschau.RenderData = renderData;
            Assert.That(Zeigt(true), Is.True);
        }

        [Test]
        public void TemplateEditor_TheFieldsMenu_InsertsItsCodeBlockAndFilterForTheField_AndTheFilterRenders()
        {
            IRenderData renderData = AusgabeRenderDataFactory.GetRenderData(new Rechnung { cRechnungsnummer = "RE-17", Kunde = new Kunde { cMail = "kunde@example.org" } }, false);
            using var dialog = new TemplateEditorDialog { RenderData = renderData };
            dialog.Show();
            var tree = (TreeView)dialog.Controls.Find("tvVariablen", true).Single();
            // The first root node holds the design object's fields; Kunde is one of its children
            // and must be expanded before cMail can be selected.
            TreeNode kunde = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(node => node.Text == "Kunde");
            kunde.Expand();
            tree.SelectedNode = kunde.Nodes.Cast<TreeNode>().Single(node => node.Text == "cMail");

            // Clears Content so the returned text is only what the click inserted. It then opens
            // the context menu and clicks either the first entry of submenu number menu, or the
            // entry titled eintrag.
            string Waehle(int menu, string eintrag)
            {
                dialog.Content = string.Empty;
                tree.ContextMenuStrip.Show(tree, Point.Empty);
                var untermenue = (ToolStripMenuItem)tree.ContextMenuStrip.Items[menu];
                untermenue.DropDownItems.Cast<ToolStripItem>().First(item => eintrag == null || item.Text == eintrag).PerformClick();
                tree.ContextMenuStrip.Close();
                return dialog.Content;
            }

            // Submenu 0 with a null entry takes its first item, the code block; submenu 1 is
            // searched for the quote filter.
            string codeblock = Waehle(0, null);
            string filter = Waehle(1, "quote");
            dialog.Close();

            Assert.That(codeblock, Does.StartWith("{% assign cMail = Kunde.cMail -%}").And.Contains("{% if cMailIsFilled -%}"));
            // The filter applies to the field's full path and passes a double quote as its
            // argument, so the value renders wrapped in double quotes.
            Assert.That(filter, Is.EqualTo("{{ Kunde.cMail | quote: '\"' }}"));
            Assert.That(new Template(filter).Render(renderData, out string text), Is.True);
            Assert.That(text, Is.EqualTo("\"kunde@example.org\""));
            Assert.That(new Template(codeblock).Render(renderData, out string sichtbar), Is.True);
            // The code block assigns the field to cMail and only prints it when cMailIsFilled
            // holds, giving "cMail:" followed by the value.
            Assert.That(sichtbar.Trim(), Is.EqualTo("cMail: kunde@example.org"));
        }
    }
}
