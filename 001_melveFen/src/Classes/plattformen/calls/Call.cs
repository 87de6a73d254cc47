namespace melveFen.Classes.plattformen.calls;

/// <summary>
/// One call of the marketplace sync, queued in the overall progress (<see cref="IGesamtprogress"/>):
/// <see cref="Execute"/> sends it, <see cref="WorkOnResult"/> works on its answer and says whether
/// the call is done.
/// </summary>
public abstract class Call
{
    /// <summary>
    /// Sends the call; false when it could not be carried out.
    /// </summary>
    public abstract bool Execute();

    /// <summary>
    /// Works on the answer of the call; false while there is more of it to work on.
    /// </summary>
    public abstract bool WorkOnResult();
}
