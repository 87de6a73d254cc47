using CYLATRO.Shared.Exceptions;

namespace melveFen.Classes.Sync.Scx
{
    /// <summary>
    /// Order-creation error carrying the fixed source label "CYLATRO-Wawi" and a description for
    /// the base SolvableException.
    /// </summary>
    public class ScxOrderCreationSolvableException : SolvableException
    {
        public ScxOrderCreationSolvableException(string cDescription) : base("CYLATRO-Wawi", cDescription)
        {
        }
    }
}
