/*
 * Presents one LoggingConfigurationEntity as an editable list-view row. Each property reads
 * through Get and hands Set a lambda that writes the matching field of the wrapped entity. Column
 * headers come from the ListViewColumn attributes, and BeforeRender matches on that same header
 * text, so renaming the logbook column also means changing the string in BeforeRender.
 */
using System;
using CYLATRO.Data.Contracts.TransferObjects.Sync;
using CYLATRO.Database.Entities.Dbo;
using CYLATRO.Domain.Base;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;

namespace melveFen.Forms.Logging
{
    public class LogConfigurationItem : NotificationObject, IListViewCustomRendering
    {
        public LogConfigurationItem(LoggingConfigurationEntity entity)
        {
            Entity = entity;
        }

        [ListViewColumn("Logger")]
        public LogsitzungTyp LogsitzungTyp => (LogsitzungTyp)(int)Entity.LogsitzungTypId;

        [ListViewColumn("Erweitertes Logging aktiviert bis", ValueType = ListViewValueType.Date, Width = 170)]
        public DateTime EndTime
        {
            get { return Get<DateTime>(Entity.LogDateEnd); }
            set
            {
                var logDate = value;

                //Only DateTime, no time of day
                if (logDate.Date < DateTime.Now.Date)
                {
                    logDate = DateTime.Now.AddDays(-1);
                }

                //Set to 23:59 - Active until end of day
                Set(v => Entity.LogDateEnd = v.Date.Add(new TimeSpan(23, 59, 59)), Entity.LogDateEnd, logDate);
            }
        }

        [ListViewColumn("Löschintervall erfolgreiche Sitzung (in Tagen)", Width = 170)]
        public int LoeschIntervallErfolgreich
        {
            get { return Get<int>(Entity.AufbewahrungErfolgreich); }
            set
            {
                // Values below one day are ignored silently: Set is not called and the entity
                // keeps its old interval.
                if (value < 1)
                {
                    return;
                }

                Set(v => Entity.AufbewahrungErfolgreich = v, Entity.AufbewahrungErfolgreich, value);
            }
        }

        [ListViewColumn("Löschintervall fehlerhafte Sitzung (in Tagen)", Width = 170)]
        public int LoeschIntervallFehlerhaft
        {
            get { return Get<int>(Entity.AufbewahrungFehlerhaft); }
            set
            {
                // Same lower bound of one day as for successful sessions.
                if (value < 1)
                {
                    return;
                }

                Set(v => Entity.AufbewahrungFehlerhaft = v, Entity.AufbewahrungFehlerhaft, value);
            }
        }

        [ListViewColumn("Gesamtes Logging deaktivieren", Width = 150)]
        public bool LoggingDisable
        {
            get { return Get<bool>(Entity.DisableLogging); }
            set
            {
                Set(v => Entity.DisableLogging = v, Entity.DisableLogging, value);
            }
        }

        [ListViewColumn("Warnungen leerer Dotliquid Variablen deaktivieren", Width = 200)]
        public bool DotliquidWarningsDisable
        {
            get { return Get<bool>(Entity.DisableDotLiquidWarning); }
            set
            {
                Set(v => Entity.DisableDotLiquidWarning = v, Entity.DisableDotLiquidWarning, value);
            }
        }

        [ListViewColumn("Marktplatz-Logbuch", Width = 150)]
        public string LogbuchPfad
        {
            get { return Get<string>(Entity.LogbuchPfad); }
            set
            {
                Set(v => Entity.LogbuchPfad = v, Entity.LogbuchPfad, value);
            }
        }

        public LoggingConfigurationEntity Entity { get; }

        public void BeforeRender(ListViewRenderArgs args)
        {
            // This literal must equal the header declared on LogbuchPfad. The path is editable
            // only for the Marktplatz logger, and other columns are left as they are.
            if (args.ColumnName.Equals("Marktplatz-Logbuch"))
            {
                args.IsEditable = LogsitzungTyp == LogsitzungTyp.Marktplatz;
            }
        }
    }
}
