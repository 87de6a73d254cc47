using System.Collections.Concurrent;

namespace CYLATRO.Framework.Core.Hosting.Abstractions;

/// <summary>
/// The readiness of the host: it is available once every category set pending (e.g. "DatabaseInitialization")
/// has been set ready.
/// </summary>
public sealed class ReadinessStatus
{
    private readonly ConcurrentDictionary<string, TaskCompletionSource<bool>> _categories = new(StringComparer.Ordinal);

    /// <summary>
    /// Gets whether no category is pending.
    /// </summary>
    public bool IsAvailable => _categories.Values.All(c => c.Task.IsCompleted);

    /// <summary>
    /// Marks the category as not ready yet.
    /// </summary>
    public void SetPending(string category)
        => _categories.AddOrUpdate(category, _ => NewSource(), (_, source) => source.Task.IsCompleted ? NewSource() : source);

    /// <summary>
    /// Marks the category as ready.
    /// </summary>
    public void SetReady(string category)
        => _categories.GetOrAdd(category, _ => NewSource()).TrySetResult(true);

    /// <summary>
    /// Waits until the category is ready; a category never set pending counts as ready.
    /// </summary>
    /// <returns><c>False</c> when the timeout passed first.</returns>
    public async Task<bool> WaitForCategoryAsync(string category, TimeSpan timeout, CancellationToken cancellationToken = default)
    {
        if (!_categories.TryGetValue(category, out var source))
        {
            return true;
        }

        try
        {
            await source.Task.WaitAsync(timeout, cancellationToken).ConfigureAwait(false);
            return true;
        }
        catch (TimeoutException)
        {
            return false;
        }
    }

    private static TaskCompletionSource<bool> NewSource() => new(TaskCreationOptions.RunContinuationsAsynchronously);
}
