/*
 * Reacts to dispatcher notifications for credit notes and passes those belonging to an Amazon
 * platform to a stored procedure for upload. The two shorter Notify overloads fill in empty
 * arguments and data, then call the full one.
 */
using System;
using System.Linq;
using CYLATRO.Database;
using CYLATRO.Entities;
using CYLATRO.Entities.TableTypes.Rechnung;
using CYLATRO.Shared.Extensions;
using prireTec.classes;
using prireTec.classes.solsaTec;
using cyteVo;
using melveFen.Models.PropertyProxy.Rechnung;
using StoredProcedures = CYLATRO.Entities.StoredProcedures;

namespace melveFen.Classes.Amazon;
public class VcsGutschriftDispatcher : IDispatcherReceiver
{
    public Applikation CurrentApplication { get; set; }

    public bool IsWorking => false;

    /// <inheritdoc/>
    public void Notify(IDispatchableObjekt objekt, int eventId)
    {
        Notify(objekt, eventId, NotifyArguments.Empty);
    }

    /// <inheritdoc/>
    public void Notify(IDispatchableObjekt objekt, int eventId, NotifyArguments arguments)
    {
        Notify(objekt, eventId, arguments, CustomNotificationData.Empty);
    }

    /// <inheritdoc/>
    public void Notify(IDispatchableObjekt objekt, int eventId, NotifyArguments arguments, CustomNotificationData data)
    {
        // Only event ID 1 is handled. When GlobalOptions.FbaRechnungskorrektur is set, nothing is
        // uploaded either.
        if (eventId != 1)
        {
            return;
        }
        int plattformTyp = 0;
        if (GlobalOptions.FbaRechnungskorrektur)
        {
            return;
        }

        int gutschriftId;
        // The ID and platform are read from a grid proxy or from an entity. Any other object type
        // is ignored.
        if (objekt is GutschriftProxy proxy)
        {
            gutschriftId = proxy.BrowsePK;
            plattformTyp = proxy.kPlattform;
        }
        else if (objekt is cylatroGutschrift asValue)
        {
            gutschriftId = asValue.Id;
            plattformTyp = asValue.kPlattform ?? 0;
        }
        else
        {
            return;
        }
        using (var connection = DbConnectionManager.Current.GetDatabaseConnection())
        {
            // A platform of 0 means it was not known from the object, so it is looked up in
            // tgutschrift with a parameterized query.
            if (plattformTyp == 0)
            {
                plattformTyp = connection.ExecuteScalar<int>(
                    @$"SELECT tgutschrift.kPlattform 
FROM dbo.tgutschrift
WHERE tgutschrift.kGutschrift = @GutschriftId;",
                    new { GutschriftId = gutschriftId });
            }

            // Only platforms listed in AlleAmazonPlattformen trigger the upload. The credit note
            // ID is passed as a single-row table parameter.
            if (cylatroPlattform.AlleAmazonPlattformen.Any(item => (int)item == plattformTyp))
            {
                // Gutschrift an Amazon uebergeben
                StoredProcedures.Amazon_spIduUploadWawiGutschrift(new UploadWawiGutschriftParam() { kGutschrift = gutschriftId }.Yield(), connection);
            }
        }
    }

    /// <inheritdoc/>
    public bool IsSomethingToDo(int objectId, int eventId)
    {
        // Always false, and IsWorking is also always false, so this receiver never reports pending
        // work.
        return false;
    }

    /// <inheritdoc/>
    public void Shutdown()
    {
    }

    public event Action<DispatcherStatusEventArgs> StatusChangedAction;
}
