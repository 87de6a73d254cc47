/*
 * Records one property edit: the edited object, the property's name, a value as text and when it
 * happened.
 */
using System;

namespace melveFen.Classes.Ebay.Logging
{
    public sealed class PropertyChangeLog
    {
        #region Properties (4) 

        public object Subject { get; set; }

        public string PropertyName { get; set; }

        public string Value { get; set; }

        public DateTime EditDateTime { get; set; }

        #endregion Properties 
    }
}
