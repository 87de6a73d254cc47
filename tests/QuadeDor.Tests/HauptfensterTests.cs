using System;
using System.Reflection;
using System.Windows.Forms;
using melveFen.Classes.CppConnector;
using NUnit.Framework;

namespace QuadeDor.Tests
{
    /// <summary>
    /// The main areas under the main program's window, as the connector hands them out through the first commit's
    /// WawiViewLocator: an area is created once under the window handed over (CYLATRO_Retourenverwaltung hands back its
    /// window), and a window promoted in the main window's place owns the dialogs until it is released.
    /// </summary>
    [TestFixture]
    public class HauptfensterTests
    {
        [Test]
        public void Areas_AreCreatedOnceUnderTheMainWindow_AndAPromotedWindowOwnsTheDialogsUntilReleased()
        {
            var fake = new drariLin.Tests.FakeConnection((sql, parameters) => null);
            prireTec.DB.Verbindung = () => fake;
            var connector = CppConnector.Instance;
            using (var hauptfenster = new Form())
            using (var dialog = new Form())
            {
                try
                {
                    connector.SetMainWindowHandle(hauptfenster.Handle.ToInt32());

                    IntPtr hWnd = IntPtr.Zero;
                    Assert.That(new CQuadeDor().CYLATRO_Retourenverwaltung("127.0.0.1,1", "eazybusiness", "sa", "x", 3, ref hWnd), Is.EqualTo(0));
                    Assert.That(connector.Retourenverwaltung.Handle, Is.EqualTo(hWnd).And.Not.EqualTo(IntPtr.Zero));
                    Assert.That(connector.MainWindow.Handle, Is.EqualTo(hauptfenster.Handle));

                    connector.PromoteToMainWindow(dialog);
                    Assert.That(connector.MainWindow.Handle, Is.EqualTo(dialog.Handle));
                    connector.ReleaseWindow(dialog);
                    Assert.That(connector.MainWindow.Handle, Is.EqualTo(hauptfenster.Handle));
                }
                finally
                {
                    connector.SetMainWindowHandle(0);
                    prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
                }
            }
        }

        /// <summary>
        /// CYLATRO_ArtikelVerwaltung asks the container the start builds for the article overview's address in the new shell;
        /// this build has no shell, so the handle stays as it was, and the article area is the one shown last (the sales area
        /// reads it before it reloads).
        /// </summary>
        [Test]
        public void ArtikelVerwaltung_NavigatesToTheArticleOverviewsAddress_AndKeepsTheArticleAreaAsTheOneShownLast()
        {
            melveFen.WawiKern.WawiKernStartup.Run(0, false);
            var fake = new drariLin.Tests.FakeConnection((sql, parameters) => null);
            prireTec.DB.Verbindung = () => fake;
            var connector = CppConnector.Instance;
            using (var hauptfenster = new Form())
            {
                try
                {
                    connector.SetMainWindowHandle(hauptfenster.Handle.ToInt32());

                    IntPtr hWnd = IntPtr.Zero;
                    Assert.That(new CQuadeDor().CYLATRO_ArtikelVerwaltung("127.0.0.1,1", "eazybusiness", "sa", "x", 3, ref hWnd), Is.EqualTo(0));
                    Assert.That(hWnd, Is.EqualTo(IntPtr.Zero));
                    Assert.That(connector.GetLastFocusedView(), Is.EqualTo(WawiViews.ArtikelVerwaltung));
                }
                finally
                {
                    connector.SetMainWindowHandle(0);
                    prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
                }
            }
        }

        /// <summary>
        /// The window of a view in the new shell, asked for by the main program (GetWindowHandle) in a build without the
        /// shell, is no window, as the shell's focus leaves the handle.
        /// </summary>
        [Test]
        public void WindowHandleOfAShellView_WithoutShell_IsZero()
        {
            object locator = typeof(CppConnector).GetProperty("ViewLocator", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(CppConnector.Instance);
            object handle = locator.GetType().GetMethod("GetWindowHandle", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(locator, new object[] { WawiViews.KundenVerwaltung });

            Assert.That(handle, Is.EqualTo(IntPtr.Zero));
        }
    }
}
