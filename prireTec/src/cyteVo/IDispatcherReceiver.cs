using System;

namespace cyteVo
{
    /// <summary>
    /// Ein Empfänger der Ereignisse an Objekten (z. B. die Workflow-Ausführung).
    /// </summary>
    public interface IDispatcherReceiver
    {
        /// <summary>Die Anwendung, in der der Empfänger läuft.</summary>
        Applikation CurrentApplication { get; set; }

        /// <summary>Ob der Empfänger gerade arbeitet.</summary>
        bool IsWorking { get; }

        /// <summary>Ob der Empfänger etwas mit dem Ereignis an der Objektart zu tun hat.</summary>
        bool IsSomethingToDo(int objectId, int eventId);

        void Notify(IDispatchableObjekt objekt, int eventId);

        void Notify(IDispatchableObjekt objekt, int eventId, NotifyArguments arguments);

        void Notify(IDispatchableObjekt objekt, int eventId, NotifyArguments arguments, CustomNotificationData data);

        /// <summary>Beendet, was der Empfänger noch tut.</summary>
        void Shutdown();

        /// <summary>Meldet den Stand des Empfängers.</summary>
        event Action<DispatcherStatusEventArgs> StatusChangedAction;
    }
}
