/*
 * Read-only, change-notifying content for an update notifier page: a Version used as priority, a
 * title, an HTML description, and completion and active flags.
 */
using System;
using System.ComponentModel;

namespace melveFen.WPF.Assistenten.UpdateNotifier
{
    public interface IUpdateNotifierContentViewModel : INotifyPropertyChanged
    {
        Version Priority { get; }

        string Title { get; }

        string HtmlDescription { get; }

        bool IsPageCompleted { get; }

        bool IsActive { get; }
    }
}
