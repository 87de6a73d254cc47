/*
 * Background queue of ExportProzess items, shared through the static Instance field.
 */
using melveFen.Classes.Background;
using melveFen.Classes.Ausgabe.Prozesse;

namespace melveFen.Classes.Ausgabe.Queues
{
    class ExportQueue : BackgroundQueue<ExportProzess>
    {
        public static readonly ExportQueue Instance = new ExportQueue();
        /// <summary>
        /// This constructor is public, so separate queues besides Instance can still be created.
        /// </summary>
        public ExportQueue()
            : base(1)
        {
        }
    }
}
