// Namespaces that VersanddienstleisterEvaluator imports but whose panels wait (their parts are in no file, README): a
// namespace without a type cannot be imported, so each holds one internal marker until its panel comes in.
namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.Dhl.DhlVersenden { internal static class ImportedNamespace { } }
namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DhlExpressGws { internal static class ImportedNamespace { } }
