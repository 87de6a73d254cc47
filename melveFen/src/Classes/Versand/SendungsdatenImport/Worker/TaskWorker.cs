using System;
using System.Collections.Generic;
using melveFen.Classes.Versand.SendungsdatenImport.Worker;


namespace melveFen.Classes.Versand.SendungsdatenImport.Worker
{
    /// <summary>
    /// Implementierung des cylatro-internen WorkerBases, spezielle für Tasks (ParallelTasks) konfiguriert
    /// </summary>
    internal class TaskWorker<T> : WorkerBase
    {
        /// <summary>
        /// Die Elemente, welche vom Worker verarbeitet werden sollen
        /// </summary>
        private IList<T> m_Elements;

        /// <summary>
        /// Die Action, welche auf die Elemente ausgeführt wird
        /// </summary>
        public Action<T> Action;

        /// <summary>
        /// Das aktuelle Element, welches von der Action bearbeitet wird
        /// </summary>
        private T m_CurrentObject;

        /// <summary>
        /// Gibt das aktuelle Element, welches von der Action bearbeitet wird zurück, oder legt es fest.
        /// </summary>
        /// <value>
        /// Das aktuelle Element, welches von der Action bearbeitet wird.
        /// </value>
        public T CurrentObject
        {
            // Holds the element currently being processed, and stays on the last element after the
            // loop ends.
            get { return m_CurrentObject; }
            private set { m_CurrentObject = value; }
        }

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="TaskWorker{T}"/> Klasse.
        /// </summary>
        protected TaskWorker()
        {
        }

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="TaskWorker{T}"/> Klasse.
        /// </summary>
        /// <param name="action">Die Action, welche auf ein Element ausgeführt wird.</param>
        public TaskWorker(Action<T> action)
            : this()
        {
            this.Action = action;
        }

        /// <summary>
        /// Diese Methode führt die Action auf jedem Element der Element-Liste aus
        /// </summary>
        protected override object DoWork()
        {
            // Jedes Element iterieren
            var lElements = this.m_Elements;
            var nTotalCount = lElements.Count;
            // The count is read once; the list must not change size while the worker runs.
            for (var nCount = 0; nCount < nTotalCount; nCount++)
            {
                // Aktuelles Objekt zuweisen
                CurrentObject = lElements[nCount];

                // Progress-Event im BGWorker auslösen (nProgress als Integer...)
                ReportProgress((nCount * 100) / nTotalCount, CurrentObject);

                // A failing element is reported through OnError and the loop goes on, so one bad
                // item does not stop the rest.
                try
                {
                    // Action auf diesem Element ausführen 
                    this.Action(CurrentObject);
                }
                catch (Exception ex)
                {
                    // Exception speichern und Error-Event auslösen
                    OnError(ex);
                }
            }

            // There is no result; outcomes come only through progress and error events.
            return null;
        }

        /// <summary>
        /// Führt den Worker aus
        /// </summary>
        /// <param name="lObjects">Die Liste der zu bearbeitenden Objekte</param>
        public void RunWorker(IList<T> lObjects)
        {
            // The list is stored before starting because DoWork reads it from the field, not from
            // a parameter.
            this.m_Elements = lObjects;
            this.RunWorker();
        }

        /// <summary>
        /// Führt den Worker asynchron aus
        /// </summary>
        /// <param name="lObjects">Die Liste der zu bearbeitenden Objekte</param>
        public void RunWorkerAsync(IList<T> lObjects)
        {
            this.m_Elements = lObjects;
            // The list is kept by reference, so the caller should not change it until the
            // asynchronous run ends.
            this.RunWorkerAsync();
        }
    }
}
