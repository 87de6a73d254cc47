// Namespaces of this assembly that files import but whose types none of them uses. Another assembly sees a namespace
// only through a type in it, so each namespace imported from outside holds one internal marker.
namespace CYLATRO.Web.B2BNetzwerk.DataContracts.Attributes { }
namespace CYLATRO.Web.B2BNetzwerk.DataContracts.Artikel { internal static class ImportedNamespace { } }
namespace CYLATRO.Web.B2BNetzwerk.DataContracts.ArtikelDetail.Responses.Items { internal static class ImportedNamespace { } }
namespace CYLATRO.Web.B2BNetzwerk.DataContracts.Callback { internal static class ImportedNamespace { } }
namespace CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment.Log.Service { internal static class ImportedNamespace { } }
namespace CYLATRO.Web.B2BNetzwerk.DataContracts.ProductProperties { internal static class ImportedNamespace { } }
namespace CYLATRO.Web.B2BNetzwerk.DataContracts.Products.Get { internal static class ImportedNamespace { } }
