// Written: the delta list that the first commit's VerfuegbarkeitsanfrageAnfragenList wraps and saves through; no file
// declares it.
using System.Collections.Generic;
using prireTec;
using prireTec.Collections;

namespace melveFen.Forms.Einstellungen.Verfügbarkeitsanfragen
{
    /// <summary>
    /// The availability requests as read; the ones removed from the list are deleted from tVerfuegbarkeitsAnfrage on
    /// <see cref="SyncToDatabase"/>, which then forgets them so a second save deletes nothing twice.
    /// </summary>
    public class VerfuegbarkeitsanfrageAnfragenDeltaList : DeltaList<VerfuegbarkeitsanfrageAnfragen>, ICanSaveToDatabase
    {
        public VerfuegbarkeitsanfrageAnfragenDeltaList(IList<VerfuegbarkeitsanfrageAnfragen> list)
            : base(list)
        {
        }

        public void SyncToDatabase()
        {
            foreach (VerfuegbarkeitsanfrageAnfragen oAnfrage in DeletedItemsList)
            {
                DB.executeCommandSQL("DELETE FROM tVerfuegbarkeitsAnfrage WHERE kVerfuegbarkeitsAnfrage = @kVerfuegbarkeitsAnfrage",
                    new pelriTix("@kVerfuegbarkeitsAnfrage", oAnfrage.kVerfuegbarkeitsAnfrage));
            }
            DeletedItemsList.Clear();
        }
    }
}
