/*
 * A Windows Forms chart that turns pivot-style row lists into one series per value column. It
 * keeps a custom legend showing each series' colour and name, plus its mean, maximum and minimum
 * unless a short legend is requested. Data arrives through the Vorlage property, which builds a
 * title, replaces all series via addObjectList and applies the template's stored display settings,
 * or through addVorlage and addObjectList with bAdd set, which stack further lists onto the
 * existing ones. A non-null Tag holding the palette colour marks a data series, while trend lines
 * have none; legend items carry their series in Tag so that clicks can toggle them. Printing,
 * saving and the maximized window rebuild the chart into a fresh instance with larger fonts, so
 * legend toggles and hidden points do not carry over.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms.DataVisualization.Charting;
using System.Windows.Forms;
using prireTec;
using prireTec.classes.solsaTec;
using mellaRel;

namespace talteNor.Statistik
{
    /// <summary>
    /// Hides the control from the Windows Forms designer toolbox.
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    public class cylatroChart : System.Windows.Forms.DataVisualization.Charting.Chart
    {
        #region Properties

        /// <summary>
        /// Container created in InitializeComponent and released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Point size used for axis labels, titles, pie labels and the hand-drawn title whenever a
        /// copy is rendered for printing, saving or the maximized window.
        /// </summary>
        private int nLabelFontSizeForPrintAndSave = 20;
        private SeriesChartType oChartType;
        /// <summary>
        /// Last image rendered by getChartImage. PrintPage reuses it when set, so a print after a
        /// save prints that saved rendering rather than a new one.
        /// </summary>
        private Image oOriginalImage;
        /// <summary>
        /// The single chart area. loadChartSettings and Area3dStyle change its 3D options through
        /// this field rather than through ChartAreas.
        /// </summary>
        private ChartArea oChartArea = new ChartArea();
        private Boolean bArea3dStyle;
        private Boolean bShowTrendLines;
        private Boolean bTransparent;
        /// <summary>
        /// Screen font for legend headers and cells; oLegendFontPrinting replaces it on rendered
        /// copies.
        /// </summary>
        private Font oLegendFont = new Font("Arial", 10);
        private Font oLegendFontPrinting = new Font("Arial", 20);

        /// <summary>
        /// Palette of 26 colours handed out in order to new data series, starting again at the
        /// first after the last.
        /// </summary>
        private Color[] Colors_arr = { 
                                        Color.DodgerBlue, Color.FromArgb(79, 180, 52), Color.FromArgb(255, 207, 72),
                                        Color.OrangeRed, Color.DeepPink, Color.Orchid, Color.Tomato, Color.LimeGreen,
                                        Color.LightBlue, Color.Orange, Color.Aquamarine, Color.GreenYellow, 
                                        Color.Brown, Color.Gold, Color.CornflowerBlue, Color.Chocolate, Color.Chartreuse, 
                                        Color.Red, Color.Cyan, Color.DarkCyan, Color.DarkGoldenrod, Color.DarkKhaki, 
                                        Color.DarkOrange, Color.DeepSkyBlue, Color.LawnGreen, Color.PaleVioletRed
                                    };
        /// <summary>
        /// Next palette slot; reset to 0 whenever addObjectList replaces the data.
        /// </summary>
        private int nColorIndex = 0;
        /// <summary>
        /// Read only while legend columns and items are built, so changing it later leaves existing
        /// items as they are.
        /// </summary>
        private Boolean bShowShortLegend;

        /// <summary>
        /// Holds the points of series hidden through the legend, keyed by series name; created on
        /// first use through SeriesInvisible.
        /// </summary>
        private Dictionary<string, Series> lSeriesInvisible;
        private cylatroObjectList<cylatroObject> lPivotObjectList;
        /// <summary>
        /// Every object list currently shown, in the order added; MaximizedChart and
        /// MergedObjectList read it.
        /// </summary>
        private List<cylatroObjectList<cylatroObject>> lObjectLists;
        private cylatroStatistikvorlage oVorlage;
        /// <summary>
        /// Templates stacked on through addVorlage. They are replayed onto each maximized copy and
        /// cleared when Vorlage is assigned.
        /// </summary>
        private List<cylatroStatistikvorlage> lWeitereVorlagen;

        #endregion

        #region Constructors

        /// <summary>
        /// Delegates to the main constructor with a full legend.
        /// </summary>
        public cylatroChart() : this(false) { }

        /// <summary>
        /// Builds one chart area and a legend named Default whose columns are filled by the custom
        /// legend items that addObjectList creates; a short legend gets only the symbol and name
        /// columns with blank headers.
        /// </summary>
        public cylatroChart(Boolean bShortLegend = false)
        {
            InitializeComponent();
            lObjectLists = new List<cylatroObjectList<cylatroObject>>();
            bShowShortLegend = bShortLegend;
            ChartAreas.Add(oChartArea);

            // VariableCount lets the label interval change with the chart size. Labels are turned
            // 90 degrees and auto-fitted so long category names fit.
            ChartAreas[0].AxisX.IntervalAutoMode = IntervalAutoMode.VariableCount;
            ChartAreas[0].ShadowColor = Color.Transparent;
            ChartAreas[0].ShadowOffset = 50;
            ChartAreas[0].AxisX.LabelStyle.Angle = 90;
            ChartAreas[0].AxisX.IsLabelAutoFit = true;

            // MouseDown toggles series through legend clicks; Customize runs before each render.
            this.MouseDown += new MouseEventHandler(cylatroChart_MouseDown);
            this.MouseMove += new MouseEventHandler(cylatroChart_MouseMove);
            this.Customize += new EventHandler(cylatroChart_Customize);

            // Every other method looks this legend up by the name Default, so the name must stay
            // in step with them.
            Legends.Add("Default");
            LegendCellColumn oLegendColumn = new LegendCellColumn();
            oLegendColumn.ColumnType = LegendCellColumnType.SeriesSymbol;
            oLegendColumn.HeaderText = (bShortLegend) ? "" : "Auffächerung";
            oLegendColumn.HeaderFont = oLegendFont;
            oLegendColumn.HeaderBackColor = Color.WhiteSmoke;
            oLegendColumn.Alignment = ContentAlignment.MiddleLeft;
            Legends["Default"].CellColumns.Add(oLegendColumn);
            LegendCellColumn oLegendColumnText = new LegendCellColumn();
            oLegendColumnText.ColumnType = LegendCellColumnType.Text;
            oLegendColumnText.HeaderText = (bShortLegend) ? "" : "Name";
            oLegendColumnText.HeaderFont = oLegendFont;
            oLegendColumnText.HeaderBackColor = Color.WhiteSmoke;
            oLegendColumnText.Alignment = ContentAlignment.MiddleLeft;
            Legends["Default"].CellColumns.Add(oLegendColumnText);
            // The statistic columns only supply headers; the values come from the cells each
            // legend item adds in addObjectList, in the same order: mean, max, min.
            if (!bShortLegend)
            {
                LegendCellColumn oLegendColumnAvg = new LegendCellColumn();
                oLegendColumnAvg.HeaderText = "Ø";
                oLegendColumnAvg.HeaderFont = oLegendFont;
                oLegendColumnAvg.Name = "AvgColumn";
                oLegendColumnAvg.HeaderBackColor = Color.WhiteSmoke;
                oLegendColumnAvg.Alignment = ContentAlignment.MiddleRight;
                Legends["Default"].CellColumns.Add(oLegendColumnAvg);
                LegendCellColumn oLegendColumnMax = new LegendCellColumn();
                oLegendColumnMax.HeaderText = "Max";
                oLegendColumnMax.HeaderFont = oLegendFont;
                oLegendColumnMax.Name = "MaxColumn";
                oLegendColumnMax.HeaderBackColor = Color.WhiteSmoke;
                oLegendColumnMax.Alignment = ContentAlignment.MiddleRight;
                Legends["Default"].CellColumns.Add(oLegendColumnMax);
                LegendCellColumn oLegendColumnMin = new LegendCellColumn();
                oLegendColumnMin.HeaderText = "Min";
                oLegendColumnMin.HeaderFont = oLegendFont;
                oLegendColumnMin.Name = "minColumn";
                oLegendColumnMin.HeaderBackColor = Color.WhiteSmoke;
                oLegendColumnMin.Alignment = ContentAlignment.MiddleRight;
                Legends["Default"].CellColumns.Add(oLegendColumnMin);
            }
        }

        /// <summary>
        /// Runs the parameterless chain first, then assigns Vorlage, which titles the chart, loads
        /// the rows and applies the settings.
        /// </summary>
        public cylatroChart(cylatroStatistikvorlage oVorlage) : this()
        {
            Vorlage = oVorlage;
        }

        #endregion

        #region public methods

        /// <summary>
        /// Turns each row into one X position and each value column into one series. Without bAdd,
        /// all stored lists, series, legend items and the palette position are reset first; with
        /// bAdd, new series are appended. With bIgnoreZeroValue, a value of zero or less is
        /// replaced by the last value kept.
        /// </summary>
        public void addObjectList(cylatroObjectList<cylatroObject> lPivotObjectList, Boolean bAdd = false, Boolean bIgnoreZeroValue = false)
        {
            this.lPivotObjectList = lPivotObjectList;
            
            if (!bAdd)
            {
                lObjectLists.Clear();
                Series.Clear();
                if (Legends.Count > 0) Legends["Default"].CustomItems.Clear();
                nColorIndex = 0;
            }

            // A null or empty list leaves the chart empty (or unchanged when adding) apart from
            // ResetAutoValues.
            if (lPivotObjectList != null && lPivotObjectList.getCount() > 0)
            {
                lObjectLists.Add(lPivotObjectList);
                Series oSeries;
                // The first row's member order defines the columns, and every row is then indexed
                // with these same keys.
                cylatroObject oObject = lPivotObjectList.lObject[0];
                Boolean bFirst = true;
                // Starts at 0 and only falls, so the Y axis minimum becomes 0 or the lowest point.
                // For example, it becomes -12 when one series dips to -12, and stays 0 when all
                // values are positive.
                double dMinValue = 0;
                double dLastSeriesValue = 0;
                string strFirstKey = "";
                // Mean of each new series, used to order the series by descending mean when the
                // data is replaced.
                Dictionary<Series, double> dSeriesSortHelper = new Dictionary<Series, double>();


                foreach (KeyValuePair<string, cylatroMember> keyValuePair in oObject.Members)
                {
                    // Columns named rownum are skipped by a case-insensitive match.
                    if (keyValuePair.Key.ToLower() != "rownum")
                    {
                        string strLegendname = cylatroStatistikvorlage.ersetzeSonderzeichen(keyValuePair.Key);
                        // The first counted column falls to the else branch and becomes the key
                        // for X values. Columns named Gesamt or Ø never become a series.
                        if (!bFirst && strLegendname != "Gesamt" && strLegendname != "Ø")
                        {
                            oSeries = new Series(strLegendname);
                            for (int i = 0; i < lPivotObjectList.lObject.Count; i++)
                            {
                                // Rows whose X value is Summe or Ø are left out of every series.
                                if (lPivotObjectList.lObject[i].Members[strFirstKey].getWert() != "Summe" && lPivotObjectList.lObject[i].Members[strFirstKey].getWert() != "Ø")
                                {
                                    if (Convert.ToDouble(lPivotObjectList.lObject[i].Members[keyValuePair.Key].getWert()) > 0 || !bIgnoreZeroValue)
                                    {
                                        oSeries.Points.AddXY(lPivotObjectList.lObject[i].Members[strFirstKey].getWert(), Convert.ToDouble(lPivotObjectList.lObject[i].Members[keyValuePair.Key].getWert()));
                                        dLastSeriesValue = Convert.ToDouble(lPivotObjectList.lObject[i].Members[keyValuePair.Key].getWert());    
                                    }
                                    else
                                    {
                                        oSeries.Points.AddXY(lPivotObjectList.lObject[i].Members[strFirstKey].getWert(), dLastSeriesValue);
                                    }
                                }
                            }
                            // Tag holds the original colour: a non-null Tag marks a data series
                            // (trend lines have none) and lets the Transparent setting restore the
                            // colour.
                            oSeries.Tag = oSeries.Color = Colors_arr[nColorIndex];
                            oSeries.ToolTip = "Wert: #VAL";
                            oSeries.LabelToolTip = "Wert: #VAL";
                            // The built-in legend entry is hidden; the custom LegendItem built
                            // below stands in for it.
                            oSeries.IsVisibleInLegend = false;
                            oSeries["PieLabelStyle"] = "Outside";
                            Boolean bAdded = false;
                            int nConflictCount = 1;
                            // Series.Add throws ArgumentException on a duplicate name, so the name
                            // gets a counter suffix: Name, then Name_1, then Name_2. Each retry
                            // drops the previous suffix before adding the next.
                            while (!bAdded)
                            {
                                try
                                {
                                    Series.Add(oSeries);
                                    bAdded = true;
                                }
                                catch (ArgumentException)
                                {
                                    oSeries.Name = oSeries.Name.Replace(String.Format("_{0}", nConflictCount - 1), "") + String.Format("_{0}", nConflictCount.ToString());
                                    nConflictCount++;
                                }
                            }

                            // Half-transparent swatch. Tag links the item back to its series for
                            // the click handler.
                            LegendItem oLegendItem = new LegendItem();
                            oLegendItem.Color = Color.FromArgb(128, oSeries.Color);
                            oLegendItem.Name = oLegendItem.SeriesName = oSeries.Name;
                            oLegendItem.Tag = oSeries;
                            LegendCell oLegendCell = new LegendCell(LegendCellType.SeriesSymbol, "", ContentAlignment.MiddleCenter);
                            oLegendCell.Alignment = ContentAlignment.MiddleLeft;
                            oLegendCell.Font = oLegendFont;
                            oLegendCell.ToolTip = "Sie können einzelne Elemente der Legende mit einem Linksklick auf die Farbe ausblenden.";
                            oLegendItem.Cells.Add(oLegendCell);
                            oLegendCell = new LegendCell(LegendCellType.Text, oSeries.Name, ContentAlignment.MiddleCenter);
                            oLegendCell.Alignment = ContentAlignment.MiddleLeft;
                            oLegendCell.Font = oLegendFont;
                            oLegendItem.Cells.Add(oLegendCell);
                            if (!ShowShortLegend)
                            {
                                // Statistics.Mean looks the series up by name, so it only works
                                // after the Add loop has put the series into the chart. The mean
                                // is rounded to two places with halves away from zero (2.125
                                // becomes 2.13). Max and min are shown unrounded, and an empty
                                // series shows 0 or 0.00.
                                oLegendCell = new LegendCell(LegendCellType.Text, Math.Round((oSeries.Points.Count > 0) ? (double)DataManipulator.Statistics.Mean(oSeries.Name) : 0, 2, MidpointRounding.AwayFromZero).ToString(), ContentAlignment.MiddleCenter);
                                oLegendCell.Alignment = ContentAlignment.MiddleRight;
                                oLegendCell.Font = oLegendFont;
                                oLegendItem.Cells.Add(oLegendCell);
                                oLegendCell = new LegendCell(LegendCellType.Text, (oSeries.Points.Count > 0) ? oSeries.Points.FindMaxByValue().YValues[0].ToString() : "0.00", ContentAlignment.MiddleCenter);
                                oLegendCell.Alignment = ContentAlignment.MiddleRight;
                                oLegendCell.Font = oLegendFont;
                                oLegendItem.Cells.Add(oLegendCell);
                                oLegendCell = new LegendCell(LegendCellType.Text, (oSeries.Points.Count > 0) ? oSeries.Points.FindMinByValue().YValues[0].ToString() : "0.00", ContentAlignment.MiddleCenter);
                                oLegendCell.Alignment = ContentAlignment.MiddleRight;
                                oLegendCell.Font = oLegendFont;
                                oLegendItem.Cells.Add(oLegendCell);
                            }

                            // A series without points counts as 0 here, which cannot lower the
                            // minimum.
                            if (dMinValue > ((oSeries.Points.Count > 0) ? oSeries.Points.FindMinByValue().YValues[0] : 0))
                            {
                                dMinValue = (oSeries.Points.Count > 0) ? oSeries.Points.FindMinByValue().YValues[0] : 0;
                            }

                            dSeriesSortHelper.Add(oSeries, (oSeries.Points.Count > 0) ? DataManipulator.Statistics.Mean(oSeries.Name) : 0);
                            if (Legends.Count > 0)
                            {
                                Legends["Default"].CustomItems.Add(oLegendItem);
                            }
                            // Wraps after the last of the 26 colours, so the 27th series reuses
                            // the first colour.
                            if (Colors_arr.Length - 1 <= nColorIndex)
                            {
                                nColorIndex = 0;
                            }
                            else
                            {
                                nColorIndex++;
                            }
                        }
                        else
                        {
                            strFirstKey = strLegendname;
                        }
                        bFirst = false;
                    }
                    // This block sits inside the column loop, so after each column the series are
                    // cleared and re-added by descending mean; after the last column, all series
                    // are in that order. Legend items keep their insertion order. When adding,
                    // series stay in insertion order and the Y minimum is left unchanged.
                    if (!bAdd)
                    {
                        Series.Clear();
                        var Result = from oSeries2 in dSeriesSortHelper
                                     orderby oSeries2.Value descending
                                     select new { Key = oSeries2.Key};

                        foreach (var oValue in Result)
                        {
                            Series.Add(oValue.Key);
                        }

                        ChartAreas[0].AxisY.Minimum = dMinValue;
                    }
                }
            }

            // Makes the axes recompute their automatic ranges for the new points.
            ResetAutoValues();
        }

        /// <summary>
        /// Either shows a print dialog and prints through PrintDocument_PrintPage, or asks for a
        /// file name and saves a freshly rendered image there.
        /// </summary>
        public void exportChart(Boolean bPrint)
        {
            ChartImageFormat oFormat = ChartImageFormat.Png;
            SaveFileDialog oSaveFileDialog = new SaveFileDialog();
            if (!bPrint)
            {
                oSaveFileDialog.Filter = "Bitmap (*.bmp)|*.bmp|JPEG (*.jpg)|*.jpg|EMF (*.emf)|*.emf|PNG (*.png)|*.png|SVG (*.svg)|*.svg|GIF (*.gif)|*.gif|TIFF (*.tif)|*.tif";
                // FilterIndex is one-based, so 2 preselects JPEG.
                oSaveFileDialog.FilterIndex = 2;
                oSaveFileDialog.RestoreDirectory = true;

                if (oSaveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // The extension picks the render format. The .svg filter and any unlisted
                    // extension keep the Png default.
                    switch (Path.GetExtension(oSaveFileDialog.FileName).ToLower())
                    {
                        case ".bmp":
                            oFormat = ChartImageFormat.Bmp;
                            break;
                        case ".jpg":
                            oFormat = ChartImageFormat.Jpeg;
                            break;
                        case ".emf":
                            oFormat = ChartImageFormat.Emf;
                            break;
                        case ".gif":
                            oFormat = ChartImageFormat.Gif;
                            break;
                        case ".png":
                            oFormat = ChartImageFormat.Png;
                            break;
                        case ".tif":
                            oFormat = ChartImageFormat.Tiff;
                            break;
                    }
                }
            }

            if (bPrint)
            {
                PrintDocument oPrintDocument = new PrintDocument();
                PrintDialog oPrintDialog = new PrintDialog();
                
                oPrintDialog.UseEXDialog = true;
                oPrintDocument.PrintPage += new PrintPageEventHandler(PrintDocument_PrintPage);
                oPrintDialog.Document = oPrintDocument;

                // Printing starts only on OK; the page image is produced in the PrintPage handler.
                if (oPrintDialog.ShowDialog() == DialogResult.OK)
                {
                    oPrintDocument.Print();
                }
            }
            else
            {
                // The rendered image is also cached in oOriginalImage for later prints. After a
                // cancelled dialog FileName is empty and nothing is written.
                oOriginalImage = getChartImage(oFormat);
                if (oSaveFileDialog.FileName.Length > 0)
                {
                    // Image.Save with only a path takes the encoder from the image's own format,
                    // not from the extension.
                    oOriginalImage.Save(oSaveFileDialog.FileName);
                }
            }
        }

        /// <summary>
        /// Appends another template's rows as extra series and reapplies that template's settings
        /// to all series, including earlier ones. It also records the template so maximized copies
        /// repeat it. A null template is ignored.
        /// </summary>
        public void addVorlage(cylatroStatistikvorlage oStatistikVorlage)
        {
            if (oStatistikVorlage != null)
            {
                if (lWeitereVorlagen == null)
                {
                    lWeitereVorlagen = new List<cylatroStatistikvorlage>();
                }

                addObjectList(oStatistikVorlage.getPivotRows(), true);
                loadChartSettings(oStatistikVorlage);
                lWeitereVorlagen.Add(oStatistikVorlage);
            }
        }

        #endregion

        #region private methods

        /// <summary>
        /// Applies each named setting in list order, either to the chart area or to every data
        /// series (Tag set); trend lines fail the Tag test and unknown names are ignored. A null
        /// template does nothing.
        /// </summary>
        private void loadChartSettings(cylatroStatistikvorlage oVorlage)
        {
            if (oVorlage != null)
            {
                foreach (cylatroStatistikvorlagecharteinstellung oEinstellung in oVorlage.ChartEinstellungen)
                {
                    switch (oEinstellung.cName)
                    {
                        case "3DAktiv":
                            oChartArea.Area3DStyle.Enable3D = Convert.ToBoolean(oEinstellung.cValue);
                            break;
                        case "TRENDANZEIGEN":
                            // Goes through the ShowTrendLines setter, so trend series are added or
                            // removed right here. Settings listed later that loop over Series
                            // still skip them because their Tag is null.
                            ShowTrendLines = Convert.ToBoolean(oEinstellung.cValue);
                            break;
                        case "RotationHorizontal":
                            oChartArea.Area3DStyle.Rotation = Convert.ToInt32(oEinstellung.cValue);
                            break;
                        case "RotationVertikal":
                            oChartArea.Area3DStyle.Inclination = Convert.ToInt32(oEinstellung.cValue);
                            break;
                        case "Diagrammtyp":
                            foreach (Series oSerie in Series)
                            {
                                if (oSerie.Tag != null)
                                {
                                    // The stored number is cast straight to SeriesChartType; the
                                    // field behind the ChartType property is not updated.
                                    oSerie.ChartType = (SeriesChartType)Convert.ToInt32(oEinstellung.cValue);
                                }
                            }
                            break;
                        case "GRAPHENTIEFE":
                            oChartArea.Area3DStyle.PointGapDepth = Convert.ToInt32(oEinstellung.cValue);
                            break;
                        case "KOORDINATENTIEFE":
                            oChartArea.Area3DStyle.PointDepth = Convert.ToInt32(oEinstellung.cValue);
                            break;
                        case "PERSPEKTIVE":
                            oChartArea.Area3DStyle.Perspective = Convert.ToInt32(oEinstellung.cValue);
                            break;
                        case "Transparent":
                            foreach (Series oSerie in Series)
                            {
                                if (oSerie.Tag != null)
                                {
                                    // A value above 0 becomes the alpha of the current colour, and
                                    // FromArgb throws above 255. A value of 0 or less restores the
                                    // colour kept in Tag.
                                    oSerie.Color = ((Convert.ToInt32(oEinstellung.cValue) > 0)) ? Color.FromArgb(Convert.ToInt32(oEinstellung.cValue), oSerie.Color) : (Color)oSerie.Tag;
                                }
                            }
                            break;
                        case "Linienbreite":
                            foreach (Series oSerie in Series)
                            {
                                if (oSerie.Tag != null)
                                {
                                    oSerie.BorderWidth = Convert.ToInt32(oEinstellung.cValue);
                                }
                            }
                            break;
                        case "SaeulenStattBalken":
                            foreach (Series oSerie in Series)
                            {
                                if (oSerie.Tag != null)
                                {
                                    // True draws bars and columns as cylinders; false returns to
                                    // the default style.
                                    oSerie["DrawingStyle"] = Convert.ToBoolean(oEinstellung.cValue) ? "Cylinder" : "Default";
                                }
                            }

                            break;
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Renders a fresh maximized copy at 1920 by 1200 with print fonts, then draws the logo and
        /// this chart's first title onto the bitmap. The copy's own titles are removed so the title
        /// appears only once.
        /// </summary>
        private Image getChartImage(ChartImageFormat oFormat)
        {
            // The stream is not disposed because an image loaded with Image.FromStream needs its
            // stream open for as long as the image is used.
            MemoryStream oMemoryStream = new MemoryStream();
            cylatroChart oMaximizedChart = MaximizedChart;
            Font oTitleFont = new Font("Arial", nLabelFontSizeForPrintAndSave);

            oMaximizedChart.Size = new System.Drawing.Size(1920, 1200);
            oMaximizedChart.Titles.Clear();
            oMaximizedChart.Legends[0].Font = oLegendFontPrinting;
            oMaximizedChart.Legends[0].TitleFont = oLegendFontPrinting;
            foreach (LegendCellColumn oCell in oMaximizedChart.Legends[0].CellColumns)
            {
                oCell.Font = oLegendFontPrinting;
                oCell.HeaderFont = oLegendFontPrinting;
            }

            foreach (LegendItem oLegendItem in oMaximizedChart.Legends[0].CustomItems)
            {
                foreach (LegendCell oLegendCell in oLegendItem.Cells)
                {
                    oLegendCell.Font = oLegendFontPrinting;
                }
            }
            
            foreach (ChartArea oChartArea in oMaximizedChart.ChartAreas)
            {
                // Stops auto-fit from shrinking axis labels below 20 points.
                oChartArea.AxisY.LabelAutoFitMinFontSize = oChartArea.AxisY2.LabelAutoFitMinFontSize = oChartArea.AxisX.LabelAutoFitMinFontSize = oChartArea.AxisX2.LabelAutoFitMinFontSize = 20;
            }

            foreach (Series oSeries in oMaximizedChart.Series)
            {
                if (oSeries.ChartType == SeriesChartType.Pie || oSeries.ChartType == SeriesChartType.Doughnut)
                {
                    oSeries.Font = new Font("Arial", nLabelFontSizeForPrintAndSave); 
                }
            }

            oMaximizedChart.SaveImage(oMemoryStream, oFormat);
            oOriginalImage = Image.FromStream(oMemoryStream);
            Graphics g = Graphics.FromImage(oOriginalImage);
            Bitmap oImage = mellaRel.Properties.Resources.powered_by_cylatro;
            oImage.MakeTransparent();
            // The logo is drawn at a third of its size, centred, 10 pixels above the bottom. For
            // example, a 600 by 150 logo on a 1920 by 1200 image is drawn 200 by 50 at x 860, y
            // 1140.
            g.DrawImage(oImage, (oOriginalImage.Width - oImage.Width / 3) / 2, oOriginalImage.Height - oImage.Height / 3 - 10, oImage.Width / 3, oImage.Height / 3);
            if (Titles.Count > 0)
            {
                // Centred by its measured width, 10 pixels from the top. The text is taken from
                // this chart's titles, not the copy's.
                SizeF oSizeF = g.MeasureString(Titles[0].Text, oTitleFont);
                g.DrawString(Titles[0].Text, oTitleFont, Brushes.Black, oOriginalImage.Width / 2 - oSizeF.Width / 2, 10);
            }
            return oOriginalImage;
        }

        /// <summary>
        /// Hides or shows a series' data by moving its points into or out of SeriesInvisible.
        /// Hiding clears the real series so its points no longer draw; showing appends the stored
        /// points back and drops the entry. The caller flips Enabled separately.
        /// </summary>
        private void clickedSeriesLegendItem(Series oSeries)
        {
            if (SeriesInvisible.ContainsKey(oSeries.Name))
            {
                foreach (DataPoint oDataPoint in SeriesInvisible[oSeries.Name].Points)
                {
                    oSeries.Points.Add(oDataPoint);
                }
                SeriesInvisible.Remove(oSeries.Name);
            }
            else
            {
                // copy series
                Series oSeriesCopyInvisible = new Series();
                // The name doubles as the dictionary key used to find these points again.
                oSeriesCopyInvisible.Name = oSeries.Name;

                // copy series points               
                foreach (DataPoint oPoint in oSeries.Points)
                {
                    oSeriesCopyInvisible.Points.Add(oPoint);
                }

                SeriesInvisible.Add(oSeriesCopyInvisible.Name, oSeriesCopyInvisible);
                oSeries.Points.Clear();
            }
        }

        #endregion

        #region eventhandler

        /// <summary>
        /// Prints oOriginalImage, rendering a PNG copy only when nothing is cached. The image is
        /// scaled to the full printable width and centred vertically.
        /// </summary>
        private void PrintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            if (oOriginalImage == null)
            {
                oOriginalImage = getChartImage(ChartImageFormat.Png);
            }

            if (oOriginalImage != null)
            {
                float fPressWidth;
                float fPressHeight;
                // Width and height are swapped in landscape, treating PrintableArea as given in
                // portrait orientation.
                if (!e.PageSettings.Landscape)
                {
                    fPressWidth = e.PageSettings.PrintableArea.Width;
                }
                else
                {
                    fPressWidth = e.PageSettings.PrintableArea.Height;
                }
                if (!e.PageSettings.Landscape)
                {
                    fPressHeight = e.PageSettings.PrintableArea.Height;
                }
                else
                {
                    fPressHeight = e.PageSettings.PrintableArea.Width;
                }

                // Keeps the aspect ratio. A 1920 by 1200 image on a printable area 800 wide and
                // 1100 high is drawn 500 high, starting at 1100/2 - 500/2 = 300.
                float fImageHeight = oOriginalImage.Height * (fPressWidth / oOriginalImage.Width);

                e.Graphics.DrawImage(oOriginalImage, e.PageSettings.PrintableArea.X, ((fPressHeight / 2) - (fImageHeight / 2)), fPressWidth, fImageHeight);
            }
            else
            {
                // With no image there is nothing to print, so the job is cancelled.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// A press of any mouse button on a legend item toggles that series together with its
        /// trend-line partner.
        /// </summary>
        private void cylatroChart_MouseDown(object sender, MouseEventArgs e)
        {
            HitTestResult oHitTestResult = this.HitTest(e.X, e.Y);
            Series oSeries = null;
            Series oForecastSeries = null;

            if (oHitTestResult != null && oHitTestResult.Object != null && oHitTestResult.Object is LegendItem)
            {
                LegendItem oLegendItem = (LegendItem)oHitTestResult.Object;
                // Data series items carry their series in Tag; trend-line items have none and are
                // looked up by name.
                if (oLegendItem.Tag != null)
                {
                    oSeries = (Series)oLegendItem.Tag;
                }
                else
                {
                    oSeries = Series.FindByName(cylatroStatistikvorlage.ersetzeSonderzeichen(oLegendItem.Name));
                }

                if (oSeries != null)
                {
                    // Points are moved first, then Enabled flips. A disabled series' swatch turns
                    // black, and a re-enabled one gets the full series colour rather than the
                    // half-transparent one.
                    clickedSeriesLegendItem(oSeries);
                    oSeries.Enabled = !oSeries.Enabled;
                    oLegendItem.Color = (oSeries.Enabled) ? oSeries.Color : Color.Black;

                    // A data series finds its partner by appending -TrendLine; a trend line finds
                    // its data series by removing that suffix.
                    if (oSeries.Tag != null)
                    {
                        oForecastSeries = Series.FindByName(cylatroStatistikvorlage.ersetzeSonderzeichen(oSeries.Name) + "-TrendLine");
                    }
                    else
                    {
                        oForecastSeries = Series.FindByName(cylatroStatistikvorlage.ersetzeSonderzeichen(oSeries.Name.Replace("-TrendLine", "")));
                    }
                    if (oForecastSeries != null)
                    {
                        // The partner flips its own state independently, its legend swatch is
                        // recoloured, and its points are moved the same way.
                        oForecastSeries.Enabled = !oForecastSeries.Enabled;
                        if (Legends.Count > 0)
                        {
                            foreach (LegendItem oLegendItemForeCast in Legends[0].CustomItems)
                            {
                                if (oLegendItemForeCast.Name == oForecastSeries.Name)
                                {
                                    oLegendItemForeCast.Color = (oForecastSeries.Enabled) ? oForecastSeries.Color : Color.Black;
                                }
                            }
                        }
                        clickedSeriesLegendItem(oForecastSeries);
                    }
                }
            }
        }

        private void cylatroChart_MouseMove(object sender, MouseEventArgs e)
        {
            HitTestResult oHitTestResult = this.HitTest(e.X, e.Y);
            if (Series.Count > 0 && oHitTestResult.PointIndex > 0)
            {
                SeriesChartType oChartType = Series[0].ChartType;
            }
        }

        private void cylatroChart_Customize(object sender, EventArgs e)
        {
            foreach (Series oSeries in Series)
            {
                oSeries.Color = bTransparent ? Color.FromArgb(128, oSeries.Color) : oSeries.Color;
            }
        }

        #endregion

        #region properties

        /// <summary>
        /// Sets every series whose name does not contain -trendline, compared case-insensitively.
        /// The getter only returns what was last assigned here.
        /// </summary>
        public SeriesChartType ChartType
        {
            get { return oChartType; }
            set
            {
                foreach (Series oSeries in Series)
                {
                    if (oSeries.Name.ToLower().IndexOf("-trendline") < 0)
                    {
                        oSeries.ChartType = value;
                    }
                }
                oChartType = value;
            }
        }

        /// <summary>
        /// Mirrors the value into the chart area's Enable3D; the 3DAktiv setting can change
        /// Enable3D without touching this field.
        /// </summary>
        public Boolean Area3dStyle
        {
            get {return bArea3dStyle;}
            set { bArea3dStyle = oChartArea.Area3DStyle.Enable3D = value; }
        }

        /// <summary>
        /// Adds one linear forecast series per data series with at least two points that has no
        /// trend line yet, or removes all series with a null Tag. The legend is rebuilt from its
        /// items (when switching off, only the Tag-bearing ones) plus any new trend-line items.
        /// </summary>
        public Boolean ShowTrendLines
        {
            get { return bShowTrendLines; }
            set
            {
                // Snapshots let the loops below add and remove series and legend items without
                // changing the collections they iterate.
                var oSeriesT = this.Series.ToList();
                List<LegendItem> oLegendItems = null;
                if (Legends.Count > 0)
                {
                    oLegendItems = Legends["Default"].CustomItems.ToList();
                    foreach (LegendItem oLegendItem in Legends["Default"].CustomItems)
                    {
                        // When switching off, legend items without a Tag, which are the trend-line
                        // items, are dropped from the snapshot.
                        if (oLegendItem.Tag == null && !value)
                        {
                            oLegendItems.Remove(oLegendItem);
                        }
                    }
                }

                Series oForecastSeries;
                string strA = "Linear";
                string strB = "1";
                string strC = "false";
                string strD = "false";
                // Forecasting parameters: linear regression projected one period ahead, with no
                // error bands.
                string strCode = strA + ',' + strB + ',' + strC + ',' + strD;
                LegendItem oLegendItemForeCast;
                LegendCell oCell;

                if (value)
                {
                    foreach (Series oSeries in oSeriesT)
                    {
                        // Only data series with at least two points and no existing trend line
                        // qualify, so turning this on twice adds nothing.
                        if (oSeries.Tag != null && oSeries.Points.Count > 1 && Series.FindByName(cylatroStatistikvorlage.ersetzeSonderzeichen(oSeries.Name) + "-TrendLine") == null)
                        {
                            // No Tag is set, which is what marks this series as a trend line
                            // everywhere else.
                            oForecastSeries = new Series(cylatroStatistikvorlage.ersetzeSonderzeichen(oSeries.Name) + "-TrendLine");
                            oForecastSeries.ChartType = SeriesChartType.Line;
                            oForecastSeries.BorderWidth = 3;
                            oForecastSeries.Color = oSeries.Color;
                            oForecastSeries.IsVisibleInLegend = false;

                            Series.Add(oForecastSeries);

                            if (Legends.Count > 0)
                            {
                                oLegendItemForeCast = new LegendItem();
                                oLegendItemForeCast.Color = Color.FromArgb(128, oForecastSeries.Color);
                                oLegendItemForeCast.Name = oLegendItemForeCast.SeriesName = oForecastSeries.Name;
                                oCell = new LegendCell(LegendCellType.SeriesSymbol, "", ContentAlignment.MiddleLeft);
                                oCell.ToolTip = "Sie können einzelne Elemente der Legende mit einem Linksklick auf die Farbe ausblenden.";
                                oCell.Font = oLegendFont;
                                oLegendItemForeCast.Cells.Add(oCell);

                                oCell = new LegendCell(LegendCellType.Text, oForecastSeries.Name, ContentAlignment.MiddleLeft);
                                oCell.Font = oLegendFont;
                                oLegendItemForeCast.Cells.Add(oCell);
                                if (!ShowShortLegend)
                                {
                                    // Statistic cells are filled with the fixed text n.v. instead
                                    // of computed values.
                                    oCell = new LegendCell(LegendCellType.Text, "n.v.", ContentAlignment.MiddleRight);
                                    oCell.Font = oLegendFont;
                                    oLegendItemForeCast.Cells.Add(oCell);
                                    oCell = new LegendCell(LegendCellType.Text, "n.v.", ContentAlignment.MiddleRight);
                                    oCell.Font = oLegendFont;
                                    oLegendItemForeCast.Cells.Add(oCell);
                                    oCell = new LegendCell(LegendCellType.Text, "n.v.", ContentAlignment.MiddleRight);
                                    oCell.Font = oLegendFont;
                                    oLegendItemForeCast.Cells.Add(oCell);
                                }
                                if (oLegendItems != null)
                                {
                                    oLegendItems.Add(oLegendItemForeCast);
                                }
                            }
                            // Fills the trend series from the data series' points.
                            DataManipulator.FinancialFormula(FinancialFormula.Forecasting, strCode, oSeries, oForecastSeries);
                        }
                    }
                }
                else
                {
                    foreach (Series oSeries in oSeriesT)
                    {
                        // Every series without a Tag is removed, which covers every trend line
                        // created above.
                        if (oSeries.Tag == null)
                        {
                            Series.Remove(oSeries);
                        }
                    }
                }

                // The legend is rebuilt from the snapshot by walking it from the end, so its item
                // order is reversed each time this setter runs.
                if (Legends.Count > 0)
                {
                    Legends["Default"].CustomItems.Clear();
                    for (int i = oLegendItems.Count - 1; i >= 0; i--)
                    {
                        Legends["Default"].CustomItems.Add(oLegendItems[i]);
                    }
                }
                bShowTrendLines = value;
            }
        }

        public Boolean ShowShortLegend
        {
            get { return bShowShortLegend; }
            set { bShowShortLegend = value; }
        }

        /// <summary>
        /// Clears titles, series and stacked templates, then sets the chart title and legend title.
        /// It loads the template's pivot rows as new series and applies the template's settings.
        /// Null leaves an empty chart.
        /// </summary>
        public cylatroStatistikvorlage Vorlage
        {
            get { return oVorlage; }
            set
            {
                string strName = "";
                Titles.Clear();
                Series.Clear();

                if (lWeitereVorlagen != null)
                {
                    lWeitereVorlagen.Clear();
                }

                if (value != null)
                {
                    // A template with a positive key keeps its own name; otherwise a name is
                    // composed and written back into the template's cName.
                    if (value.kStatistikVorlage > 0)
                    {
                        strName = value.cName;
                    }
                    else
                    {
                        // Type A, X column X, series column S and period P give A / X je S (P )
                        // for most types. The three listed count types add - Brutto, or - Netto
                        // when BruttoFormel is found at index 0 of cSQL or not at all.
                        strName = value.StatistikAuswertungstyp.cName + " / " + value.cSpaltennameX;
                        if (value.cSpaltennameSeries.Length > 0)
                        {
                            strName = strName + " je " + value.cSpaltennameSeries;
                        }
                        if (value.cZeitraum.Length > 0)
                        {
                            strName = strName + " (" + value.cZeitraum + " )";
                        }
                        if (value.kStatistikAuswertungstyp == cylatroStatistikvorlage.Auswertungstyp.AnzahlUmsatzPosten ||
                            value.kStatistikAuswertungstyp == cylatroStatistikvorlage.Auswertungstyp.AnzahlVerkaufskanalUmsatzPosten ||
                            value.kStatistikAuswertungstyp == cylatroStatistikvorlage.Auswertungstyp.AnzahlUmsatzNachrichtenArt)
                        {
                            strName += (value.cSQL.IndexOf(value.BruttoFormel) > 0) ? " - Brutto" : " - Netto";
                        }
                        value.cName = strName;
                    }
                    Titles.Add(strName);
                    if (Legends.Count > 0)
                    {
                        // The legend title is the series column name.
                        Legends["Default"].Title = value.cSpaltennameSeries;
                    }
                }
                // Called without bAdd, so previous data and legend items are dropped, also when
                // value is null.
                addObjectList((value != null) ? value.getPivotRows() : null);
                loadChartSettings(value);
                oVorlage = value;
            }
        }

        /// <summary>
        /// Created on first read so callers always get a list.
        /// </summary>
        public List<cylatroStatistikvorlage> WeitereVorlagen
        {
            get
            {
                if (lWeitereVorlagen == null)
                {
                    lWeitereVorlagen = new List<cylatroStatistikvorlage>();
                }
                return lWeitereVorlagen;
            }
        }

        /// <summary>
        /// Each read builds a new maximized form holding a new copy from MaximizedChart. The
        /// caption falls back from the first title, to the template name, to a fixed text.
        /// </summary>
        public System.Windows.Forms.Form MaximizedChartForm
        {
            get
            {
                talteNor.cylatroForm.cylatroForm oMaxChartForm = new talteNor.cylatroForm.cylatroForm();
                cylatroChart oMaximizedChart = MaximizedChart;
                oMaximizedChart.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom;
                
                oMaxChartForm.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                oMaximizedChart.Size = oMaxChartForm.ClientRectangle.Size;
                
                oMaxChartForm.Controls.Add(oMaximizedChart);
                if (Titles.Count > 0)
                {
                    oMaxChartForm.Text = Titles[0].Text;
                }
                else
                {
                    oMaxChartForm.Text = (oVorlage != null ) ? oVorlage.cName : "CYLATRO Auswertung";
                }
                return oMaxChartForm;
            }
        }

        /// <summary>
        /// Builds a separate chart with the same legend style, from the template when there is one,
        /// otherwise from every stored object list. It then replays the stacked templates and
        /// enlarges fonts. In the template case, chart type changes made after loading are not
        /// carried over.
        /// </summary>
        private cylatroChart MaximizedChart
        {
            get 
            { 
                cylatroChart oMaximizedChart = new cylatroChart(ShowShortLegend);

                if (Vorlage != null)
                {
                    oMaximizedChart.Vorlage = Vorlage;
                }
                else
                {
                    foreach (cylatroObjectList<cylatroObject> oObjectList in lObjectLists)
                    {
                        cylatroObjectList<cylatroObject> oCylatroObjectList = new cylatroObjectList<cylatroObject>();
                        oCylatroObjectList.fillFromListOfCylatroObject(oObjectList.lObject);

                        if (oObjectList != null)
                        {
                            // Lists are added with bAdd, so they stack in insertion order without
                            // the mean sort or the Y minimum.
                            oMaximizedChart.addObjectList(oCylatroObjectList, true);
                            if (Series.Count > 0)
                            {
                                foreach (Series oSeries in oMaximizedChart.Series)
                                {
                                    // The chart type and line width of this chart's first series
                                    // are applied to every series of the copy.
                                    oSeries.ChartType = Series[0].ChartType;
                                    oSeries.BorderWidth = Series[0].BorderWidth;
                                }
                            }

                            if (Titles.Count > 0)
                            {
                                foreach (Title oTitle in Titles)
                                {
                                    oMaximizedChart.Titles.Add(oTitle.Text);
                                }
                            }
                        }
                    }
                }

                if (lWeitereVorlagen != null)
                {
                    foreach (cylatroStatistikvorlage oStatistikVorlage in lWeitereVorlagen)
                    {
                        oMaximizedChart.addVorlage(oStatistikVorlage);
                    }
                }

                foreach (ChartArea oChartArea in oMaximizedChart.ChartAreas)
                {
                    // Keeps axis labels at least at the print font size in the copy.
                    oChartArea.AxisY.LabelAutoFitMinFontSize = oChartArea.AxisY2.LabelAutoFitMinFontSize = oChartArea.AxisX.LabelAutoFitMinFontSize = oChartArea.AxisX2.LabelAutoFitMinFontSize = nLabelFontSizeForPrintAndSave;
                }

                foreach (Title oTitle in oMaximizedChart.Titles)
                {
                     oTitle.Font = new Font("Arial", nLabelFontSizeForPrintAndSave);
                }

                foreach (Series oSeries in oMaximizedChart.Series)
                {
                    if (oSeries.ChartType == SeriesChartType.Pie || oSeries.ChartType == SeriesChartType.Doughnut)
                    {
                        oSeries.Font = new Font("Arial", nLabelFontSizeForPrintAndSave); 
                    }
                }


                return oMaximizedChart; 
            }
        }

        /// <summary>
        /// Joins all stored lists by row position. It copies the first list's rows, then adds every
        /// member except the first from each later list's row with the same index. Each later list
        /// must have at least as many rows as the first.
        /// </summary>
        public cylatroObjectList<cylatroObject> MergedObjectList
        {
            get
            {
                cylatroObjectList<cylatroObject> oMergedObjectList = new cylatroObjectList<cylatroObject>();
                int nCount = 0;
                if (lObjectLists.Count > 0)
                {
                    foreach (cylatroObject oCopyObject in lObjectLists[0])
                    {
                        cylatroObject oObjectx = new cylatroObject();
                        oObjectx.fillFromCylatroObject(oCopyObject);
                        oMergedObjectList.Add(oObjectx);
                    }

                    foreach (cylatroObjectList<cylatroObject> oObjectList in lObjectLists)
                    {
                        if (nCount > 0)
                        {
                            for (int i = 0; i < oMergedObjectList.lObject.Count; i++)
                            {
                                cylatroObject oMergedObject = oMergedObjectList.lObject[i];
                                cylatroObject oObject = oObjectList.lObject[i];

                                int nMemberCount = 0;
                                foreach (var oMember in oObject.Members)
                                {
                                    // The first member is skipped; the matching member from the
                                    // first list is already part of each copied row.
                                    if (nMemberCount > 0)
                                    {
                                        oMergedObject.addOrSetMember(oMember.Key, oMember.Value.getWertSafe(), oMember.Value.getSqlDbTyp());
                                    }
                                    nMemberCount++;
                                }
                            }
                        }
                        nCount++;
                    }

                }
                return oMergedObjectList; 
            }
        }

        /// <summary>
        /// Created on first use; the setter can replace the whole dictionary.
        /// </summary>
        private Dictionary<string, Series> SeriesInvisible
        {
            get
            {
                if (lSeriesInvisible == null)
                {
                    lSeriesInvisible = new Dictionary<string, Series>();
                }
                return lSeriesInvisible;
            }
            set { lSeriesInvisible = value; }
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Disposes the designer container before the base chart.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Only creates the container that Dispose releases.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
