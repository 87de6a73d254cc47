using CYLATRO.Framework.Core.Dispatcher.Extensions;
using CYLATRO.Framework.Crossbow.UI.WinForms.Extensions;
using melveFen.Forms.Marktplatzverwaltung.CommonForms.Resources;
using melveFen.Forms.Marktplatzverwaltung.CommonModels;
using melveFen.Forms.Marktplatzverwaltung.MarktplatzQuickFilter;
using melveFen.Forms.Marktplatzverwaltung.Models;
using melveFen.Forms.Marktplatzverwaltung.MultiChannelAuftraege.Models;
using melveFen.Forms.Marktplatzverwaltung.Routers;
using melveFen.Forms.Marktplatzverwaltung.Settings;
using melveFen.Forms.Marktplatzverwaltung.ZuAktualisierendeBestellungenListe.CommonModels;
using CYLATRO.Ausgabe;
using CYLATRO.Ausgabe.Enums;
using CYLATRO.Ausgabe.Lister.ResourceFactories;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Common.Forms.ListView.EventArgs;
using CYLATRO.Data.Contracts;
using CYLATRO.Data.Lister.Queryable.BusinessLayer.Contracts;
using CYLATRO.Database;
using CYLATRO.Database.Extensions;
using CYLATRO.Framework.Core.Attributes;
using CYLATRO.Framework.Core.Serialization.Layout;
using CYLATRO.Framework.Core.Tools.Reflection.Extensions;
using CYLATRO.Framework.Core.Tools.Serialization.Layout;
using CYLATRO.Framework.UI.WPF.Mvvm.Abstractions;
using CYLATRO.PC;
using CYLATRO.PC.Connect;
using CYLATRO.Shared.Extensions;
using CYLATRO.Shared.Manifest;
using CYLATRO.Shared.TypeRegistry;
using CYLATRO.Utilities.Tools;
using CYLATRO.Wawi.Contracts;
using CYLATRO.Wawi.FeatureFlags.Core.Contracts.Contracts;
using CYLATRO.Wawi.License.Core.Contracts.Providers;
using CYLATRO.Wawi.Marktplatz.Verwaltung.UI.Contracts.Amazon.ApplicationServices;
using CYLATRO.Wawi.Marktplatz.Verwaltung.UI.Contracts.Ebay.ApplicationServices;
using CYLATRO.Wawi.Mvvm.ViewModel.Contracts;
using CYLATRO.Wawi.Mvvm.Xaml.Contracts;
using melveFen.Forms.Marktplatzverwaltung.CommonClasses;
using melveFen.Forms.Marktplatzverwaltung.WeitereChannel.Models;
using melveFen.WawiKern;
using prireTec.BusinessLayer.Marktplatzverwaltung.AmazonFulfillmentAuftragsListe;
using prireTec.BusinessLayer.Marktplatzverwaltung.Aufzuschaltend;
using prireTec.BusinessLayer.Marktplatzverwaltung.Marktplatz;
using prireTec.BusinessLayer.Marktplatzverwaltung.Settings;
using prireTec.DbaLayer.Marktplatzverwaltung.Repository;
using CYLATROEinstellungen;
using Microsoft.Data.SqlClient;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace melveFen.Forms.Marktplatzverwaltung.CommonForms;

public partial class MarktplatzVerwaltungForm : Form, ILayoutSerializableChildren, IVerwaltungForm<MarktplatzVerwaltungDatasource>, ILocalizable
{
}
