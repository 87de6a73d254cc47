// Stand-in: the progress and log of one marketplace call, as far as the PlattformAbgleich stand-in hands it out; the first commit does not hold it.
using System.Collections;

namespace melveFen.Classes.plattformen
{
    public class CallProgress
    {
        private readonly Hashtable _hLog = new Hashtable();

        public void emptyLogs()
        {
            _hLog.Clear();
        }
    }
}
