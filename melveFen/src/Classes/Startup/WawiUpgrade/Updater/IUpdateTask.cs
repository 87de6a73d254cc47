/*
 * One upgrade step: the version it starts from, its progress reporter, and Run.
 */
using lormeDor;
using CYLATRO.Shared;

namespace melveFen.Classes.Startup.WawiUpgrade.Updater
{
    internal interface IUpdateTask
    {
        int StartVersion { get; }
        IProgress Progress { get; }
        void Run();
    }
}
