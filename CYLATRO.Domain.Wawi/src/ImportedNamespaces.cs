// Namespaces that files of this assembly import but whose types none of them uses: declared empty, so the imports resolve.
namespace CYLATRO.Logging { }
namespace CYLATRO.Domain.Wawi.Services.B2BNetzwerk.Extensions { }
