// Namespaces of CYLATRO.Data.Contracts that files import but whose types none of them uses. Another assembly sees a
// namespace only through a type in it, so each holds one internal marker.
namespace CYLATRO.Data.Contracts.Const { internal static class ImportedNamespace { } }
namespace CYLATRO.Data.Contracts.TransferObjects.Artikel.ArtikelSonstiges { internal static class ImportedNamespace { } }
namespace CYLATRO.Data.Contracts.TransferObjects.Workflow.Action { internal static class ImportedNamespace { } }
namespace CYLATRO.Data.Contracts.TransferObjects.Workflow.Condition.ConditionValue { internal static class ImportedNamespace { } }
