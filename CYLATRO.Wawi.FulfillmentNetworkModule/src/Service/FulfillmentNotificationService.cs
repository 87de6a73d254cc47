/*
 * Stores fulfillment log records in the tFulfillmentLog table, sets up log4net with a database,
 * console and debug appender for diagnostic messages, and shows Windows tray balloon tips for
 * errors. All state is static and shared by every instance: InitLog4Net stores the user key, the
 * connection string and the logger that SaveToDb uses later, so it has to run before Log. Log
 * hands each record to a background task, and SaveToDb writes the records one at a time under a
 * lock. The tray icon is built on first use by the Icon property and disposed again once every
 * balloon that was shown has closed.
 */
namespace CYLATRO.Wawi.FulfillmentNetworkModule.Service
{
    using CYLATRO.Infrastructure.Services;
    using CYLATRO.Domain.Contracts.Communication;
    using CYLATRO.Shared.Logging;
    using CYLATRO.Web.B2BNetzwerk.DataContracts.TransferObjects;
    using log4net;
    using log4net.Appender;
    using log4net.Layout;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Serialization;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using CYLATRO.Wawi.Contracts.FulfillmentNetwork;

    public class FulfillmentNotificationService : IFulfillmentNotificationService, IInfrastructureService
    {
        /// <summary>
        /// Shared tray icon, null until the Icon getter creates it and reset to null by
        /// KillTrayIcon, so the next access builds a fresh one.
        /// </summary>
        private static NotifyIcon oIcon;

        /// <summary>
        /// Container that the NotifyIcon is registered with; the first constructed instance creates
        /// it and later instances reuse it.
        /// </summary>
        private static IContainer oKomponenten;

        /// <summary>
        /// When true, ShowBalloonTip returns before touching the icon, whatever the log level.
        /// </summary>
        public static bool bDontShowTrays = false;

        /// <summary>
        /// Null until InitLog4Net runs; SaveToDb checks for null, so records are still inserted
        /// without a logger but their outcome is then not reported anywhere.
        /// </summary>
        private static ILog Log4NetLogger;

        /// <summary>
        /// Number of balloons shown and not yet closed; ShowBalloonTip raises it and
        /// IconOnBalloonTipClosed lowers it.
        /// </summary>
        private static int balloonCount = 0;

        /// <summary>
        /// User key written into every tFulfillmentLog row instead of a value from the record; it
        /// stays 0 until InitLog4Net sets it.
        /// </summary>
        private static int _kBenutzer = 0;

        public FulfillmentNotificationService()
        {
            if (oKomponenten == null)
            {
                oKomponenten = new System.ComponentModel.Container();
            }
        }
       
        private static ILog CreateLogger(string connectionString)
        {
            // The appenders go onto the root logger, and the logger named after this type inherits
            // them along with the root level.
            ConfigureLogger(connectionString);
            return LogManager.GetLogger(typeof(FulfillmentNotificationService));
        }

        /// <summary>
        /// ConfigureLogger adds a new set of appenders to the root on every call, so each further
        /// call makes every message appear once more per appender type.
        /// </summary>
        public void InitLog4Net(string connectionString, int kBenutzer)
        {
            _kBenutzer = kBenutzer;
            Log4NetLogger = CreateLogger(connectionString);
            // Turns on log4net's own diagnostic output, which reports problems inside log4net
            // itself, such as appenders that fail to write.
            log4net.Util.LogLog.InternalDebugging = true;
        }

        /// <summary>
        /// Console line format with pipe-separated date, level padded to five characters (an INFO
        /// line shows "INFO "), logger name, message and exception text.
        /// </summary>
        private static readonly PatternLayout LogPatternLayout = new PatternLayout()
        {
            ConversionPattern = "%date|%-5level|%logger|%message|%exception%newline"
        };
        
        /// <summary>
        /// Builds the root logger's configuration in code, with no config file, and also stores the
        /// connection string that SaveToDb reads.
        /// </summary>
        private static void ConfigureLogger(string connectionString)
        {
            ConnectionString = connectionString;
            //create the logger repository
            var hierarchy = (log4net.Repository.Hierarchy.Hierarchy)LogManager.GetRepository();
            var rawLayoutConverter = new RawLayoutConverter();

            var adoNetAppender = new AdoNetAppender();
            // A buffer size of 1 makes the appender send each event to the database at once
            // instead of collecting a batch first.
            adoNetAppender.BufferSize = 1;
            adoNetAppender.CommandType = CommandType.Text;
            // Giving the assembly-qualified name of SqlConnection makes the appender open SQL
            // Server connections.
            adoNetAppender.ConnectionType = typeof(SqlConnection).AssemblyQualifiedName;
            adoNetAppender.ConnectionString = connectionString;
            adoNetAppender.CommandText = "INSERT INTO " +
                                         "FulfillmentNetwork.Log ([Date],[Thread],[Level],[Logger],[Message],[Exception]) " +
                                         "VALUES (@log_date, @thread, @log_level, @logger, @message, @exception)";
            // RawTimeStampLayout passes the event time as a DateTime value, not as formatted text.
            adoNetAppender.AddParameter(new AdoNetAppenderParameter
            {
                DbType = DbType.DateTime,
                ParameterName = "@log_date",
                Layout = new RawTimeStampLayout()
            });
            // The converter wraps the PatternLayout so that its rendered text becomes the
            // parameter value; thread, level and logger are each sized at 255 characters.
            var layout2 = rawLayoutConverter.ConvertFrom(new PatternLayout("%thread")) as IRawLayout;
            adoNetAppender.AddParameter(new AdoNetAppenderParameter
            {
                DbType = DbType.String,
                ParameterName = "@thread",
                Size = 255,
                Layout = layout2
            });

            var layout3 = rawLayoutConverter.ConvertFrom(new PatternLayout("%level")) as IRawLayout;
            adoNetAppender.AddParameter(new AdoNetAppenderParameter
            {
                DbType = DbType.String,
                ParameterName = "@log_level",
                Size = 255,
                Layout = layout3
            });

            var layout4 = rawLayoutConverter.ConvertFrom(new PatternLayout("%logger")) as IRawLayout;
            adoNetAppender.AddParameter(new AdoNetAppenderParameter
            {
                DbType = DbType.String,
                ParameterName = "@logger",
                Size = 255,
                Layout = layout4
            });

            // The message parameter is sized at 4000 characters and the exception parameter below
            // at 2000.
            var messageLayout = rawLayoutConverter.ConvertFrom(new PatternLayout("%message")) as IRawLayout;
            adoNetAppender.AddParameter(new AdoNetAppenderParameter
            {
                DbType = DbType.String,
                ParameterName = "@message",
                Size = 4000,
                Layout = messageLayout
            });

            // ExceptionLayout renders the exception attached to the event and gives empty text
            // when there is none.
            var exceptionLayout = rawLayoutConverter.ConvertFrom(new ExceptionLayout()) as IRawLayout;
            adoNetAppender.AddParameter(new AdoNetAppenderParameter
            {
                DbType = DbType.String,
                ParameterName = "@exception",
                Size = 2000,
                Layout = exceptionLayout
            });

            // ActivateOptions applies the properties and parameters set above, so it must follow
            // them and come before the appender is attached.
            adoNetAppender.ActivateOptions();
            hierarchy.Root.AddAppender(adoNetAppender);

            var console = new log4net.Appender.ConsoleAppender();
            console.Name = "DRADERIO-Console";
            // The static layout only parses its ConversionPattern when ActivateOptions runs;
            // without this call the console appender would have no working pattern.
            LogPatternLayout.ActivateOptions();
            console.Layout = LogPatternLayout;
            hierarchy.Root.AddAppender(console);

            // DebugAppender writes to the System.Diagnostics debug output; ImmediateFlush pushes
            // out each message as it arrives.
            var debugLayout = new DebugAppender();
            debugLayout.ImmediateFlush = true;
            debugLayout.Layout = new SimpleLayout();
            hierarchy.Root.AddAppender(debugLayout);

            // Level All lets every event, Debug included, reach all three appenders.
            hierarchy.Root.Level = log4net.Core.Level.All;
            // Marks the repository as configured so log4net treats the code-built setup as active.
            hierarchy.Configured = true;
        }

        /// <summary>
        /// Shared by the database appender and SaveToDb; ConfigureLogger sets it.
        /// </summary>
        public static string ConnectionString { get; set; }

        private void IconOnBalloonTipClosed(Object sender, EventArgs eventArgs)
        {
            // The counter goes up once per balloon shown and down once per balloon closed. The
            // icon is disposed when the last pending balloon closes.
            balloonCount--;
            if (balloonCount == 0)
            {
                this.KillTrayIcon();
            }
        }

        /// <summary>
        /// Does nothing when no icon exists; setting the field to null makes the Icon getter build
        /// a new icon on its next access.
        /// </summary>
        public void KillTrayIcon()
        {
            if (oIcon != null)
            {
                oIcon.Dispose();
                oIcon = null;
            }
        }

        private static void OIconOnDoubleClick(Object sender, EventArgs eventArgs)
        {
        }

        /// <summary>
        /// The icon is built once, registered with the shared container and given a one-item
        /// context menu, and its close handler is bound to the instance that built it. Every read
        /// sets Visible to true, so setting any balloon property also shows the icon.
        /// </summary>
        private NotifyIcon Icon
        {
            get
            {
                if (oIcon == null)
                {
                    oIcon = new NotifyIcon(oKomponenten);
                    oIcon.Icon = Properties.Resources.jtliconDRADERIO;
                    oIcon.Text = "CYLATRO-Fulfillment Network";
                    var menuItem1 = new MenuItem("Hintergrundprozess-Manager öffnen");

                    menuItem1.Click += OIconOnDoubleClick;
                    oIcon.DoubleClick += OIconOnDoubleClick;
                    oIcon.ContextMenu = new ContextMenu(new MenuItem[] { menuItem1 });
                    oIcon.BalloonTipClosed += this.IconOnBalloonTipClosed;
                }

                oIcon.Visible = true;
                return oIcon;
            }
        }

        #region IFulfillmentNotificationService Members

        /// <summary>
        /// Returns at once; the insert runs on a thread-pool task that nobody awaits, so the caller
        /// neither waits for the insert nor learns whether it worked.
        /// </summary>
        public void Log(cylatroFulfillmentLogForXml fulfillmentLog)
        {
            Task.Factory.StartNew(() =>
            {
                SaveToDb(fulfillmentLog);
            });
        }

        /// <summary>
        /// Lets only one insert run at a time when several Log calls overlap on the thread pool.
        /// </summary>
        private readonly static object _dbLock = new object();
        private static void SaveToDb(cylatroFulfillmentLogForXml fulfillmentLog)
        {
            lock (_dbLock)
            {
                // Each record gets its own connection, which the using block disposes.
                using (SqlConnection conn = new SqlConnection(ConnectionString))
                {
                    string insertQueryString = @"
INSERT INTO [dbo].[tFulfillmentLog]
           ([kBenutzer]
           ,[dTimestamp]
           ,[cSessionId]
           ,[nLogLevel]
           ,[nTaskType]
           ,[nNachrichtVon]
           ,[kLieferant]
           ,[kLieferschein]
           ,[kArtikelHistory]
           ,[kWarenlager]
           ,[kBestellung]
           ,[kLieferantenBestellung]
           ,[kFulfillmentAuftrag]
           ,[kArtikel]
           ,[cTaskId]
           ,[cNotiz]
           ,[cRequest]
           ,[cResponse])
     VALUES
           (@kBenutzer
           ,@dTimestamp
           ,@cSessionId
           ,@nLogLevel
           ,@nTaskType
           ,@nNachrichtVon
           ,@kLieferant
           ,@kLieferschein
           ,@kArtikelHistory
           ,@kWarenlager
           ,@kBestellung
           ,@kLieferantenBestellung
           ,@kFulfillmentAuftrag
           ,@kArtikel
           ,@cTaskId
           ,@cNotiz
           ,@cRequest
           ,@cResponse)
";

                    // The parameters below match the column list one for one, in the same order.
                    SqlCommand insertCommand = new SqlCommand
                    {
                        CommandType = CommandType.Text,
                        CommandText = insertQueryString,
                        Connection = conn
                    };

                    insertCommand.Parameters.Add(new SqlParameter("@kBenutzer", SqlDbType.Int) { Value = _kBenutzer });
                    insertCommand.Parameters.Add(new SqlParameter("@dTimestamp", SqlDbType.DateTime2) { Value = fulfillmentLog.dTimestamp });
                    insertCommand.Parameters.Add(new SqlParameter("@cSessionId", SqlDbType.VarChar, 100) { Value = fulfillmentLog.cSessionId });
                    insertCommand.Parameters.Add(new SqlParameter("@nLogLevel", SqlDbType.TinyInt) { Value = fulfillmentLog.nLogLevel });
                    insertCommand.Parameters.Add(new SqlParameter("@nTaskType", SqlDbType.TinyInt) { Value = fulfillmentLog.nTaskType });
                    insertCommand.Parameters.Add(new SqlParameter("@nNachrichtVon", SqlDbType.TinyInt) { Value = fulfillmentLog.nNachrichtVon });
                    insertCommand.Parameters.Add(new SqlParameter("@kLieferant", SqlDbType.Int) { Value = fulfillmentLog.kLieferant });
                    insertCommand.Parameters.Add(new SqlParameter("@kLieferschein", SqlDbType.Int) { Value = fulfillmentLog.kLieferschein });
                    insertCommand.Parameters.Add(new SqlParameter("@kArtikelHistory", SqlDbType.Int) { Value = fulfillmentLog.kArtikelHistory });
                    insertCommand.Parameters.Add(new SqlParameter("@kWarenlager", SqlDbType.Int) { Value = fulfillmentLog.kWarenlager });
                    insertCommand.Parameters.Add(new SqlParameter("@kBestellung", SqlDbType.Int) { Value = fulfillmentLog.kBestellung });
                    insertCommand.Parameters.Add(new SqlParameter("@kLieferantenBestellung", SqlDbType.Int) { Value = fulfillmentLog.kLieferantenBestellung });
                    insertCommand.Parameters.Add(new SqlParameter("@kFulfillmentAuftrag", SqlDbType.Int) { Value = fulfillmentLog.kFulfillmentAuftrag });
                    insertCommand.Parameters.Add(new SqlParameter("@kArtikel", SqlDbType.Int) { Value = fulfillmentLog.kArtikel });
                    // A null task id, note, request or response is stored as an empty string
                    // instead of NULL.
                    insertCommand.Parameters.Add(new SqlParameter("@cTaskId", SqlDbType.VarChar, 100) { Value = (fulfillmentLog.cTaskId ?? String.Empty) });
                    insertCommand.Parameters.Add(new SqlParameter("@cNotiz", SqlDbType.Text) { Value = (fulfillmentLog.cNotiz ?? String.Empty) });
                    insertCommand.Parameters.Add(new SqlParameter("@cRequest", SqlDbType.Text) { Value = (fulfillmentLog.cRequest ?? String.Empty) });
                    var sResponse = fulfillmentLog.cResponse;
                    insertCommand.Parameters.Add(new SqlParameter("@cResponse", SqlDbType.Text) { Value = (sResponse ?? String.Empty) });

                    // Open is outside the try below, so a failure to connect is not caught or
                    // logged here and ends the background task with that exception.
                    conn.Open();

                    Int32 rowsAffected = 0;
                    try
                    {
                        // A successful single-row insert reports 1, which is logged at Debug
                        // level.
                        rowsAffected = insertCommand.ExecuteNonQuery();
                        if (Log4NetLogger != null)
                        {
                            Log4NetLogger.Debug("Number of records inserted = " + rowsAffected.ToString());
                        }
                    }
                    catch (Exception exception)
                    {
                        // Insert errors are not rethrown; only the exception message is logged,
                        // and without a logger the error goes nowhere.
                        if (Log4NetLogger != null)
                        {
                            Log4NetLogger.Error(exception.Message);
                        }
                    }
                    finally
                    {
                        conn.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Serializes the response as indented JSON with AllPropertiesResolver and returns the
        /// given content instead when serialization throws.
        /// </summary>
        private static string ToJson(CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.Response.ResponseBase logItem, string content)
        {
            string sRet = string.Empty;
            try
            {
                JsonSerializerSettings serializerSettings = new JsonSerializerSettings();
                serializerSettings.ContractResolver = new AllPropertiesResolver();
                sRet = JsonConvert.SerializeObject(logItem, Formatting.Indented, serializerSettings);
            }
            catch (Exception)
            {
                sRet = content;
            }

            return sRet;
        }

        /// <summary>
        /// Only Error and Fatal levels get past the first check; the default show time 0x1388 is
        /// 5000 milliseconds.
        /// </summary>
        public void ShowBalloonTip(LogLevel logLevel, string logTitle, string message, Int32 nShowTime = 0x1388)
        {
            if (FulfillmentNotificationService.bDontShowTrays || ((logLevel != LogLevel.Error) && (logLevel != LogLevel.Fatal)))
            {
                return;
            }

            if (string.IsNullOrEmpty(logTitle))
            {
                logTitle = "CYLATRO-Fulfillment Network";
            }
            // An empty message shows nothing and leaves the counter alone, so each increment has
            // exactly one balloon whose closing brings it down again.
            if (!string.IsNullOrEmpty(message))
            {
                this.Icon.BalloonTipTitle = logTitle;
                this.Icon.BalloonTipText = message;
                this.Icon.BalloonTipIcon = ((logLevel == LogLevel.Error) || (logLevel == LogLevel.Fatal)) ? ToolTipIcon.Error : ToolTipIcon.Info;
                this.Icon.ShowBalloonTip(nShowTime);
                // Raised only after the balloon is shown; IconOnBalloonTipClosed brings it back
                // down and disposes the icon when it reaches zero.
                balloonCount++;
            }
        }
        #endregion

        /// <summary>
        /// Contract resolver that serializes every public property, regardless of serialization
        /// attributes, and leaves out binary payloads.
        /// </summary>
        private class AllPropertiesResolver : DefaultContractResolver
        {   
            protected override List<MemberInfo> GetSerializableMembers(Type objectType)
            {
                // GetProperties yields the public instance properties; indexers are dropped
                // because they need arguments, and fields are never included.
                var props = objectType.GetProperties().Where(p => p.GetIndexParameters().Length == 0).ToList().Cast<MemberInfo>();
                return props.ToList();
            }

            protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
            {
                JsonProperty property = base.CreateProperty(member, memberSerialization);
                // Properties of type byte[] or List<byte[]> are never written, so binary data
                // stays out of the JSON.
                if (property.PropertyType == typeof(byte[]) || property.PropertyType == typeof(List<byte[]>))
                {
                    property.ShouldSerialize = (instance) => false;
                }
                return property;
            }
        }
    }
}
