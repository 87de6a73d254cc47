/*
 * Exposes a single parameterless Update call with no return value.
 */
namespace melveFen.Staging.EbayVorlagen.Services;

public interface IGlobaleTexteUpdater
{
    void Update();
}
