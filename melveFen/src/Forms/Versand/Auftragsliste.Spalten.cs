/*
 * Sets up the order list view YA22zL5tqx for cylatroBestellung rows. It first builds the column
 * headers in display order, then the row-color rules, and hands each list to the view through
 * setListViewHeader and setListViewColors. HeaderID counts up from 1, and ID is always one lower,
 * so list position and both keys stay in step. Some HeaderID values are kept in fields while the
 * headers are built, and the color rules use two of them, so the header part has to run first. The
 * last four columns are only created when the WMS application is licensed.
 */
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using talteNor;
using talteNor.cylatroListViewEx;
using prireTec.classes.solsaTec;
using prireTec.classes.cylatroDBFilter;

namespace melveFen.Forms.Versand {
    partial class Auftragsliste {
        /// <summary>
        /// Builds a fresh header list and color list on every call and passes them to YA22zL5tqx.
        /// Nothing is read back except ListViewID, which the color rules use to tie themselves to
        /// this view.
        /// </summary>
        private void Auftragsliste_InitData() {
            // The object type is set before any header is passed in, so the view knows which row
            // class the headers describe.
            YA22zL5tqx.cylatroObjectType = typeof(cylatroBestellung);
            List<cylatroListViewExHeader> headerList = new List<cylatroListViewExHeader>();

            cylatroListViewExHeader header;

            // The first column is a DateTime shown as a date only, and it is the only header here
            // with a standard sort order (descending).
            header = new cylatroListViewExHeader(HeaderID: 1, ID: 0, HeaderCaption: "jlNBZ", HeaderText: "cL69d");
            header.SQLDbType = SqlDbType.DateTime;
            header.DateFormat = cylatroListViewExHeader.DateTimeFormat.Date;
            header.StdOrderBy = OrderBy.SortierungAbsteigend;
            headerList.Add(header);

            header = new cylatroListViewExHeader(HeaderID: 2, ID: 1, HeaderCaption: "rKtMW", HeaderText: "vXo88");
            // UffMy8f9Uv keeps this column's HeaderID (2) so the rest of the class can find the
            // column; changing the numbers here changes what it points to.
            UffMy8f9Uv = header.HeaderID;
            headerList.Add(header);

            // Positional form of the same constructor: HeaderID 3, ID 2. SqlAggregation is set
            // only on this column.
            header = new cylatroListViewExHeader(3, 2, "sRvOY", string.Format("M9i7C", 2));
            header.SqlAggregation = true;
            headerList.Add(header);

            header = new cylatroListViewExHeader(HeaderID: 4, ID: 3, HeaderCaption: "dP0Nd", HeaderText: "nFPNA");
            headerList.Add(header);

            header = new cylatroListViewExHeader(HeaderID: 5, ID: 4, HeaderCaption: "xlKAt", HeaderText: "EpMZJ");
            headerList.Add(header);

            header = new cylatroListViewExHeader(HeaderID: 6, ID: 5, HeaderCaption: "L7Ck3", HeaderText: "AtG7x");
            // Six columns in a row get width 150, from HeaderID 6 through 11; the others in the
            // visible block keep the header's default width.
            header.Size = 150;
            headerList.Add(header);

            header = new cylatroListViewExHeader(HeaderID: 7, ID: 6, HeaderCaption: "dsxfG", HeaderText: "XzZaW");
            header.Size = 150;
            headerList.Add(header);

            header = new cylatroListViewExHeader(HeaderID: 8, ID: 7, HeaderCaption: "T0BED", HeaderText: "uCAGJ");
            header.Size = 150;
            headerList.Add(header);

            header = new cylatroListViewExHeader(HeaderID: 9, ID: 8, HeaderCaption: "CSBIY", HeaderText: "DNLjS");
            header.Size = 150;
            headerList.Add(header);

            header = new cylatroListViewExHeader(HeaderID: 10, ID: 9, HeaderCaption: "fqNw9", HeaderText: "fp2ly");
            header.Size = 150;
            headerList.Add(header);

            header = new cylatroListViewExHeader(11, 10, "kSrog", "CnV9c");
            header.Size = 150;
            headerList.Add(header);

            header = new cylatroListViewExHeader(HeaderID: 12, ID: 11, HeaderCaption: "TzqYi", HeaderText: "uBzbN");
            headerList.Add(header);

            header = new cylatroListViewExHeader(HeaderID: 13, ID: 12, HeaderCaption: "T7iFt", HeaderText: "h0kQ5");
            headerList.Add(header);

            header = new cylatroListViewExHeader(HeaderID: 14, ID: 13, HeaderCaption: "tAZ7w", HeaderText: "SPgCS");
            // CqTM9yo7ZA keeps HeaderID 14, and color rule 1 below keys on this value.
            CqTM9yo7ZA = header.HeaderID;
            headerList.Add(header);

            header = new cylatroListViewExHeader(HeaderID: 15, ID: 14, HeaderCaption: "xpzSV", HeaderText: "sQCwI");
            // xpDMNhkxXC keeps HeaderID 15 for color rule 2, even though this column is hidden by
            // default.
            xpDMNhkxXC = header.HeaderID;
            // Every header from HeaderID 15 to the end sets StdVisible to false, so by default
            // only columns 1 to 14 are shown.
            header.StdVisible = false;
            headerList.Add(header);

            header = new cylatroListViewExHeader(HeaderID: 16, ID: 15, HeaderCaption: "JUMFT", HeaderText: "SVUvX");
            header.StdVisible = false;
            headerList.Add(header);

            header = new cylatroListViewExHeader(HeaderID: 17, ID: 16, HeaderCaption: "ODfsM", HeaderText: "f5Ely");
            header.StdVisible = false;
            headerList.Add(header);

            header = new cylatroListViewExHeader(HeaderID: 18, ID: 17, HeaderCaption: "GrXza", HeaderText: "oI3wQ");
            header.Size = 150;
            header.StdVisible = false;
            headerList.Add(header);

            header = new cylatroListViewExHeader(HeaderID: 19, ID: 18, HeaderCaption: "JJOCC", HeaderText: "RcmXF");
            header.Size = 150;
            header.StdVisible = false;
            headerList.Add(header);

            header = new cylatroListViewExHeader(HeaderID: 20, ID: 19, HeaderCaption: "IrvYP", HeaderText: "UAxSt");
            header.Size = 150;
            header.StdVisible = false;
            headerList.Add(header);

            header = new cylatroListViewExHeader(HeaderID: 21, ID: 20, HeaderCaption: "iWUoA", HeaderText: "CtWy3");
            header.Size = 150;
            header.StdVisible = false;
            headerList.Add(header);

            header = new cylatroListViewExHeader(HeaderID: 22, ID: 21, HeaderCaption: "EsEMQ", HeaderText: "DihwT");
            header.Size = 150;
            header.StdVisible = false;
            headerList.Add(header);

            header = new cylatroListViewExHeader(HeaderID: 23, ID: 22, HeaderCaption: "SLLnj", HeaderText: "joV0G");
            header.Size = 150;
            header.StdVisible = false;
            headerList.Add(header);

            header = new cylatroListViewExHeader(HeaderID: 24, ID: 23, HeaderCaption: "sCQKO", HeaderText: "XbpUV");
            header.Size = 150;
            header.StdVisible = false;
            headerList.Add(header);

            header = new cylatroListViewExHeader(HeaderID: 25, ID: 24, HeaderCaption: "PZUle", HeaderText: "QgDEI");
            header.Size = 150;
            header.StdVisible = false;
            headerList.Add(header);

            header = new cylatroListViewExHeader(HeaderID: 26, ID: 25, HeaderCaption: "TAzQJ", HeaderText: "I1mPh");
            header.Size = 150;
            header.StdVisible = false;
            headerList.Add(header);

            header = new cylatroListViewExHeader(HeaderID: 27, ID: 26, HeaderCaption: "eQRLj", HeaderText: "QYnmJ");
            header.Size = 150;
            header.StdVisible = false;
            headerList.Add(header);

            header = new cylatroListViewExHeader(HeaderID: 28, ID: 27, HeaderCaption: "bxWZg", HeaderText: "ZcUUx");
            header.Size = 150;
            header.StdVisible = false;
            headerList.Add(header);

            header = new cylatroListViewExHeader(HeaderID: 29, ID: 28, HeaderCaption: "uPMqR", HeaderText: "uXqXl");
            header.Size = 150;
            header.StdVisible = false;
            headerList.Add(header);

            header = new cylatroListViewExHeader(HeaderID: 30, ID: 29, HeaderCaption: "juHCj", HeaderText: "bzw4e");
            header.Size = 150;
            header.StdVisible = false;
            headerList.Add(header);

            header = new cylatroListViewExHeader(HeaderID: 31, ID: 30, HeaderCaption: "clUvV", HeaderText: "xDiwp");
            header.Size = 150;
            header.StdVisible = false;
            headerList.Add(header);

            header = new cylatroListViewExHeader(HeaderID: 32, ID: 31, HeaderCaption: "a32NQ", HeaderText: "JazSv");
            header.Size = 150;
            header.StdVisible = false;
            headerList.Add(header);

            header = new cylatroListViewExHeader(HeaderID: 33, ID: 32, HeaderCaption: "VCvZH", HeaderText: "wTejD");
            header.Size = 150;
            header.StdVisible = false;
            headerList.Add(header);

            header = new cylatroListViewExHeader(HeaderID: 34, ID: 33, HeaderCaption: "s3DGK", HeaderText: "hbDAZ");
            header.StdVisible = false;
            headerList.Add(header);

            header = new cylatroListViewExHeader(HeaderID: 35, ID: 34, HeaderCaption: "qQGIi", HeaderText: "tP4TH");
            header.StdVisible = false;
            headerList.Add(header);

            header = new cylatroListViewExHeader(HeaderID: 36, ID: 35, HeaderCaption: "p8Iqo", HeaderText: "kOeSc");
            header.StdVisible = false;
            headerList.Add(header);

            header = new cylatroListViewExHeader(HeaderID: 37, ID: 36, HeaderCaption: "Ystdh", HeaderText: "FrLaI");
            // This column is rounded to 4 decimal places, like HeaderID 39 below.
            header.RoundHeader = true;
            header.RoundAnzahlStellen = 4;
            header.StdVisible = false;
            headerList.Add(header);

            header = new cylatroListViewExHeader(HeaderID: 38, ID: 37, HeaderCaption: "tfDJK", HeaderText: "LeaSr");
            header.StdVisible = false;
            // A second date column, shown as a date only, but unlike HeaderID 1 it has no standard
            // sort order.
            header.SQLDbType = SqlDbType.DateTime;
            header.DateFormat = cylatroListViewExHeader.DateTimeFormat.Date;
            headerList.Add(header);

            header = new cylatroListViewExHeader(HeaderID: 39, ID: 38, HeaderCaption: "YA24b", HeaderText: "Xtckt");
            header.RoundHeader = true;
            header.RoundAnzahlStellen = 4;
            header.StdVisible = false;
            headerList.Add(header);

            header = new cylatroListViewExHeader(HeaderID: 40, ID: 39, HeaderCaption: "ECl5i", HeaderText: "Y2R38");
            header.StdVisible = false;
            header.Size = 150;
            headerList.Add(header);

            header = new cylatroListViewExHeader(HeaderID: 41, ID: 40, HeaderCaption: "Zs094", HeaderText: "JbAyn");
            header.StdVisible = false;
            headerList.Add(header);

            header = new cylatroListViewExHeader(HeaderID: 42, ID: 41, HeaderCaption: "unxJk", HeaderText: "YiGyC");
            header.StdVisible = false;
            headerList.Add(header);

            header = new cylatroListViewExHeader(HeaderID: 43, ID: 42, HeaderCaption: "uzvKz", HeaderText: "pXpaK");
            header.StdVisible = false;
            headerList.Add(header);

            header = new cylatroListViewExHeader(HeaderID: 44, ID: 43, HeaderCaption: "OuLpi", HeaderText: "A0yuK");
            header.StdVisible = false;
            headerList.Add(header);
            // The WMS license decides the column count: with it the list has 48 headers (IDs 0 to
            // 47), without it 44 headers (IDs 0 to 43). Code that addresses HeaderID 45 to 48 must
            // allow for these headers being absent.
            if (Classes.License.Handler.HasLicense(Classes.License.Config.Applications.APP_WMS)) {
                header = new cylatroListViewExHeader(HeaderID: 45, ID: 44, HeaderCaption: "wKdW0", HeaderText: "r1YQj");
                // Each of these four columns maps the stored values 0 and 1 to fixed display texts
                // through ValueMappings.
                header.ValueMappings.pushValue(0, "UNYAs");
                header.ValueMappings.pushValue(1, "H7C6s");
                header.StdVisible = false;
                headerList.Add(header);

                header = new cylatroListViewExHeader(HeaderID: 46, ID: 45, HeaderCaption: "TMSn9", HeaderText: "LIWJf");
                header.ValueMappings.pushValue(0, "bOQwF");
                header.ValueMappings.pushValue(1, "iuMRW");
                header.StdVisible = false;
                headerList.Add(header);

                header = new cylatroListViewExHeader(HeaderID: 47, ID: 46, HeaderCaption: "VBBuO", HeaderText: "q48wd");
                header.ValueMappings.pushValue(0, "vCSFG");
                header.ValueMappings.pushValue(1, "VhiW9");
                header.StdVisible = false;
                headerList.Add(header);

                header = new cylatroListViewExHeader(HeaderID: 48, ID: 47, HeaderCaption: "D76Pr", HeaderText: "gN44e");
                header.ValueMappings.pushValue(0, "FN4iL");
                header.ValueMappings.pushValue(1, "v4deY");
                header.StdVisible = false;
                headerList.Add(header);
            }

            // Hands over the finished header list; the color rules built next refer to headers in
            // it by HeaderID.
            YA22zL5tqx.setListViewHeader(headerList);
            List<cylatroListViewExColor> colors = new List<cylatroListViewExColor>();

            cylatroListViewExColor color;

            // Color rule 1 is tied to the column in CqTM9yo7ZA (HeaderID 14) and to this view's
            // ListViewID, with an empty Color. Its three sub-colors, numbered 1 to 3, are light
            // green, light yellow and red.
            color = new cylatroListViewExColor(ColorID: 1, HeaderID: CqTM9yo7ZA, ListViewID: YA22zL5tqx.ListViewID, ColumnValue: "KgemS", resColumnID: "FnVzA", Color: "");
            color.lSubColors.Add(new cylatroListViewExSubColorObject(1, Color.LightGreen, "Edtvp", "BZ6AY"));
            color.lSubColors.Add(new cylatroListViewExSubColorObject(2, Color.LightYellow, "ySuH1", "ZhivO"));
            color.lSubColors.Add(new cylatroListViewExSubColorObject(3, Color.Red, "Xyflq", "JT2o4"));
            colors.Add(color);

            // Color rule 2 is tied to the column in xpDMNhkxXC (HeaderID 15). Its resColumnID is
            // one string that string.Concat joins from text pieces and the integers 30 and 51 to
            // 57. Its four sub-colors are given as RGB values.
            color = new cylatroListViewExColor(ColorID: 2, HeaderID: xpDMNhkxXC, ListViewID: YA22zL5tqx.ListViewID, ColumnValue: "A3T7L", resColumnID: string.Concat(new object[] { ";0;", 30, ";d00;33;eea0e;3f81a;", 51, ";a322f;", 52, ";ccc39;", 53, ";35b3a;", 54, ";d78dd;", 55, ";34641;", 56, ";a322c;", 57, ";76634" }), Color: "");
            color.lSubColors.Add(new cylatroListViewExSubColorObject(1, Color.FromArgb(255,255,128), "xENXh", "FTqBi"));
            color.lSubColors.Add(new cylatroListViewExSubColorObject(2, Color.FromArgb(192,255,192), "Pvd3d", "peG1G"));
            color.lSubColors.Add(new cylatroListViewExSubColorObject(3, Color.FromArgb(224,255,224), "jT364", "J7J1o"));
            color.lSubColors.Add(new cylatroListViewExSubColorObject(4, Color.FromArgb(224,224,255), "USJCk", "l9U1Q"));
            colors.Add(color);

            // A third rule comes from BQ22nUXcFT() and is added after the two built here, so it
            // takes the last position in the list.
            colors.Add(BQ22nUXcFT());
            
            // All color rules are set together at the end, so the list handed over has two rules
            // plus the one from BQ22nUXcFT.
            YA22zL5tqx.setListViewColors(colors);
        }
    }
}
