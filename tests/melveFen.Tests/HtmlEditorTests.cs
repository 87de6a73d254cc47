using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Infrastructure.Modularity;
using CYLATRO.Wawi.Contracts.Windows;
using drariLin.Tests;
using melveFen.Forms.HTMLEdit;
using melveFen.WawiKern;
using Microsoft.Extensions.DependencyInjection;
using NSubstitute;
using NUnit.Framework;

namespace melveFen.Tests
{
    /// <summary>
    /// The HTML editor (Forms/HTMLEdit) as its callers open it through <see cref="HtmlEditorSelector"/>: the stylesheets
    /// of the display settings (tOptions) to choose from, and the text handed back on OK or Cancel. The editor page runs
    /// in WebView2, which does not start here; the dialog says so and keeps the text it was given. The editor page is named
    /// by the option HtmlEditEditorPath here; without it the selector opens the older editor (HerstellerVerwaltungTests).
    /// </summary>
    [TestFixture]
    public class HtmlEditorTests
    {
        private IMessageWindowService _messages;

        /// <summary>The editor page that the option HtmlEditEditorPath names; null: no option, and no page beside the program.</summary>
        private string _editorSeite;

        private sealed class MessagesModule : ModuleBase
        {
            private readonly IMessageWindowService _messages;

            public MessagesModule(IMessageWindowService messages) => _messages = messages;

            public override void Configure(ITypeRegistrar typeRegistrar) => typeRegistrar.AddSingleton(_messages);
        }

        [SetUp]
        public void SetUp()
        {
            prireTec.DB.Verbindung = () => new FakeConnection((sql, parameters) =>
            {
                if (sql.StartsWith("SELECT * FROM tOptions WHERE cKey IN"))
                {
                    var table = new DataTable();
                    table.Columns.Add("kOption", typeof(int));
                    table.Columns.Add("cKey", typeof(string));
                    table.Columns.Add("cValue", typeof(string));
                    table.Rows.Add(1, "CssUrl", "https://shop.example/style.css");
                    table.Rows.Add(2, "CssUrl2", "");
                    return table;
                }

                if (sql.StartsWith("SELECT * FROM tOptions WHERE cKey = @cKey") && Equals(parameters["@cKey"], "HtmlEditEditorPath"))
                    return _editorSeite == null ? null : FakeConnection.Row("cKey", "HtmlEditEditorPath", "cValue", _editorSeite);

                return sql.StartsWith("SELECT cValue FROM tOptions") && Equals(parameters["@cKey"], "Basispfad") ? FakeConnection.Row("cValue", "https://shop.example/") : null;
            });
            _messages = Substitute.For<IMessageWindowService>();
            WawiKernStartup.Run(0, false);
            DiContainer.Instance.LoadModules(new[] { new MessagesModule(_messages) });
        }

        [TearDown]
        public void TearDown()
        {
            prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            if (_editorSeite != null)
                System.IO.File.Delete(_editorSeite);
            _editorSeite = null;
            // The program's own message windows again for the fixtures after this one (the core starts only once).
            DiContainer.Instance.LoadModules(new[] { new MessagesModule(new CYLATRO.Wawi.Windows.MessageWindowService()) });
        }

        private static string Bearbeiten(string html, HtmlEditReturnType rueckgabe, Action<Form> bedienen)
        {
            EventHandler idle = null;
            idle = (sender, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f is HtmlEditForm);
                if (form == null)
                    return;
                Application.Idle -= idle;
                bedienen(form);
            };
            Application.Idle += idle;
            return HtmlEditorSelector.ShowHtmlEditor(html, rueckgabe);
        }

        [Test]
        public void ShowHtmlEditor_OffersTheStylesheetsOfTheSettings_OkHandsBackTheTextAsDocument_CancelTheTextGiven()
        {
            _editorSeite = System.IO.Path.GetTempFileName();
            string[] stylesheets = null;
            string dokument = Bearbeiten("<p>Versandfrei</p>", HtmlEditReturnType.DocumentHtml, form =>
            {
                stylesheets = ((ComboBox)form.Controls.Find("comboBoxCssOptions", true).Single()).Items.Cast<string>().ToArray();
                ((privaNix.cylatroDialogFooter)form.Controls.Find("cylatroDialogFooter1", true).Single()).getButton(privaNix.cylatroFooterType.OK).PerformClick();
            });
            string abgebrochen = Bearbeiten("<p>Versandfrei</p>", HtmlEditReturnType.BodyHtml, form =>
                ((privaNix.cylatroDialogFooter)form.Controls.Find("cylatroDialogFooter1", true).Single()).getButton(privaNix.cylatroFooterType.Cancel).PerformClick());

            Assert.That(stylesheets, Is.EqualTo(new[] { "HtmlEditForm_NoCssUrlSelectedTerm_Keine_CSS_Url", "https://shop.example/style.css" }));
            Assert.That(dokument.Replace("\r\n", "\n"), Does.StartWith("<!DOCTYPE HTML").And.Contains("<body>\n        <p>Versandfrei</p>\n    </body>"));
            Assert.That(abgebrochen, Is.EqualTo("<p>Versandfrei</p>"));
            _messages.Received().ShowError(Arg.Any<Exception>());
        }
    }
}
