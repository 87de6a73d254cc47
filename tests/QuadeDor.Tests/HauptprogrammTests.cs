using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using NUnit.Framework;

namespace QuadeDor.Tests
{
    /// <summary>
    /// What the main program asks the managed side for itself, as the <c>Wawi</c> start calls it: the idle handlers of the
    /// managed forms, whether a process is one of the program's, whether a domain resolves, stored access data made
    /// unreadable and readable again, and the start of the programs beside it (the repricer, the database tool), which are
    /// stood in for here by a script that keeps the arguments it was started with.
    /// </summary>
    [TestFixture]
    public class HauptprogrammTests
    {
        /// <summary>A script at the path that keeps its arguments, one a line, in the file beside it; the path of that file.</summary>
        private static string Programm(string pfad)
        {
            File.WriteAllText(pfad, "#!/bin/sh\nprintf '%s\\n' \"$@\" > \"$0.args\"\n");
            Process.Start("chmod", "+x \"" + pfad + "\"").WaitForExit();
            return pfad + ".args";
        }

        /// <summary>The arguments that the script kept, once it ran.</summary>
        private static string[] Argumente(string datei)
        {
            var ende = DateTime.Now.AddSeconds(10);
            while (!File.Exists(datei) && DateTime.Now < ende)
                System.Threading.Thread.Sleep(50);
            System.Threading.Thread.Sleep(100);
            return File.ReadAllLines(datei);
        }

        [Test]
        public void ApplicationIdle_RunsTheIdleHandlersOfTheManagedForms()
        {
            int aufrufe = 0;
            EventHandler idle = (sender, e) => aufrufe++;
            Application.Idle += idle;
            try
            {
                Assert.That(new CQuadeDor().CYLATRO_ApplicationIdle(), Is.EqualTo(0));
                Assert.That(aufrufe, Is.EqualTo(1));
            }
            finally
            {
                Application.Idle -= idle;
            }
        }

        [Test]
        public void CheckProcessID_AnswersOneOnlyForARunningProcessOfTheProgram()
        {
            string pfad = Path.Combine(Path.GetTempPath(), "QuadeDorProbe");
            File.Copy("/bin/sleep", pfad, true);
            using (Process programm = Process.Start(pfad, "30"))
            {
                try
                {
                    var quadeDor = new CQuadeDor();
                    Assert.That(quadeDor.CYLATRO_CheckProcessID(programm.Id), Is.EqualTo(1));
                    Assert.That(quadeDor.CYLATRO_CheckProcessID(Process.GetCurrentProcess().Id), Is.EqualTo(0), "the test runner");
                    programm.Kill();
                    programm.WaitForExit();
                    Assert.That(quadeDor.CYLATRO_CheckProcessID(programm.Id), Is.EqualTo(0), "ended");
                }
                finally
                {
                    if (!programm.HasExited)
                        programm.Kill();
                    File.Delete(pfad);
                }
            }
        }

        [Test]
        public void CheckDomain_AnswersZeroForADomainThatResolves_AndOneForOneThatDoesNot()
        {
            var quadeDor = new CQuadeDor();

            Assert.That((quadeDor.CYLATRO_CheckDomain("localhost"), quadeDor.CYLATRO_CheckDomain("gibt-es-nicht.invalid")), Is.EqualTo((0, 1)));
        }

        [Test]
        public void Obfuscatestring_MakesTheTextUnreadable_AndDeobfuscatestringReadsItBack()
        {
            var quadeDor = new CQuadeDor();

            Assert.That(quadeDor.CYLATRO_Obfuscatestring("Passwort 1", out string verdeckt), Is.EqualTo(0));
            Assert.That(verdeckt, Is.Not.Empty.And.Not.Contains("Passwort"));
            Assert.That(quadeDor.CYLATRO_Deobfuscatestring(verdeckt, out string lesbar), Is.EqualTo(0));
            Assert.That(lesbar, Is.EqualTo("Passwort 1"));
            Assert.That((quadeDor.CYLATRO_Deobfuscatestring("kein Ergebnis!", out string fehler), fehler), Is.EqualTo((1, "")));
        }

        [Test]
        public void DatenbankVerwaltung_StartsTheDatabaseToolBesideTheProgramWithTheProfile()
        {
            string pfad = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CYLATRO-Datenbankverwaltung.exe");
            string datei = Programm(pfad);
            try
            {
                Assert.That(new CQuadeDor().CYLATRO_DatenbankVerwaltung("Standard"), Is.EqualTo(0));
                Assert.That(Argumente(datei), Is.EqualTo(new[] { "Profil=Standard", "StartFrom=QuadeDor" }));
            }
            finally
            {
                File.Delete(pfad);
                File.Delete(datei);
            }
            Assert.That(new CQuadeDor().CYLATRO_DatenbankVerwaltung("Standard"), Is.EqualTo(1), "no database tool");
        }

        [Test]
        public void Repricer_StartsTheRepricerBesideTheProgramWithTheConnection_AndHandsBackItsProcessId()
        {
            string pfad = Path.Combine(Application.StartupPath, "cylatroRepricer.exe");
            string datei = Programm(pfad);
            try
            {
                Assert.That(new CQuadeDor().CYLATRO_Repricer("127.0.0.1,1", "eazy business", "sa", "x", 5, out string cProcessId), Is.EqualTo(0));
                Assert.That(Argumente(datei), Is.EqualTo(new[] { "127.0.0.1,1", "eazy business", "sa", "x", "5", "false" }));
                Assert.That(int.Parse(cProcessId), Is.GreaterThan(0));
            }
            finally
            {
                File.Delete(pfad);
                File.Delete(datei);
            }
        }
    }
}
