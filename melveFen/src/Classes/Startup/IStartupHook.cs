/*
 * Describes a startup step: a SortOrder, a worker flag, and a Run method that returns an Action.
 */
using System;

namespace melveFen.Classes.Startup;

public interface IStartupHook
{
    bool StartWithWorker { get; }
    Action Run();
    int SortOrder { get; }
}
