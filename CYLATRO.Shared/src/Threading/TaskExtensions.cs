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

        /// <summary>Starts the task away from the calling thread's synchronization context and waits for it, as <see cref="RunSync(Task)" />.</summary>
        public static void RunSync(this System.Func<Task> func)
        {
            Task.Run(func).GetAwaiter().GetResult();
        }

        /// <inheritdoc cref="RunSync(System.Func{Task})" />
        public static T RunSync<T>(this System.Func<Task<T>> func)
        {
            return Task.Run(func).GetAwaiter().GetResult();
        }
    }
}
