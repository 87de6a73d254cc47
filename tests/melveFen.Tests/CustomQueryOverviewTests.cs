/*
 * Checks how the repository filters the custom overviews of one area. It calls the repository's
 * static method through reflection, against a faked connection that answers each statement by the
 * table it names. In the fake, user 5 belongs to right group 10. Overviews 1 and 3 are released to
 * group 10, overview 2 to group 11, and overview 4 has no right row. Overview 3's query deletes
 * rows. The connection factory and the logged-in user are static, so the test sets both before the
 * call and puts them back in finally.
 */
using System.Collections;
using System.Linq;
using melveFen.Classes.CustomQueryOverview;
using NUnit.Framework;

namespace melveFen.Tests
{
    /// <summary>
    /// The custom overviews of an area (purchasing): the user sees those released to one of his right groups or to
    /// none at all, and no overview whose query would change the database.
    /// </summary>
    [TestFixture]
    public class CustomQueryOverviewTests
    {
        [Test]
        public void Overviews_OfTheArea_KeepTheUsersAndHarmlessOnes()
        {
            var fake = new drariLin.Tests.FakeConnection((sql, parameters) =>
            {
                if (sql.Contains("FROM tRechtBenutzerGruppenZuordnung"))
                {
                    return drariLin.Tests.FakeConnection.Row("kBenutzer", 5, "kRechtBenutzerGruppe", 10);
                }
                // This check must come before the plain tCustomerQueryOverview one below, because
                // that text is also a prefix of this table's name and would catch the rights query
                // first.
                if (sql.Contains("FROM tCustomerQueryOverviewRecht"))
                {
                    var rechte = drariLin.Tests.FakeConnection.Row("kCustomerQueryOverview", 1, "kRechtBenutzerGruppe", 10);
                    rechte.Rows.Add(2, 11);
                    rechte.Rows.Add(3, 10);
                    return rechte;
                }
                if (sql.Contains("FROM tCustomerQueryOverview"))
                {
                    var uebersichten = drariLin.Tests.FakeConnection.Row("kCustomerQueryOverview", 1, "cName", "Offene Bestellungen", "kParent", -4, "cQueryText", "SELECT kLieferantenBestellung FROM tLieferantenBestellung WHERE nStatus < 20", "nSort", 1);
                    uebersichten.Rows.Add(2, "Andere Gruppe", -4, "SELECT kLieferantenBestellung FROM tLieferantenBestellung", 2);
                    uebersichten.Rows.Add(3, "Aufräumen", -1, "DELETE FROM tLieferant", 3);
                    uebersichten.Rows.Add(4, "Für alle", -1, "SELECT kLieferant FROM tLieferant", 4);
                    return uebersichten;
                }
                // Any statement not matched above, such as a read of the user, gets a single row
                // for user 5.
                return drariLin.Tests.FakeConnection.Row("kBenutzer", 5, "cName", "Anna");
            });
            prireTec.DB.Verbindung = () => fake;
            int angemeldet = prireTec.DB.kAngemeldeterBenutzer;
            prireTec.DB.kAngemeldeterBenutzer = 5;
            try
            {
                var assembly = typeof(ICustomQueryOverview).Assembly;
                // The area enum and the repository are reached by their full names. The value 1 is
                // the area the test later expects as @nBereich0.
                var einkauf = System.Enum.ToObject(assembly.GetType("melveFen.Classes.CustomQueryOverview.CustomQueryOverviewBereich"), 1);
                var methode = assembly.GetType("melveFen.Classes.CustomQueryOverview.CustomQueryOverviewRepository")
                    .GetMethod("GetCustomQueryOverviewsByBereich", new[] { einkauf.GetType() });

                var uebersichten = ((IEnumerable)methode.Invoke(null, new[] { einkauf })).Cast<ICustomQueryOverview>().ToList();

                // Worked case: 2 drops out because its only group, 11, is not the user's. 3 is
                // released to group 10 but its query is a DELETE. 4 has no right rows, so it is
                // open to everyone and stays.
                Assert.That(uebersichten.Select(u => u.Id), Is.EqualTo(new[] { "1", "4" }));
                Assert.That((uebersichten[0].Name, uebersichten[0].Gruppe, uebersichten[0].Sort), Is.EqualTo(("Offene Bestellungen", -4, 1)));
                // Each query must go out exactly once: the overviews with the area bound as
                // @nBereich0, and the group lookup with the user's key 5.
                Assert.That(fake.Sent("SELECT * FROM tCustomerQueryOverview WHERE").Single()["@nBereich0"], Is.EqualTo(1));
                Assert.That(fake.Sent("SELECT * FROM tRechtBenutzerGruppenZuordnung").Single()["@kBenutzer"], Is.EqualTo(5));
            }
            finally
            {
                prireTec.DB.kAngemeldeterBenutzer = angemeldet;
                prireTec.DB.Verbindung = prireTec.DB.ConnectionFactory;
            }
        }
    }
}
