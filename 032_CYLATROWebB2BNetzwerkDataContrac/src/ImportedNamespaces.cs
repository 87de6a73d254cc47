// Namespaces of this assembly that files import but whose types none of them uses: declared empty, so the imports resolve.
namespace CYLATRO.Web.B2BNetzwerk.DataContracts.Artikel { }
namespace CYLATRO.Web.B2BNetzwerk.DataContracts.ArtikelDetail.Responses.Items { }
namespace CYLATRO.Web.B2BNetzwerk.DataContracts.Attributes { }
namespace CYLATRO.Web.B2BNetzwerk.DataContracts.Callback { }
namespace CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment.Log.Service { }
namespace CYLATRO.Web.B2BNetzwerk.DataContracts.ProductProperties { }
namespace CYLATRO.Web.B2BNetzwerk.DataContracts.Products.Get { }
