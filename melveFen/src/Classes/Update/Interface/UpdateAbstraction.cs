// The update tasks name three contracts of the updater (012, CYLATRO.Database.Update.Abstraction.Interfaces) under the
// namespace of their task interfaces: the message collector, the base task and the task that runs amid the scripts.
global using IMeldungsFramework = CYLATRO.Database.Update.Abstraction.Interfaces.IMeldungsFramework;
global using IUpdateTask = CYLATRO.Database.Update.Abstraction.Interfaces.IUpdateTask;
global using IInlineUpdateTask = CYLATRO.Database.Update.Abstraction.Interfaces.IInlineUpdateTask;
