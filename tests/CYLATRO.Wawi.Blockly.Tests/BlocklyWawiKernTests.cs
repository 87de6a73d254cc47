/*
 * Checks the Blockly parts as the started core provides them: service wiring, toolbox and message
 * output for the editor page, XML validation, the import and export view models, and the two
 * database stores. The stores are built directly on substitute connections. Their parameter
 * objects are read by reflection through Value, so the tests check which statements run, in what
 * order and with which values.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using CYLATRO.Blockly;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Database;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Infrastructure.Modularity;
using CYLATRO.Wawi.Blockly.Core;
using CYLATRO.Wawi.Blockly.Core.Contracts;
using CYLATRO.Wawi.Blockly.Core.Contracts.Models;
using CYLATRO.Wawi.Blockly.UI.Models;
using CYLATRO.Wawi.Blockly.UI.ViewModels;
using CYLATRO.Wawi.Contracts.FileSystem;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using CYLATRO.Wawi.Stammdaten.Contracts.ErrorDialog;
using CYLATRO.Wawi.ListView.Contracts;
using CYLATRO.Wawi.UserManagement.Contracts;
using CYLATRO.Wawi.UserManagement.Repository;
using CYLATRO.Wawi.Windows.Contracts.Dialoge;
using melveFen.WawiKern;
using Microsoft.Extensions.DependencyInjection;
using NSubstitute;
using NUnit.Framework;

namespace CYLATRO.Wawi.Blockly.Tests
{
    /// <summary>
    /// The Blockly scripts as the desktop core builds them after its start: the engine, the editor page's files, the
    /// import and export windows' view models and the stores of scripts and user settings.
    /// </summary>
    public class BlocklyWawiKernTests
    {
        /// <summary>
        /// Runs the core start and returns the container's IServiceProvider, so view models can be
        /// built with ActivatorUtilities from the registered services.
        /// </summary>
        private static IServiceProvider Container()
        {
            WawiKernStartup.Run(0, false);
            return DiContainer.Instance.GetInstance<IServiceProvider>();
        }

        [Test]
        public void CoreStart_BuildsTheViewModelsOfTheScriptWindows()
        {
            var container = Container();

            // The block repository and the designer must resolve to the same object.
            Assert.That(container.GetRequiredService<IBlockRepository>(), Is.SameAs(container.GetRequiredService<IBlocklyDesigner>()));
            Assert.That(ActivatorUtilities.CreateInstance<ImportViewModel>(container), Is.Not.Null);
            Assert.That(ActivatorUtilities.CreateInstance<ExportViewModel>(container), Is.Not.Null);
            Assert.That(ActivatorUtilities.CreateInstance<ManagementTabViewModel>(container).BlockRepository, Is.Not.Null);
            // The management window's view model holds a WPF key gesture (no WPF here): the services it takes.
            var services = new[] { typeof(IMessageWindowService), typeof(IBlocklyItemRepository), typeof(IListViewController<TreeNodeViewModel>),
                typeof(IWindowService), typeof(IBlockRepository), typeof(IUserSettingsDataGateway), typeof(IUserAccountService) };
            // Collects the types that resolve to null; an empty result means every service the
            // management view model takes is registered.
            Assert.That(services.Where(type => container.GetService(type) == null), Is.Empty);
        }

        [Test]
        public void EditorPage_ToolboxCategoriesNamedByTheTextsAndGermanMessages()
        {
            var designer = Container().GetRequiredService<IBlocklyDesigner>();

            var toolbox = XElement.Parse(designer.GenerateToolBox());
            // The toolbox names its categories with %{BKY_key} placeholders, so the localization
            // keys are wrapped the same way in order to look the names up.
            var texts = designer.GetLocalizations().ToDictionary(t => "%{BKY_" + t.Key + "}", t => t.Value());
            var messages = designer.GenerateCustomJsFiles().ToList();

            Assert.That(toolbox.Attribute("id").Value, Is.EqualTo("toolbox"));
            // Each category name must resolve through the texts, giving the German names Logik and
            // Variablen; an unknown placeholder would throw KeyNotFoundException here.
            Assert.That(toolbox.Elements("category").Select(c => texts[c.Attribute("name").Value]), Does.Contain("Logik").And.Contains("Variablen"));
            Assert.That(toolbox.Descendants("block").Select(b => b.Attribute("type").Value), Does.Contain("controls_if"));
            // Exactly one custom script is produced: the German message file, keyed msg_de.
            Assert.That(messages.Single().Key, Is.EqualTo("msg_de"));
            Assert.That(messages.Single().Value, Does.Contain("Blockly.Msg[\"CONTROLS_IF_MSG_IF\"] = \"falls\""));
        }

        [TestCase("<xml><block", "Kein gültiges XML")]
        [TestCase("<script><block type=\"text\" /></script>", "erwartet wird <xml>")]
        [TestCase("<xml>\n<block><field>1</field></block></xml>", "Zeile 2 fehlt sein Typ")]
        [TestCase("<xml><block type=\"math_number\"><field>1</field></block></xml>", "<field> in Zeile 1 fehlt sein Name")]
        public void Validation_NamesWhatTheEditorCouldNotLoad(string xml, string error)
        {
            // Validation runs on a BlocklyService created directly, without the container, and
            // must both return false and report the matching message.
            Assert.That(new BlocklyService().ValidateXmlForBlockly(xml, out var errors), Is.False);
            Assert.That(errors, Has.Some.Contains(error));
        }

        [Test]
        public async Task Import_ChecksTheScript_TakesItOnlyWhenBlocklyCanLoadIt()
        {
            var container = Container();
            var messages = Substitute.For<IMessageWindowService>();
            var errors = Substitute.For<IErrorDialogService>();
            // The explicit message and error-dialog substitutes take precedence over registered
            // services for those constructor parameters.
            var import = ActivatorUtilities.CreateInstance<ImportViewModel>(container, messages, errors);
            bool? closed = null;
            import.WindowCloseRequested += (_, result) => closed = result;
            import.ImportType = ImportTypeEnum.ScriptImport;

            import.ScriptData = "kein XML";
            import.ImportCommand.Execute(null);
            import.ScriptData = "<xml><block /></xml>";
            import.ImportCommand.Execute(null);
            // The two rejected scripts lead to one message box and one error dialog with a
            // non-empty error list between them, and FileData stays unset.
            messages.Received(1).ShowMessage(Arg.Any<string>(), Arg.Any<string>(), Arg.Any<MessageBoxButton>(), Arg.Any<MessageBoxIcon>());
            await errors.Received(1).OpenErrorDialogAsync(Arg.Any<string>(), Arg.Is<System.Collections.Generic.IEnumerable<string>>(e => e.Any()), Arg.Any<string>(), Arg.Any<string>(), Arg.Any<MessageBoxIcon>(), Arg.Any<CancellationToken>());
            Assert.That(import.FileData, Is.Null);

            import.ScriptData = "<xml xmlns=\"https://developers.google.com/blockly/xml\"><block type=\"text\"><field name=\"TEXT\">a</field></block></xml>";
            import.ImportCommand.Execute(null);
            // A block with a type and a named field passes; the script is copied to FileData and
            // the window is asked to close with true.
            Assert.That(import.FileData, Is.EqualTo(import.ScriptData));
            Assert.That(closed, Is.True);
        }

        private class SaveDialogModule : ModuleBase
        {
            public static readonly IFileSaveDialogService Dialog = Substitute.For<IFileSaveDialogService>();

            public override void Configure(ITypeRegistrar typeRegistrar) => typeRegistrar.AddSingleton(Dialog);
        }

        [Test]
        public void Export_SavesTheScriptAsUtf8IntoTheChosenFile()
        {
            var container = Container();
            // Loaded after the core start; the DefaultFileName assertion below shows that the
            // export view model gets this dialog.
            DiContainer.Instance.LoadModules(new ModuleBase[] { new SaveDialogModule() });
            var file = new FileInfo(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString(), "Skript.blockly"));
            SaveDialogModule.Dialog.ShowDialog().Returns(true);
            SaveDialogModule.Dialog.GetSelectedFile().Returns(file);
            var export = ActivatorUtilities.CreateInstance<ExportViewModel>(container);
            export.Init("<xml>ä</xml>", "Skript");

            export.SaveDataCommand.Execute(null);

            // Reading back as UTF-8 checks that the non-ASCII ä survives the write.
            Assert.That(File.ReadAllText(file.FullName, Encoding.UTF8), Is.EqualTo("<xml>ä</xml>"));
            Assert.That(SaveDialogModule.Dialog.DefaultFileName, Is.EqualTo("Skript"));
            file.Directory.Delete(true);
        }

        [Test]
        public async Task Store_NewFolderIsInsertedBeforeItsScript_RemovedAndRenamedItemsAreWritten()
        {
            var connection = Substitute.For<IDatabaseConnection>();
            // BeginBatch returns the connection itself, so statements issued on the batch are
            // recorded on the same substitute.
            connection.BeginBatch().Returns(connection);
            connection.Query<BlocklyItemRepository.DirectoryRow>(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>())
                .Returns(new[] { new BlocklyItemRepository.DirectoryRow { kBlocklyVerzeichnis = 1, cName = "Alt" } });
            connection.Query<BlocklyItemRepository.ScriptRow>(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>())
                .Returns(new[] { new BlocklyItemRepository.ScriptRow { kBlocklyScript = 7, kBlocklyVerzeichnis = 1, cName = "Weg" } });
            // The two inserts return new keys, 40 for the folder and 41 for the script, told apart
            // by the start of their SQL.
            connection.ExecuteScalar<int>(Arg.Is<string>(s => s.StartsWith("INSERT INTO dbo.tBlocklyVerzeichnis")), Arg.Any<object>(), Arg.Any<int?>()).Returns(40);
            connection.ExecuteScalar<int>(Arg.Is<string>(s => s.StartsWith("INSERT INTO dbo.tBlocklyScript")), Arg.Any<object>(), Arg.Any<int?>()).Returns(41);
            var repository = new BlocklyItemRepository(() => connection);

            var container = await repository.GetContainerAsync();
            var alt = container.OfType<IBlocklyDirectory>().Single();
            alt.Name = "Neu benannt";
            // Removes script 7, the only loaded script; the new folder goes under existing folder
            // 1 and the new script into the new folder.
            container.Remove(container.OfType<IBlocklyScript>().ToList());
            var unterordner = container.CreateDirectory(alt);
            var skript = container.CreateScript(unterordner);
            skript.Name = "Skript";
            Assert.That(container.IsChanged, Is.True);
            await repository.SaveAsync(container);

            // The required order: the delete first, then the new folder inserted with parent 1
            // before the rename update, then the script insert using the folder's new key 40, so a
            // folder exists before its script.
            Received.InOrder(() =>
            {
                connection.ExecuteNonQuery(Arg.Is<string>(s => s.StartsWith("DELETE FROM dbo.tBlocklyScript")), Arg.Is<object>(p => Value(p, "kBlocklyScript").Equals(7)), Arg.Any<int?>());
                connection.ExecuteScalar<int>(Arg.Is<string>(s => s.StartsWith("INSERT INTO dbo.tBlocklyVerzeichnis")), Arg.Is<object>(p => Value(p, "kVaterVerzeichnis").Equals(1)), Arg.Any<int?>());
                connection.ExecuteNonQuery(Arg.Is<string>(s => s.StartsWith("UPDATE dbo.tBlocklyVerzeichnis")), Arg.Is<object>(p => Value(p, "cName").Equals("Neu benannt")), Arg.Any<int?>());
                connection.ExecuteScalar<int>(Arg.Is<string>(s => s.StartsWith("INSERT INTO dbo.tBlocklyScript")), Arg.Is<object>(p => Value(p, "kBlocklyVerzeichnis").Equals(40)), Arg.Any<int?>());
            });
            // After saving, the new script carries key 41 from its insert and the container
            // reports no pending changes.
            Assert.That((skript.Key.kScript, container.IsChanged), Is.EqualTo((41, false)));
        }

        [Test]
        public void UserSettings_AreKeptAsJsonPerUserAndKey()
        {
            var connection = Substitute.For<IDatabaseConnection>();
            string saved = null;
            // Captures the cSetting parameter of the write and hands it back from the next read,
            // so the round trip goes through the stored text.
            connection.ExecuteNonQuery(Arg.Any<string>(), Arg.Do<object>(p => saved = (string)Value(p, "cSetting")), Arg.Any<int?>());
            connection.Query<string>(Arg.Any<string>(), Arg.Any<object>(), Arg.Any<int?>()).Returns(_ => new[] { saved });
            var gateway = new UserSettingsDataGateway(() => connection);
            var state = new CurrentWorkingState { TreeviewWidth = 300, LastTabFocusedId = 7 };
            state.OpenDirectories.Add(3);

            gateway.SaveUserSetting(state, new BenutzerKey(2), new UserSettingKey("BlocklyManagementSettings"));
            var read = gateway.GetUserSetting<CurrentWorkingState>(new BenutzerKey(2), new UserSettingKey("BlocklyManagementSettings"));

            Assert.That((read.TreeviewWidth, read.LastTabFocusedId, read.OpenDirectories.Single()), Is.EqualTo((300.0, 7, 3)));
            // The read is keyed by user 2 and the setting name, the same values the save was
            // given.
            connection.Received().Query<string>(Arg.Any<string>(), Arg.Is<object>(p => Value(p, "kBenutzer").Equals(2) && Value(p, "cName").Equals("BlocklyManagementSettings")), Arg.Any<int?>());
        }

        /// <summary>
        /// Reads a named property from a parameter object by reflection; a missing property makes
        /// GetProperty return null and the call throw.
        /// </summary>
        private static object Value(object parameters, string name) => parameters.GetType().GetProperty(name).GetValue(parameters);
    }
}
