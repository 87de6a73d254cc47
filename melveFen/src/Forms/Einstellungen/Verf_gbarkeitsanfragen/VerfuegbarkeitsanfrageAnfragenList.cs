/*
 * Exposes a list of VerfuegbarkeitsanfrageAnfragen for binding by wrapping it in a
 * VerfuegbarkeitsanfrageAnfragenDeltaList, and forwards database syncing to the wrapped list.
 */
using prireTec.Collections;
using System.Collections.Generic;

namespace melveFen.Forms.Einstellungen.Verfügbarkeitsanfragen
{
    public class VerfuegbarkeitsanfrageAnfragenList : BindingCollectionWrapper<VerfuegbarkeitsanfrageAnfragenDeltaList, VerfuegbarkeitsanfrageAnfragen>
    {
        public VerfuegbarkeitsanfrageAnfragenList(IList<VerfuegbarkeitsanfrageAnfragen> list)
            : base(new VerfuegbarkeitsanfrageAnfragenDeltaList(list))
        {
        }

        /// <summary>
        /// Delegates to WrappedList.SyncToDatabase and adds no logic of its own.
        /// </summary>
        public void SyncToDatabase()
        {
            WrappedList.SyncToDatabase();
        }
    }
}
