using System.Threading;
using System.Threading.Tasks;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Marketplace.Scx.SellerApi.Types.Responses;

namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.SCX;

/// <summary>
/// Orchestrates the SCX channel discovery pipeline: catalog refresh → seller API walk → classify listings → persist → open attribute onboarding.
/// </summary>
/// <remarks>
/// Caller-facing contract for this operation; see the concrete implementation for the full step-by-step.
/// </remarks>
public interface IScxSellerImportOrchestratorService
{
    /// <summary>
    /// Runs the pipeline for one Firma: catalog refresh → seller walk → classify inserted listings → per-listing try/catch around connector writes (Open Attribute Request + channel entities) → aggregate the <see cref="ScxSellerImportResult"/>. Per-listing failures are collected, not propagated.
    /// </summary>
    /// <param name="companyId">The Firma to run the import for.</param>
    /// <param name="cancellationToken">Cancellation flows into all I/O calls.</param>
    /// <returns>The per-run result.</returns>
    Task<ScxSellerImportResult> ImportSellersAsync(FirmaKey companyId, CancellationToken cancellationToken = default);
}
