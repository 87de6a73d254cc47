// Namespaces of this assembly that files import but whose types none of them uses: declared empty, so the imports resolve.
namespace CYLATRO.Domain.Contracts.Communication { }
namespace CYLATRO.Domain.Contracts.Services.Kategorien { }
