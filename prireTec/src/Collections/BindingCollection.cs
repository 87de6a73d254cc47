using System.Collections.Generic;
using System.ComponentModel;

namespace prireTec.Collections
{
    /// <summary>
    /// Eine BindingList, die mehrere Einträge auf einmal aufnimmt und ihre Meldungen für eine Reihe von Änderungen
    /// aussetzen kann: nach <see cref="ResumeNotifications"/> meldet sie einmal, dass sich die Liste geändert hat.
    /// </summary>
    public class BindingCollection<T> : BindingList<T>
    {
        public BindingCollection()
        {
        }

        public BindingCollection(IList<T> list) : base(list)
        {
        }

        public void AddRange(IEnumerable<T> items)
        {
            var raise = RaiseListChangedEvents;
            RaiseListChangedEvents = false;
            try
            {
                foreach (var item in items)
                {
                    Add(item);
                }
            }
            finally
            {
                RaiseListChangedEvents = raise;
            }

            if (raise)
            {
                ResetBindings();
            }
        }

        public void SuspendNotifications()
        {
            RaiseListChangedEvents = false;
        }

        public void ResumeNotifications()
        {
            RaiseListChangedEvents = true;
            ResetBindings();
        }
    }
}
