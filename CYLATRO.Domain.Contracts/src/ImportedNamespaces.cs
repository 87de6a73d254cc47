// Namespaces of this assembly that files import but whose types none of them uses. Another assembly sees a namespace
// only through a type in it, so each holds one internal marker.
namespace CYLATRO.Domain.Contracts.Communication { internal static class ImportedNamespace { } }
namespace CYLATRO.Domain.Contracts.Services.Kategorien { internal static class ImportedNamespace { } }
