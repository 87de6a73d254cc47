using System.Threading.Tasks;

namespace CYLATRO.Shared.Threading
{
    public static class TaskExtensions
    {
        /// <summary>
        /// Waits for the task on the calling thread, away from its synchronization context, and throws its own
        /// exception rather than an <see cref="System.AggregateException" />.
        /// </summary>
        public static void RunSync(this Task task)
        {
            Task.Run(() => task).GetAwaiter().GetResult();
        }

        /// <inheritdoc cref="RunSync(Task)" />
        public static T RunSync<T>(this Task<T> task)
        {
            return Task.Run(() => task).GetAwaiter().GetResult();
        }
    }
}
