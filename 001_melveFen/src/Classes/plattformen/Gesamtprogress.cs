// Stand-in: the overall progress of the marketplace sync, as far as the PlattformAbgleich stand-in hands it out; the first commit does not hold it.
namespace melveFen.Classes.plattformen
{
    public class Gesamtprogress
    {
        public CallProgress oCallProgress { get; } = new CallProgress();
    }
}
