using System;


namespace melveFen.Classes.Versand.SendungsdatenImport.Worker
{
    /// <summary>
    /// Übergabeklasse für QueueWorker-Element.
    /// </summary>
    public class QueueWorkerDoWorkEventArgs : EventArgs
    {
        /// <summary>
        /// Backingfield Element
        /// </summary>
        private object m_Element;

        /// <summary>
        /// Gibt das Element zurück, das vom Worker bearbeitet wird, oder legt es fest.
        /// </summary>
        /// <value>
        /// Das aktuell benötigte Element für die Bearbeitung.
        /// </value>
        public object Element
        {
            // Typed as object so one argument class can carry elements of any type.
            get { return m_Element; }
            private set { m_Element = value; }
        }

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="QueueWorkerDoWorkEventArgs"/> Klasse.
        /// </summary>
        public QueueWorkerDoWorkEventArgs(object element)
            : base()
        {
            // The element is set only here; the private setter keeps it fixed for all event
            // handlers.
            this.Element = element;
        }
    }
}
