using melveFen.Forms.Marktplatzverwaltung.CommonForms.Resources;
using melveFen.Forms.Marktplatzverwaltung.CommonModels;
using CYLATRO.Ausgabe;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Data.Contracts;
using CYLATRO.Database;
using CYLATRO.Framework.Core.Attributes;
using CYLATRO.Framework.Core.Tools.Serialization.Layout;
using CYLATRO.Framework.UI.WPF.Mvvm.Abstractions;
using CYLATRO.Shared.Extensions;
using CYLATRO.Wawi.Contracts;
using CYLATRO.Wawi.Marktplatz.Verwaltung.UI.Contracts.Amazon.ApplicationServices;
using melveFen.Forms.Marktplatzverwaltung.CommonClasses;
using melveFen.WawiKern;
using prireTec.DbaLayer.Marktplatzverwaltung.Repository;
using Microsoft.Data.SqlClient;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace melveFen.Forms.Marktplatzverwaltung.CommonForms;

public partial class MarktplatzVerwaltungForm : Form, ILayoutSerializableChildren, IVerwaltungForm<MarktplatzVerwaltungDatasource>, ILocalizable
{
}
