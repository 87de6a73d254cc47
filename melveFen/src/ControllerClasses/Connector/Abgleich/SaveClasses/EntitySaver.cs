/*
 * Shared base for savers, holding the shop set through SetShop and a stopwatch, with events that
 * pass warning, debug and saved notifications to subscribers; warnings also go to the log.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using prireTec.classes.solsaTec;
using log4net;

namespace melveFen.ControllerClasses.Connector.Abgleich.SaveClasses
{
    public class EntitySaver
    {
        /// <summary>
        /// Uses EntitySaver as the logger type if reflection yields no declaring type.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod()?.DeclaringType ?? typeof(EntitySaver));

        public EventHandler<string> OnDebugEvent;
        public EventHandler OnEntitySaved;
        public EventHandler<string> OnWarningEvent;
        protected drameTor _shop;
        protected Stopwatch _stopwatch = new Stopwatch();

        public void Warn(string warningText)
        {
            // Appends a newline so listeners can concatenate messages; the sender is passed as
            // null.
            OnWarningEvent(null, $"{warningText}{Environment.NewLine}");
            logger.Warn(warningText);
        }

        public void Debug(string debugText)
        {
            OnDebugEvent(null, $"{debugText}{Environment.NewLine}");
        }

        internal void SetShop(drameTor shop)
        {
            _shop = shop;
        }
    }
}
