// Stand-in: the complete sync of a dbeS shop; no file holds a step of it or says what it exchanges with the shop (the first commit's dbeS requests name only uploaded files, folders and cron jobs), so the queue has no steps and the run ends at once.
using System.Threading;
using System.Threading.Tasks;
using CYLATRO.Data.Contracts.TransferObjects.CommonSelectors;
using CYLATRO.Database;
using prireTec.classes.ConnectorClasses.AdditionalClasses;

namespace CYLATRO.Wawi.Sync.Core.Services.dbeS;

/// <summary>
/// The complete sync of a shop with its sync interface (dbeS), as the shop sync dialog runs it for each shop. Without the
/// licence for several shops (Multishop) only the first of the Wawi's unblocked shop sync shops (by key) is synced.
/// </summary>
public class DbeSAbgleichQueue : DbeSQueue
{
    public DbeSAbgleichQueue(DbeSContext context)
        : base(context)
    {
    }

    /// <summary>A shop beyond the first without the Multishop licence throws <see cref="DbeSMissingMultishopLicense"/>.</summary>
    public override void Validate()
    {
        if (ConnectorMultiShopLicence.MultishopLizenzAktiv)
        {
            return;
        }

        var ersterShop = Context.Connection.ExecuteScalar<int>("SELECT MIN(kShop) FROM dbo.tShop WHERE nGesperrt = 0 AND nTyp = @nTyp",
            new { nTyp = (int)ShopTyp.DBES });
        if (Context.Shop.kShop != ersterShop)
        {
            throw new DbeSMissingMultishopLicense(Context.Shop.cName);
        }
    }

    public override Task RunStepAsync(ISyncStep step, CancellationToken cancellationToken)
    {
        // Stand-in: no step to run (see the first line).
        return Task.CompletedTask;
    }
}
