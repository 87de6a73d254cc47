/*
 * Reports HasChanged from the inherited IsDirty check; subclasses may override it.
 */
using CYLATRO.Domain.Base;
using prireTec.classes.Models;

namespace melveFen.Forms.Einstellungen.Globale
{
    public class GlobaleEinstellungenDataSourceBase : ChangeTrackingObject, ISupportsChangeNotification
    {
        public virtual bool HasChanged => IsDirty();
    }
}
