/*
 * Builds line-chart series for a price-history chart: either a flat line for one's own price, or
 * price points for one cached price pattern, for several caches, or for the caches of one country.
 * Each data constructor first styles the series through InitializeChartSeries and then
 * InitializeColoredSeries. Next it loads missing history through PreisverlaufLoad and writes it
 * back into the caches. Finally, GetCharSeriesPoints filters by date range, groups by the chosen
 * interval, picks one entry per group and adds one tooltip-bearing point per calendar day. The
 * shared repository's DatumVon and DatumBis are narrowed while a gap is fetched and then rewritten
 * as yyyy-MM-dd.
 */
using melveFen.Forms.ArtikelVerwaltung.Preisvergleich.Models;
using melveFen.Forms.ArtikelVerwaltung.Preisvergleich.Services.Repository;
using melveFen.Forms.ArtikelVerwaltung.Resources;
using lanvaFen.Linq;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms.DataVisualization.Charting;

namespace melveFen.Forms.ArtikelVerwaltung.Preisvergleich.Views
{
    public class PreisvergleichChartSeries : Series
    {
        /// <summary>
        /// With an empty date array the constructor returns before any styling, leaving an unstyled
        /// series without points. Otherwise it draws a horizontal own-price line from the first to
        /// the last date, and both points carry the same formatted price text as their Y value.
        /// </summary>
        public PreisvergleichChartSeries(DateTime[] fromToDate, double ownPrice)
        {
            if (!fromToDate.Any())
            {
                return;
            }

            InitializeChartSeries(string.Empty);
            InitializeColoredSeries(Resources.Preisvergleich.Preisverlauf_EigenerPreis, Resources.Preisvergleich.Preisverlauf_TrifftZu, string.Empty, true);

            // The point for the last date is added first and the first date's point second, so
            // Points.Last() below refers to the start-date point.
            var toDate = fromToDate.Last().ToOADate();
            var pointTwo = new DataPoint();
            pointTwo.SetValueXY(toDate, string.Format(Resources.Preisvergleich.Preisverlauf_EigenerPreisChartLinie_NurPreis, ownPrice));
            Points.Add(pointTwo);

            var fromDate = fromToDate.First().ToOADate();
            var pointThree = new DataPoint();
            pointThree.SetValueXY(fromDate, string.Format(Resources.Preisvergleich.Preisverlauf_EigenerPreisChartLinie_NurPreis, ownPrice));
            Points.Add(pointThree);

            SmartLabelStyle.MovingDirection = LabelAlignmentStyles.TopRight;

            // The own-price label with a white background goes only on the point added last, that
            // is the first date; the other point stays unlabelled.
            if (Points.Any())
            {
                var point = Points.Last();
                point.LabelBackColor = Color.White;
                point.Label = string.Format(Resources.Preisvergleich.Preisverlauf_EigenerPreisChartAnzeiger_MitPreisanzeige, ownPrice);
            }
        }

        /// <summary>
        /// DateTime.Parse throws if DatumVon or DatumBis cannot be parsed. The parsed values are
        /// kept so the repository can be reset after it is narrowed for a backfill.
        /// </summary>
        public PreisvergleichChartSeries(CachedPriceHistory priceHistoryCache, PreisVerlaufRepository preisVerlaufRepository, IntervallChart checkedIntervallButton, PreisauswahlChart checkedPreisauswahlButton)
        {
            var tempDateFrom = DateTime.Parse(preisVerlaufRepository.DatumVon);
            var tempDateTo = DateTime.Parse(preisVerlaufRepository.DatumBis);

            // Prime is read before any loading below, so a cache whose PriceHistories is still
            // null never gets the dashed line.
            InitializeChartSeries(priceHistoryCache.PriceHistories?.FirstOrDefault()?.Prime);
            InitializeColoredSeries(priceHistoryCache.PricePattern.ColorCode, priceHistoryCache.PricePattern.Marktplatz, string.Empty);

            // A cache without history is filled for the whole requested range; an existing one is
            // only extended backwards, never forwards.
            if (priceHistoryCache.PriceHistories == null)
            {
                priceHistoryCache.PriceHistories = PreisverlaufLoad.Instance.GetPreisverlauf(priceHistoryCache.PricePattern, preisVerlaufRepository);
            }
            else
            {
                // Example: if the cache starts on day 10 and the request starts on day 3, DatumBis
                // becomes day 9, days 3 to 9 are fetched and appended, and the original range is
                // written back. If the cache list is empty, GetMinDate returns the current time,
                // so everything up to yesterday is fetched.
                var minDate = GetMinDate(priceHistoryCache.PriceHistories);
                if (DateTime.Parse(preisVerlaufRepository.DatumVon) < minDate)
                {
                    preisVerlaufRepository.DatumBis = minDate.AddDays(-1).ToString("yyyy-MM-dd");
                    var testPreisVerlauf = PreisverlaufLoad.Instance.GetPreisverlauf(priceHistoryCache.PricePattern, preisVerlaufRepository);
                    priceHistoryCache.PriceHistories.AddRange(testPreisVerlauf);
                    preisVerlaufRepository.DatumVon = tempDateFrom.ToString("yyyy-MM-dd");
                    preisVerlaufRepository.DatumBis = tempDateTo.ToString("yyyy-MM-dd");
                }
            }

            GetCharSeriesPoints(priceHistoryCache.PriceHistories, checkedIntervallButton, checkedPreisauswahlButton, tempDateFrom, tempDateTo);
        }

        /// <summary>
        /// Combines all given caches into one grey series. With an empty list the series is styled
        /// but gets no points.
        /// </summary>
        public PreisvergleichChartSeries(List<CachedPriceHistory> histories, PreisVerlaufRepository preisVerlaufRepository, IntervallChart checkedIntervallButton, PreisauswahlChart checkedPreisauswahlButton)
        {
            var tempDateFrom = DateTime.Parse(preisVerlaufRepository.DatumVon);
            var tempDateTo = DateTime.Parse(preisVerlaufRepository.DatumBis);

            var colorCode = "#ABABAB";

            InitializeChartSeries(string.Empty);
            InitializeColoredSeries(colorCode, Resources.Preisvergleich.ChartserieTitel_GrafiktitelEkBilligsterEK, string.Empty);

            if (!histories.Any())
            {
                return;
            }

            var cacheHistories = GetPriceHistories(histories, preisVerlaufRepository, tempDateFrom, tempDateTo);

            GetCharSeriesPoints(cacheHistories, checkedIntervallButton, checkedPreisauswahlButton, tempDateFrom, tempDateTo);
        }

        /// <summary>
        /// Only caches whose pattern has the given LandIso are kept, and the ISO code is appended
        /// to the series name so each country's series gets its own name.
        /// </summary>
        public PreisvergleichChartSeries(List<CachedPriceHistory> histories, string iso, PreisVerlaufRepository preisVerlaufRepository, IntervallChart checkedIntervallButton, PreisauswahlChart checkedPreisauswahlButton, string colorCode)
        {
            histories = histories.Where(a => a.PricePattern.LandIso == iso).ToList();

            var tempDateFrom = DateTime.Parse(preisVerlaufRepository.DatumVon);
            var tempDateTo = DateTime.Parse(preisVerlaufRepository.DatumBis);

            InitializeChartSeries(string.Empty);
            InitializeColoredSeries(colorCode, Resources.Preisvergleich.ChartserieTitel_GrafiktitelBilligsterMarktplatzEkMitISO, iso);

            if (!histories.Any())
            {
                return;
            }

            var cacheHistories = GetPriceHistories(histories, preisVerlaufRepository, tempDateFrom, tempDateTo);

            GetCharSeriesPoints(cacheHistories, checkedIntervallButton, checkedPreisauswahlButton, tempDateFrom, tempDateTo);
        }

        /// <summary>
        /// The pattern is anchored only at the start, so any text beginning with '#' and six hex
        /// digits is accepted; anything else colours the series black. With init set, used only by
        /// the own-price line, no markers are drawn, the line is 3 wide and the name has no ISO
        /// suffix. This runs after InitializeChartSeries and overwrites the border width set there,
        /// while the dash style stays.
        /// </summary>
        private void InitializeColoredSeries(string color, string marktplatz, string iso, bool init = false)
        {
            if (!string.IsNullOrEmpty(color) && Regex.IsMatch(color, @"^#[0-9A-Fa-f]{6}"))
            {
                Color = ColorTranslator.FromHtml(color);
                MarkerColor = ColorTranslator.FromHtml(color);
            }
            else
            {
                Color = ColorTranslator.FromHtml("#000000");
                MarkerColor = ColorTranslator.FromHtml("#000000");
            }

            if (!init)
            {
                MarkerStyle = MarkerStyle.Circle;
                MarkerSize = 8;
                BorderWidth = 2;
                Name = marktplatz + iso;
            }
            else
            {
                Name = marktplatz;
                BorderWidth = 3;
            }

            IsValueShownAsLabel = false;
        }

        /// <summary>
        /// Points are built in the order the grouping returns them, which is mostly newest first.
        /// An entry whose calendar day already has a point is skipped, so at most one point per day
        /// reaches the series.
        /// </summary>
        private void GetCharSeriesPoints(List<PriceHistory> histories, IntervallChart checkedIntervallButton, PreisauswahlChart checkedPreisauswahlButton, DateTime dateFrom, DateTime dateTo)
        {
            var points = new List<DataPoint>();
            var intervalledHistory = GetPriceHistoryForGrid(dateFrom, dateTo, histories);
            intervalledHistory = ProcessHistoryDataProBaustein(intervalledHistory, checkedIntervallButton, checkedPreisauswahlButton);

            foreach (var history in intervalledHistory)
            {
                if (points.Any(point => DateTime.FromOADate(point.XValue).ToString("yyyy-MM-dd").Equals(history.Datum.ToString("yyyy-MM-dd"))))
                {
                    continue;
                }

                var pointOne = new DataPoint();
                pointOne.XValue = DateTime.Parse(history.Datum.ToString("yyyy-MM-dd")).Ticks;
                AddToolTipToSeriesPoint(pointOne, history);
                // X is the entry's OLE Automation date, matching the Date X value type. Y is the
                // total formatted as text, matching the String Y value type.
                pointOne.SetValueXY(history.Datum.ToOADate(), string.Format(Resources.Preisvergleich.Preisverlauf_EigenerPreisChartLinie_NurPreis, history.Gesamt));
                points.Add(pointOne);
            }

            Points.AddRange(points);
        }

        /// <summary>
        /// Runs the same backwards backfill as the single-cache constructor for each cache in turn
        /// and returns all their entries in one flat list. The caches keep the fetched entries, so
        /// a later call with the same start date fetches nothing. The repository range is reset
        /// inside each iteration so the next cache compares against the original DatumVon.
        /// </summary>
        private List<PriceHistory> GetPriceHistories(List<CachedPriceHistory> caches, PreisVerlaufRepository preisVerlaufRepository, DateTime tempDateFrom, DateTime tempDateTo)
        {
            var histories = new List<PriceHistory>();
            foreach (var cache in caches)
            {
                var minDate = GetMinDate(cache.PriceHistories);

                if (DateTime.Parse(preisVerlaufRepository.DatumVon) < minDate)
                {
                    preisVerlaufRepository.DatumBis = minDate.AddDays(-1).ToString("yyyy-MM-dd");
                    var testPreisVerlauf = PreisverlaufLoad.Instance.GetPreisverlauf(cache.PricePattern, preisVerlaufRepository);

                    if (cache.PriceHistories == null)
                    {
                        cache.PriceHistories = new List<PriceHistory>();
                    }

                    cache.PriceHistories.AddRange(testPreisVerlauf);
                    preisVerlaufRepository.DatumVon = tempDateFrom.ToString("yyyy-MM-dd");
                    preisVerlaufRepository.DatumBis = tempDateTo.ToString("yyyy-MM-dd");
                }

                histories.AddRange(cache.PriceHistories);
            }

            return histories;
        }

        /// <summary>
        /// The tooltip has six lines: date, marketplace, shop, price, shipping and product ID.
        /// "Prime" is appended to the shop line whenever Prime is non-empty. Price and shipping are
        /// rounded to two places using Math.Round's default rule, where midpoints go to the even
        /// digit.
        /// </summary>
        private void AddToolTipToSeriesPoint(DataPoint point, PriceHistory history)
        {
            var datum = string.Format(Resources.Preisvergleich.Preisverlauf_ToolTip_Datum, history.Datum);
            var marketplace = string.Format(Resources.Preisvergleich.Preisverlauf_ToolTip_Marktplatz, history.Plattform.Marktplatz);
            var shopname = string.Format(Resources.Preisvergleich.Preisverlauf_ToolTip_Shopnamen, history.Shop, string.IsNullOrEmpty(history.Prime) ? string.Empty : "Prime");
            var preis = string.Format(Resources.Preisvergleich.Preisverlauf_ToolTip_Preis, Math.Round(history.Preis, 2));
            var versand = string.Format(Resources.Preisvergleich.Preisverlauf_ToolTip_Versandkosten, Math.Round(history.Versand, 2));
            var artikelId = string.Format(Resources.Preisvergleich.Preisverlauf_ToolTip_ArtikelID, history.cProductId);

            point.ToolTip = $"{datum}\n" +
                            $"{marketplace}\n" +
                            $"{shopname}\n" +
                            $"{preis}\n" +
                            $"{versand}\n" +
                            $"{artikelId}";
        }

        private void InitializeChartSeries(string prime)
        {
            // The series is drawn only if the chart holds an area with exactly this name.
            ChartArea = "WebshopPreisvergleichChartArea";

            // A non-empty Prime marks the series with a dashed line.
            if (!string.IsNullOrEmpty(prime))
            {
                BorderWidth = 2;
                BorderDashStyle = ChartDashStyle.Dash;
            }

            ChartType = SeriesChartType.Line;
            XValueType = ChartValueType.Date;
            YValueType = ChartValueType.String;
        }

        /// <summary>
        /// Weekly grouping goes through ProcessHistoryForWeekly. Daily, monthly and yearly grouping
        /// use the date formatted as yyyy-MM-dd, yyyy-MM or yyyy as the key. Any other interval
        /// value returns the filtered entries ungrouped, so several entries on one day are then
        /// reduced to the first by GetCharSeriesPoints.
        /// </summary>
        private List<PriceHistory> ProcessHistoryDataProBaustein(List<PriceHistory> histories, IntervallChart checkedIntervallButton, PreisauswahlChart checkedPreisauswahlButton)
        {
            IEnumerable<IGrouping<string, PriceHistory>> groupedHistory = null;
            switch (checkedIntervallButton)
            {
                case IntervallChart.Woechentlich:
                    return ProcessHistoryForWeekly(histories, checkedPreisauswahlButton);
                case IntervallChart.Taeglich:
                    groupedHistory = histories.GroupBy(a => a.Datum.ToString("yyyy-MM-dd"),
                        a => a);
                    break;
                case IntervallChart.Monatlich:
                    groupedHistory = histories.GroupBy(a => a.Datum.ToString("yyyy-MM"),
                        a => a);
                    break;
                case IntervallChart.Jaehrlich:
                    groupedHistory = histories.GroupBy(a => a.Datum.ToString("yyyy"),
                        a => a);
                    break;
            }

            if (groupedHistory != null)
            {
                return ProcessCheckedGrouping(checkedPreisauswahlButton, groupedHistory);
            }

            return histories;
        }

        /// <summary>
        /// Reduces each group to one entry: the lowest total, an average, or the highest total. Any
        /// other selection throws ArgumentOutOfRangeException. The result is sorted newest first by
        /// date.
        /// </summary>
        private List<PriceHistory> ProcessCheckedGrouping(PreisauswahlChart checkedPreisauswahlButton, IEnumerable<IGrouping<string, PriceHistory>> groupedHistory)
        {
            var processedHistories = new List<PriceHistory>();
            foreach (var group in groupedHistory)
            {
                // For the average, a copy of the first entry of the group carries the averaged
                // values, so its date and marketplace are what the tooltip shows, and the cached
                // entry keeps its own shop and prices.
                PriceHistory history = group.FirstOrDefault();
                var historyList = group.ToList();
                switch (checkedPreisauswahlButton)
                {
                    case PreisauswahlChart.Guenstigste:
                        // OrderBy is stable, so among equal totals the cheapest pick is the
                        // earliest in group order, and the most expensive pick below is the
                        // latest.
                        history = historyList.OrderBy(a => a.Gesamt).First();
                        break;
                    case PreisauswahlChart.Durchschnitt:
                        // Example: two entries with totals 10 and 14 and shipping 2 and 4 give an
                        // average entry with total 12 and shipping 3.
                        history = new PriceHistory
                        {
                            Datum = history.Datum,
                            Plattform = history.Plattform,
                            Prime = history.Prime,
                            cProductId = history.cProductId,
                            Shop = "DURCHSCHNITT(d)",
                            Preis = historyList.Average(a => a.Preis),
                            Versand = historyList.Average(a => a.Versand),
                            Gesamt = historyList.Average(a => a.Gesamt)
                        };
                        break;
                    case PreisauswahlChart.Teuerste:
                        history = historyList.OrderBy(a => a.Gesamt).Last();
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }

                processedHistories.Add(history);
            }

            return processedHistories.OrderByDescending(a => a.Datum).ToList();
        }

        /// <summary>
        /// Entries are split by year first and then by week number. Weeks start on Monday, and
        /// under CalendarWeekRule.FirstDay the first day of a year always falls in week 1, so a
        /// week spanning two years becomes two groups. Each year's result is sorted newest first,
        /// but the years stay in the order they first appear.
        /// </summary>
        private List<PriceHistory> ProcessHistoryForWeekly(List<PriceHistory> histories, PreisauswahlChart checkedPreisauswahlButton)
        {
            var processedHistories = new List<PriceHistory>();
            foreach (var groupedHistory in histories.GroupBy(a => a.Datum.ToString("yyyy"), a => a))
            {
                var weeklyGroup = groupedHistory.GroupBy(a => CultureInfo.InvariantCulture.Calendar.GetWeekOfYear(a.Datum, CalendarWeekRule.FirstDay, DayOfWeek.Monday).ToString(CultureInfo.InvariantCulture), a => a);
                processedHistories.AddRange(ProcessCheckedGrouping(checkedPreisauswahlButton, weeklyGroup));
            }

            return processedHistories;
        }

        /// <summary>
        /// Both bounds are inclusive. When DatumBis holds only a date it parses to midnight, so
        /// entries with a later time on the end day are left out.
        /// </summary>
        private List<PriceHistory> GetPriceHistoryForGrid(DateTime von, DateTime bis, List<PriceHistory> histories)
        {
            return histories.Where(a => von <= a.Datum && a.Datum <= bis).ToList();
        }

        /// <summary>
        /// For a null or empty list the current local time is returned, so the caller's backfill
        /// check compares the requested start against now.
        /// </summary>
        private DateTime GetMinDate(List<PriceHistory> priceHistories)
        {
            if (priceHistories != null && priceHistories.Any())
            {
                return priceHistories.Min(a => a.Datum);
            }

            return DateTime.Now;
        }
    }
}
