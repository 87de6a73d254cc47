/*
 * Tests two pieces of statistics logic without a database: how cylatroStatistikvorlage fills the
 * placeholders of a type's SQLBasis from the chosen X item and the tabs' joins, filters and
 * groupings, and how Times turns a period name into start and end dates.
 */
using System;
using System.Collections.Generic;
using NUnit.Framework;
using prireTec.classes.solsaTec;

namespace prireTec.Tests
{
    /// <summary>
    /// The statistics rules the statistics management rests on, computed without SQL Server.
    /// </summary>
    [TestFixture]
    public class StatistikTests
    {
        /// <summary>
        /// The German culture makes the dotted start date parse as day.month.year.
        /// </summary>
        [Test, SetCulture("de-DE")]
        public void Vorlage_BuildsTheQueryFromTheTypesBaseAndTheFiltersOfAllTabs()
        {
            var oTyp = new cylatroStatistikauswertungstyp
            {
                SQLBasis = "SELECT #TOP# #X#, #SERIES#, SUM(fWert) AS Y FROM tbestellung #JOINS# WHERE #WHERE# AND dErstellt BETWEEN #VON# AND #BIS# GROUP BY #GROUPBY# HAVING #HAVING#"
            };
            var oArtikel = new cylatroStatistikControlTab("tpArtikel");
            oArtikel.SQLJoins.Add("JOIN tartikel ON 1 = 1");
            oArtikel.SQLWheres.Add("(tartikel.kArtikel IN (1, 2))");
            var oKunden = new cylatroStatistikControlTab("tpKunden");
            oKunden.SQLJoins.Add("JOIN tartikel ON 1 = 1");
            oKunden.SQLWheres.Add("(tkunde.kKunde IN (5))");
            oKunden.SQLGroupBys.Add("tkunde.kKunde");
            // cTOP feeds #TOP#, and the column alias X is what cSpaltennameX reports.
            var oX = new cylatroStatistikControlItem("Artikel") { cSQLSelect = "tartikel.cArtNr AS X", cTOP = "10" };

            // The end date is given as an empty string, and the series label is the period name.
            var oVorlage = new cylatroStatistikvorlage(oX, null, oTyp, new List<cylatroStatistikControlTab> { oArtikel, oKunden },
                "01.02.2024", "", "Dieses Jahr", false, false, false, true, StatistikExecutingMode.direct);

            // Both tabs add the same join, which appears only once. The two filters are joined
            // with AND. The start date turns into yyyyMMdd text and the empty end into the
            // far-future value shown. #GROUPBY# takes the tabs' grouping, and #HAVING# falls back
            // to 1 = 1.
            Assert.That(oVorlage.cSQL, Is.EqualTo(
                "SELECT TOP (10) tartikel.cArtNr AS X, N'Dieses Jahr' AS Series, SUM(fWert) AS Y FROM tbestellung JOIN tartikel ON 1 = 1 " +
                "WHERE (tartikel.kArtikel IN (1, 2)) AND (tkunde.kKunde IN (5)) AND dErstellt BETWEEN '20240201' AND '99991230' GROUP BY tkunde.kKunde HAVING 1 = 1"));
            Assert.That(oVorlage.cSpaltennameX, Is.EqualTo("X"));
        }

        [Test]
        public void Times_LastWeekRunsFromMondayToSundayBeforeThisWeek_AndAnUnknownPeriodFails()
        {
            // Both bounds are computed from today, so the assertions check only relative rules.
            DateTime dVon = Times.getFrom("Letzte Woche");
            DateTime dBis = Times.getTill("Letzte Woche");

            Assert.That(dVon.DayOfWeek, Is.EqualTo(DayOfWeek.Monday));
            Assert.That(dBis, Is.EqualTo(dVon.AddDays(6)));
            // The whole range lies before today and ends at most seven days earlier, the Sunday
            // before the current week.
            Assert.That(dBis, Is.LessThan(DateTime.Today));
            Assert.That(DateTime.Today - dBis, Is.LessThanOrEqualTo(TimeSpan.FromDays(7)));
            // An unknown period name throws ArgumentException rather than yielding a default
            // range.
            Assert.Throws<ArgumentException>(() => Times.getFrom("Nächstes Jahrzehnt"));
        }
    }
}
