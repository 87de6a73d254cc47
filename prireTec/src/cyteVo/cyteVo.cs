using System;

namespace cyteVo
{
    /// <summary>
    /// Verteilt Ereignisse an Objekten (angelegt, geändert, …) an die angemeldeten Empfänger, z. B. die Workflow-Ausführung.
    /// </summary>
    public static class cyteVo
    {
        /// <summary>Die Empfänger: je Ereignis das Objekt, die Nummer des Ereignisses und was geschah.</summary>
        public static event Action<object, int, NotifyArguments> Receiver;

        /// <summary>
        /// Das Ereignis "angelegt" (1, wie die Abgleiche ein neues Objekt melden, <see cref="EventType.New"/>).
        /// </summary>
        public const int NOTIFY_CLASSTYPE_INSERT = 1;

        /// <summary>
        /// Das Ereignis "geändert" (2; keine Datei nennt die Nummer für alle Objekte: gewählt wie
        /// <c>jallaZa.ArtikelEvents.OnUpdate</c>, nach Anlegen 1).
        /// </summary>
        public const int NOTIFY_CLASSTYPE_UPDATE = 2;

        /// <summary>Das Ereignis "Zahlungseingang" an einem Auftrag (10, wie der Shop-Abgleich eine neue Zahlung meldet).</summary>
        public const int NOTIFY_CLASSTYPE_ZAHLUNGSEINGANG = 10;

        /// <summary>
        /// Ein Ereignis, das aus der Oberfläche kommt; die Empfänger lesen die Angabe nicht (gewählt:
        /// <see cref="NotifyArguments.None"/>).
        /// </summary>
        public const NotifyArguments NOTIFY_TYPE_GUI = NotifyArguments.None;

        /// <summary>Gibt das Ereignis an alle Empfänger weiter; ob es einen Empfänger gab.</summary>
        public static bool NotifyReceiver(object oObjekt, int nEreignis, NotifyArguments eArgumente = NotifyArguments.None)
        {
            if (Receiver == null)
                return false;
            Receiver(oObjekt, nEreignis, eArgumente);
            return true;
        }

        /// <summary>Gibt an alle Empfänger weiter, dass sich das Objekt geändert hat (<see cref="NOTIFY_CLASSTYPE_UPDATE"/>).</summary>
        public static void NotifyReceiver(object oObjekt)
        {
            NotifyReceiver(oObjekt, NOTIFY_CLASSTYPE_UPDATE, NotifyArguments.Changed);
        }

        /// <summary>Gibt das Ereignis an alle Empfänger weiter.</summary>
        public static void NotifyReceiver(object oObjekt, EventType eEreignis, NotifyArguments eArgumente)
        {
            NotifyReceiver(oObjekt, (int)eEreignis, eArgumente);
        }

        /// <summary>Gibt den Befehl an alle Empfänger weiter.</summary>
        public static void NotifyReceiver(object oObjekt, NotifyReceiverCommand eBefehl, NotifyArguments eArgumente)
        {
            NotifyReceiver(oObjekt, (int)eBefehl, eArgumente);
        }

        /// <summary>
        /// Die Nummern der Ereignisse, die ein Objekt an die Empfänger meldet. Keine Datei nennt die Nummer des Löschens: gewählt
        /// wie <c>jallaZa.ArtikelEvents.OnDelete</c> (3, nach Anlegen 1 und Ändern 2).
        /// </summary>
        public enum DispatchFunctions
        {
            Delete = 3
        }

        /// <summary>Gibt an alle Empfänger weiter, dass das Objekt angelegt oder geändert wurde.</summary>
        public static void NotifyReceiver(object oObjekt, DispatchType eEreignis)
        {
            NotifyReceiver(oObjekt, (int)eEreignis, NotifyArguments.Standard);
        }

        /// <summary>Wer ein Ereignis meldet: die Packtische der WMS melden im Namen des Hauptprogramms (QUADEDOR).</summary>
        public enum Senders
        {
            QUADEDOR
        }

        /// <summary>Gibt das Ereignis, das der Sender meldet, an alle Empfänger weiter (ohne weitere Angaben).</summary>
        public static void NotifyReceiver(object oObjekt, int nEreignis, Senders eSender)
        {
            NotifyReceiver(oObjekt, nEreignis, NotifyArguments.None);
        }

        /// <summary>Wahr, wenn ein Empfänger angemeldet ist, der das Ereignis (Art des Objekts, Nummer des Ereignisses) erfahren kann.</summary>
        public static bool somethingToDo(int nObjektart, int nEreignis)
        {
            return Receiver != null;
        }

        /// <summary>Wie <see cref="somethingToDo(int, int)"/> für die Art eines Workflow-Objekts.</summary>
        public static bool somethingToDo(CYLATRO.Data.Contracts.TransferObjects.Workflow.WorkflowObjectId eObjektart, int nEreignis)
        {
            return somethingToDo((int)eObjektart, nEreignis);
        }

        /// <summary>Wahr, wenn ein Empfänger angemeldet ist, der die Aktion an der Objektart erfahren kann.</summary>
        public static bool IsSomethingToDo(cyteVoObjktyp eObjekttyp, NotifyAktion eAktion)
        {
            return somethingToDo((int)eObjekttyp, (int)eAktion);
        }

        /// <summary>Wahr, wenn ein Empfänger angemeldet ist, der die Aktion (nach ihrer Nummer) an der Objektart (nach ihrer Nummer) erfahren kann.</summary>
        public static bool IsSomethingToDo(int objektTyp, int aktion)
        {
            return somethingToDo(objektTyp, aktion);
        }

        /// <summary>Gibt an alle Empfänger weiter, dass das Objekt der Objektart geändert wurde.</summary>
        public static void NotifyReceiver(object oObjekt, cyteVoObjktyp eObjekttyp, NotifyAktion eAktion)
        {
            NotifyReceiver(oObjekt, (int)eAktion, NotifyArguments.Changed);
        }

        /// <summary>Gibt an alle Empfänger weiter, dass das Objekt neu ist oder sich geändert hat.</summary>
        public static void NotifyReceiver(object oObjekt, NotifyStatus eStatus)
        {
            NotifyReceiver(oObjekt, 0, eStatus == NotifyStatus.New ? NotifyArguments.Created : NotifyArguments.Changed);
        }
    }
}
