/*
 * Holds the user's choices for building an SCX report: the report type, optional start and end
 * bounds, and the selected shop user, next to the filter whose ShopUsers list offers the choices.
 * A new instance covers the seven days up to its creation, with both bounds switched on.
 * ShopUserForBinding converts between the stored integer id and a list entry for a bound control.
 */
namespace melveFen.Forms.Marktplatzverwaltung.WeitereVerkaufskanäle.Report
{
    using System;
    using System.Linq;

    using prireTec.BusinessLayer.Marktplatzverwaltung.SCXGeneral;

    using lanvaFen.Serialization.Settings;

    [HasSettings("ReportCreator")]
    public class ScxReportCreatorDataSource
    {
        private readonly ScxReportFilter filter;

        private ScxReportType reportType;

        private bool useStartDate;

        private bool useEndDate;

        private DateTime start;

        private DateTime end;

        private int shopUser;

        public ScxReportCreatorDataSource(ScxReportFilter filter)
        {
            this.useStartDate = true;
            this.useEndDate = true;
            this.start = DateTime.Now.AddDays(-7);
            this.end = DateTime.Now;
            this.filter = filter;
        }

        public ScxReportFilter Filter => this.filter;

        public ScxReportType ReportType { get => this.reportType; set => this.reportType = value; }

        public bool UseStartDate { get => this.useStartDate; set => this.useStartDate = value; }

        public bool UseEndDate { get => this.useEndDate; set => this.useEndDate = value; }

        public DateTime Start { get => this.start; set => this.start = value; }

        public DateTime End { get => this.end; set => this.end = value; }

        public int ShopUser { get => this.shopUser; set => this.shopUser = value; }

        public object ShopUserForBinding
        {
            get
            {
                // Falls back in order: the entry whose Value equals ShopUser, then the first with
                // a positive Value, then the first entry. For example, ShopUser 3 with values 0
                // and 5 gives the entry 5. First throws on an empty list.
                return this.Filter.ShopUsers.FirstOrDefault(a => a.Value == this.ShopUser) ?? this.Filter.ShopUsers.FirstOrDefault(
                           item => item.Value > 0) ?? this.Filter.ShopUsers.First();
            }

            set
            {
                // Stores only the entry's Value. A value of any other type makes the cast throw.
                this.ShopUser = ((prireTec.BusinessLayer.FilterValue<int>)value).Value;
            }
        }
    }
}
