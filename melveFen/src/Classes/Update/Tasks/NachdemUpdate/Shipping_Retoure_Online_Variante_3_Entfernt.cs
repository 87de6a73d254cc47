using melveFen.Classes.Update.Interface;
using Wawi_1_5_2014_12_11;

namespace melveFen.Classes.Update.Tasks.NachdemUpdate
{
    public class Shipping_Retoure_Online_Variante_3_Entfernt : IPostVersionedUpdateTask
    {
        /// <summary>
        /// Sort is int.MaxValue, the highest possible value, while the postage stamp notice uses 0.
        /// </summary>
        public int Sort => int.MaxValue;

        public System.Version StartVersion => new(1, 5, 15, 0);

        public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework)
        {
            // updateProgress is not used here; the task only sets the retired returns option
            // notice as HTML.
            meldungsFramework.SetMessageHtml(Language.strShippingRetoureOnlineVariante3Title, Language.strShippingRetoureOnlineVariante3Content);
        }
    }
}
