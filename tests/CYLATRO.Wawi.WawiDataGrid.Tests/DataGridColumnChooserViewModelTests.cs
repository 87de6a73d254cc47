/*
 * Drives the grid column chooser directly, with every service it needs replaced by a substitute.
 * SetUp logs in user 4, gives that user the per-user layout save behaviour, and loads three
 * visible columns out of order and two hidden ones. Each test then moves columns, saves, resets,
 * switches the save behaviour or exports, and checks the lists or the calls the services received.
 * Namen turns a column list into text such as A1,B2, so order and numbering are asserted in one
 * string.
 */
using System.Linq;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.BenutzerEinstellungen;
using CYLATRO.Domain.Contracts.Services.Authorization;
using CYLATRO.Domain.Contracts.Services.Base;
using CYLATRO.Domain.Contracts.Services.BenutzerEinstellungen;
using CYLATRO.Infrastructure.System.IO;
using CYLATRO.Wawi.Contracts.Connection;
using CYLATRO.Wawi.Contracts.UiServices;
using CYLATRO.Wawi.WawiDataGrid.Content;
using NSubstitute;
using NUnit.Framework;

namespace CYLATRO.Wawi.WawiDataGrid.Tests
{
    /// <summary>
    /// The column chooser of the grids: moving columns between the visible and the hidden list, and the list layouts
    /// of the user, on fakes of the layout and user services.
    /// </summary>
    [TestFixture]
    public class DataGridColumnChooserViewModelTests
    {
        /// <summary>
        /// User key 4 is returned as the logged-in user and expected in the service calls that take
        /// a user.
        /// </summary>
        private static readonly BenutzerKey Benutzer = new BenutzerKey(4);

        /// <summary>
        /// The fakes are kept in fields so tests can set their answers and check the calls they
        /// received.
        /// </summary>
        private IUiDialogService _dialoge;
        private IBenutzerBerechtigungService _berechtigungen;
        private IBenutzerEinstellungenService _einstellungen;
        private ILayoutService _layouts;
        private DataGridColumnChooserViewModel _chooser;

        [SetUp]
        public void SetUp()
        {
            var verbindung = Substitute.For<IConnectionService>();
            verbindung.CurrentAuthorizedUserProfile.AuthorizedBenutzerKey.Returns(Benutzer);
            _dialoge = Substitute.For<IUiDialogService>();
            _berechtigungen = Substitute.For<IBenutzerBerechtigungService>();
            _einstellungen = Substitute.For<IBenutzerEinstellungenService>();
            // This per-user save behaviour is what makes UserSynchronizesLayoutBetweenAllMachines
            // true after loading.
            _einstellungen.GetBenutzerGridControlLayoutSaveBehavior(Benutzer)
                .Returns(new ServiceResponse<SaveListLayoutMethod>(SaveListLayoutMethod.ListLayoutSaveForEachUser));
            _layouts = Substitute.For<ILayoutService>();
            _chooser = new DataGridColumnChooserViewModel(verbindung, _dialoge, _berechtigungen, _einstellungen, _layouts, Substitute.For<IFileSystemService>());
            // Visible columns arrive as C3, A1, B2 and hidden ones as E, D, so the order asserted
            // later shows how LoadData sorts them.
            _chooser.LoadData(
                new[] { Spalte("C", 3), Spalte("A", 1), Spalte("B", 2) },
                new[] { Spalte("E", 0), Spalte("D", 0) });
        }

        /// <summary>
        /// Builds a column whose data and display names are the same.
        /// </summary>
        private DataGridColumnModel Spalte(string name, int sort) => new DataGridColumnModel { DataColumnName = name, DisplayColumnName = name, Sort = sort };

        /// <summary>
        /// Joins name and sort number for each column; column A with sort 1 gives A1.
        /// </summary>
        private static string Namen(System.Collections.Generic.IEnumerable<CYLATRO.Wawi.Mvvm.DataList.ColumnChooser.IColumnModel> spalten) =>
            string.Join(",", spalten.Select(s => s.DataColumnName + s.Sort));

        [Test]
        public void LoadData_VisibleBySort_HiddenByName_SharedLayoutShown()
        {
            // Visible columns are ordered by Sort, hidden ones by name.
            Assert.AreEqual("A1,B2,C3", Namen(_chooser.VisibleColumns));
            Assert.AreEqual("D0,E0", Namen(_chooser.InvisibleColumns));
            Assert.IsTrue(_chooser.UserSynchronizesLayoutBetweenAllMachines);
        }

        [Test]
        public void MoveColumns_RenumbersTheVisible_KeepsOneVisible()
        {
            _chooser.MoveToInvisibleColumns(new[] { _chooser.VisibleColumns[0] });
            // Removing A renumbers the rest from 1, so B2, C3 become B1, C2.
            Assert.AreEqual("B1,C2", Namen(_chooser.VisibleColumns));

            _chooser.MoveToVisibleColumns(_chooser.InvisibleColumns.Where(s => s.DataColumnName == "D"));
            // A column made visible goes to the end with the next number, 3.
            Assert.AreEqual("B1,C2,D3", Namen(_chooser.VisibleColumns));

            // At least one column must stay visible, so hiding all of them is refused.
            Assert.IsFalse(_chooser.CanMoveToInvisibleColumns(_chooser.VisibleColumns.ToList()));
            _chooser.MoveAllToInvisibleColumns();
            // Moving all out still leaves one column, here D renumbered to 1, and then nothing
            // more can be moved.
            Assert.AreEqual("D1", Namen(_chooser.VisibleColumns));
            Assert.IsFalse(_chooser.CanMoveAllToInvisibleColumns());
        }

        [Test]
        public void SaveForAllUsers_OnlyForAdmins_SavesTheLoadedLayout()
        {
            // Saving for all users is checked against the admin permission of user 4.
            _berechtigungen.IsUserAdmin(Benutzer).Returns(true);
            var layoutKey = new GridControlLayoutKey(9);
            _chooser.LoadLayoutSettings(new GridControlLayoutDto { GridControlLayoutKey = layoutKey, LayoutValue = "<xml/>", ComputerName = "PC1" });

            Assert.IsTrue(_chooser.CanSaveListLayoutForAllUsers());
            _chooser.SaveListLayoutForAllUsers();

            // The layout loaded before is passed on unchanged, with its key, value and computer
            // name.
            _layouts.Received().SaveGridControlLayoutForEveryone(Arg.Is<GridControlLayoutDto>(d =>
                d.GridControlLayoutKey == layoutKey && d.LayoutValue == "<xml/>" && d.ComputerName == "PC1"));
        }

        [Test]
        public void ResetCurrentListLayout_WithoutLoadedLayout_DoesNothing_ElseResetsAndTells()
        {
            var gemeldet = 0;
            _chooser.ListLayoutReset += (s, e) => gemeldet++;
            // Without a loaded layout a reset is not allowed, and calling it does nothing and
            // raises no event.
            Assert.IsFalse(_chooser.CanResetCurrentListLayout());
            _chooser.ResetCurrentListLayout();
            Assert.AreEqual(0, gemeldet);

            var layoutKey = new GridControlLayoutKey(9);
            _chooser.LoadLayoutSettings(new GridControlLayoutDto { GridControlLayoutKey = layoutKey });
            _chooser.ResetCurrentListLayout();

            // With a loaded layout the reset goes to the layout service for the user and key, and
            // the event fires once.
            _layouts.Received().ResetGridControlLayout(Benutzer, layoutKey);
            Assert.AreEqual(1, gemeldet);
        }

        [Test]
        public void ChangeLayoutSaveBehavior_OnlyOnYes_SwitchesToPerMachine()
        {
            // ReturnsForAnyArgs makes every question dialog answer No, so no change reaches the
            // settings service.
            _dialoge.ShowMessageDialog(null, null, MessageIcon.Question, MessageButton.YesNo).ReturnsForAnyArgs(CloseResult.No);
            _chooser.ChangeLayoutSaveBehavior();
            _einstellungen.DidNotReceiveWithAnyArgs().ChangeBenutzerListLayoutSaveBehavior(null, default);

            _dialoge.ShowMessageDialog(null, null, MessageIcon.Question, MessageButton.YesNo).ReturnsForAnyArgs(CloseResult.Yes);
            // After a Yes the chooser asks to switch to ListLayoutSaveForCurrentUser, and the true
            // response turns the sync flag off.
            _einstellungen.ChangeBenutzerListLayoutSaveBehavior(Benutzer, SaveListLayoutMethod.ListLayoutSaveForCurrentUser)
                .Returns(new ServiceResponse<bool>(true));
            _chooser.ChangeLayoutSaveBehavior();

            Assert.IsFalse(_chooser.UserSynchronizesLayoutBetweenAllMachines);
        }

        [Test]
        public void ExportLayoutSettings_WritesTheGridsLayoutIntoTheFileToSave_NothingWhenCancelled()
        {
            var datei = new System.IO.FileInfo(System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.Guid.NewGuid() + ".xml"));
            // The save dialog returns the file on the first call and null on the second, which the
            // chooser takes as cancelling.
            _dialoge.ShowSaveFileDialog(Arg.Any<string>(), Arg.Any<string>()).Returns(datei, (System.IO.FileInfo)null);
            _chooser.LoadLayoutSettings(new GridControlLayoutDto { GridControlLayoutKey = new GridControlLayoutKey(9), LayoutValue = "<alt/>" });
            var ausDemGrid = Substitute.For<System.Windows.Input.ICommand>();
            // Running the grid command loads <neu/>. Because the file then holds <neu/> rather
            // than <alt/>, export must pull the layout from the grid before writing.
            ausDemGrid.When(c => c.Execute(null)).Do(_ => _chooser.LoadLayoutSettings(new GridControlLayoutDto { LayoutValue = "<neu/>" }));
            _chooser.UpdateLayoutFromControlCommand = ausDemGrid;

            _chooser.ExportLayoutSettings();
            Assert.AreEqual("<neu/>", System.IO.File.ReadAllText(datei.FullName));
            datei.Delete();

            // After a cancelled dialog no file is written and no open dialog is shown.
            _chooser.ExportLayoutSettings();
            Assert.IsFalse(datei.Exists);
            _dialoge.DidNotReceiveWithAnyArgs().ShowOpenFileDialog(null, null);
        }
    }
}
