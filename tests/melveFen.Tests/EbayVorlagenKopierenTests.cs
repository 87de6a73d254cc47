/*
 * Tests copying eBay templates onto articles through CppConnector, with a copy dialog asking for
 * the settings. Datenbank is a fake that gives tax zone 2, returns 50 plus the article key as the
 * new item key of each copy, and lists global templates 3 and 4. MitDatenbank installs it for one
 * test and restores the default factory afterwards. Beantworte runs the call while a timer answers
 * each visible modal copy dialog and closes any other modal form. It counts the dialogs it
 * answered.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using melveFen.Classes.CppConnector;
using melveFen.Forms.Ebay.CopyEbayItem;
using NUnit.Framework;
using privaNix;

namespace melveFen.Tests
{
    /// <summary>
    /// eBay templates copied onto articles (036 CYLATRO_CopyEbayItem, CYLATRO_ErstelleEbayVorlageAusGlobalUnd…): the
    /// settings are asked with the copy dialog, and spCopyEbayItem copies in the user's tax zone.
    /// </summary>
    [TestFixture]
    public class EbayVorlagenKopierenTests
    {
        private static FakeConnection Datenbank()
        {
            return new FakeConnection((sql, parameters) =>
            {
                if (sql.StartsWith("SELECT TOP 1 tSteuerzone.*", StringComparison.Ordinal))
                    return FakeConnection.Row("kSteuerzone", 2, "kFirma", 1, "cName", "Deutschland");
                // The new item key is 50 + @kArtikel, e.g. article 12 gives 62; the parameter must
                // be an int for the cast.
                if (sql.StartsWith("DECLARE @kItemNeu", StringComparison.Ordinal))
                    return FakeConnection.Row("kItemNeu", 50 + (int)parameters["@kArtikel"]);
                if (sql.StartsWith("SELECT kItem FROM dbo.ebay_item WHERE Type = 'G'", StringComparison.Ordinal))
                {
                    var table = FakeConnection.Row("kItem", 3);
                    table.Rows.Add(4);
                    return table;
                }
                return null;
            });
        }

        private static void MitDatenbank(FakeConnection fake, Action test)
        {
            prireTec.DB.Verbindung = () => fake;
            try
            {
                test();
            }
            finally
            {
                prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            }
        }

        /// <summary>Answers each copy dialog that opens, closes any message box; returns how many dialogs were answered.</summary>
        private static int Beantworte(Action<CopyEbayItemForm> antwort, Action aufruf, List<string> meldungen = null)
        {
            int n = 0;
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (sender, e) =>
                {
                    foreach (Form offen in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList())
                    {
                        if (offen is CopyEbayItemForm dialog)
                        {
                            // The count rises on every tick a copy dialog is visible, so answering
                            // once per dialog relies on the answer closing it.
                            n++;
                            antwort(dialog);
                        }
                        else
                        {
                            // Any other modal form has its title recorded, if a list was given,
                            // and is closed.
                            meldungen?.Add(offen.Text);
                            offen.Close();
                        }
                    }
                };
                timer.Start();
                aufruf();
                timer.Stop();
            }
            return n;
        }

        private static void Bestaetige(CopyEbayItemForm dialog)
        {
            // The footer's Custom button confirms the settings.
            dialog.Controls.OfType<cylatroDialogFooter>().Single().getButton(cylatroFooterType.Custom).PerformClick();
        }

        [Test]
        public void CopyEbayItem_FromTheMainProgram_CopiesTheTemplateOntoTheArticle_WithTheChosenSpecifics()
        {
            var fake = Datenbank();
            MitDatenbank(fake, () =>
            {
                int dialoge = Beantworte(dialog =>
                {
                    ((RadioButton)dialog.Controls.Find("rbCopyEbaySpecificsFromSourceOnly", true).Single()).Checked = true;
                    Bestaetige(dialog);
                }, () => CppConnector.Instance.CopyEbayItem(7, 12));

                Assert.That(dialoge, Is.EqualTo(1));
                var kopie = fake.Sent("DECLARE @kItemNeu").Single();
                // Template 7 onto article 12, copied in tax zone 2 from the fake; the chosen
                // specifics option is expected to arrive as @nModus 2.
                Assert.That((kopie["@kItem"], kopie["@kArtikel"], kopie["@kSteuerzone"], kopie["@nModus"]), Is.EqualTo((7, 12, 2, 2)));
                // 62 is the fake's new key for article 12 (50 + 12).
                Assert.That(fake.Sent("UPDATE dbo.ebay_item SET nAutomatischEinstellen = 0").Single()["@kItem"], Is.EqualTo(62),
                    "without the section taken over, the copy does not list itself");
            });
        }

        [Test]
        public void CopyEbayItem_CancelledSettings_CopyNothing_AndTellTheUser()
        {
            var fake = Datenbank();
            var meldungen = new List<string>();
            MitDatenbank(fake, () =>
            {
                // Closing the dialog instead of confirming cancels the settings.
                Beantworte(dialog => dialog.Close(), () => CppConnector.Instance.CopyEbayItem(7, 12), meldungen);

                Assert.That(fake.Sent("DECLARE @kItemNeu"), Is.Empty);
                // Exactly one other modal form appears, recorded by its title.
                Assert.That(meldungen, Has.Count.EqualTo(1), "the user is told that the copy was cancelled");
            });
        }

        [Test]
        public void ErstelleEbayVorlageAusGlobal_FromTheMainProgram_CopiesEveryGlobalTemplateOntoEachArticle_AskingOnceForAll()
        {
            var fake = Datenbank();
            MitDatenbank(fake, () =>
            {
                // Only one dialog is expected for both articles, since the settings are taken over
                // for all of them.
                int dialoge = Beantworte(dialog =>
                {
                    ((CheckBox)dialog.Controls.Find("cbCopyAutoUpload", true).Single()).Checked = true;
                    Bestaetige(dialog);
                }, () => CppConnector.Instance.ErstelleEbayVorlageAusGlobal("12;13"));

                Assert.That(dialoge, Is.EqualTo(1), "the footer's box (ticked) takes the settings over for all target articles");
                // Each article gets both templates, 3 then 4, before the next article; article
                // keys come from the ";"-separated string.
                Assert.That(fake.Sent("DECLARE @kItemNeu").Select(p => ((int)p["@kItem"], (int)p["@kArtikel"])),
                    Is.EqualTo(new[] { (3, 12), (4, 12), (3, 13), (4, 13) }));
                // With cbCopyAutoUpload ticked, no copy is switched off by an update of ebay_item.
                Assert.That(fake.Sent("UPDATE dbo.ebay_item"), Is.Empty, "the section \"Angebot automatisch einstellen\" is taken over");
            });
        }
    }
}
