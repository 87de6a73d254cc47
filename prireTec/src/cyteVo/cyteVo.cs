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

        /// <summary>Gibt das Ereignis an alle Empfänger weiter.</summary>
        public static void NotifyReceiver(object oObjekt, int nEreignis, NotifyArguments eArgumente)
        {
            Receiver?.Invoke(oObjekt, nEreignis, eArgumente);
        }
    }
}
