using System;

namespace prireTec.Collections
{
    /// <summary>
    /// Der Datensatz, der eine Bedingung einer <see cref="cylatroObjectConstraintList{T}"/> verletzt.
    /// </summary>
    public class ConstraintViolationEventArgs : EventArgs
    {
        public ConstraintViolationEventArgs(object oEintrag)
        {
            Eintrag = oEintrag;
        }

        public object Eintrag { get; }
    }
}
