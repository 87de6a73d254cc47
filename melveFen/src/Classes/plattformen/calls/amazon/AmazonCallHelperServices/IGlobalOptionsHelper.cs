/*
 * Exposes a single settable global Debug flag.
 */
namespace melveFen.Classes.plattformen.calls.amazon.AmazonCallHelperServices;

public interface IGlobalOptionsHelper
{
    bool Debug { get; set; }
}
