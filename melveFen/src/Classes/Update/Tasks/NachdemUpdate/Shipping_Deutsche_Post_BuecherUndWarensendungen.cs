/*
 * Post-update task that shows one message: Run passes a localized title and HTML body from
 * Language to meldungsFramework and ignores updateProgress.
 */
using melveFen.Classes.Update.Interface;
using Wawi_1_5_2014_12_11;

namespace melveFen.Classes.Update.Tasks.NachdemUpdate
{
    public class Shipping_Deutsche_Post_BuecherUndWarensendungen : IPostVersionedUpdateTask
    {
        /// <summary>
        /// int.MaxValue is the largest possible int, so in an ascending order by Sort no task can
        /// come after it.
        /// </summary>
        public int Sort => int.MaxValue;

        public System.Version StartVersion => new(1, 5, 14, 0);

        public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework)
        {
            meldungsFramework.SetMessageHtml(Language.strShippingDeutschePostBuecherUndWarensendungenTitle, Language.strShippingDeutschePostBuecherUndWarensendungenContent);
        }
    }
}
