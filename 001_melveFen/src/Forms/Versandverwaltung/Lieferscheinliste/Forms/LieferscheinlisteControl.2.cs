#nullable enable
using privaNix;

namespace melveFen.Forms.Versandverwaltung.Lieferscheinliste.Forms;

#region Using-Direktiven

using talteNor.Legacy;
using CYLATRO.Amazon.Domain.Contracts.Dto;
using CYLATRO.Ausgabe;
using CYLATRO.Common.Buttons;
using CYLATRO.Common.Helpers.Exceptions.Ausgabe;
using CYLATRO.Common.Helpers.Exceptions.DataExport;
using CYLATRO.Common.Helpers.Exceptions.Lieferschein;
using CYLATRO.Common.Helpers.Extensions;
using CYLATRO.Common.Helpers.Logger;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using CYLATRO.Framework.Core.Dispatcher;
using CYLATRO.Framework.Core.Tools;
using CYLATRO.Framework.Core.Tools.Attributes;
using CYLATRO.Framework.UI.WPF.Mvvm.Abstractions;
using CYLATRO.Framework.UI.WPF.Query;
using CYLATRO.Framework.UI.WPF.Views;
using CYLATRO.Infrastructure.Caching;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Logging.Contracts;
using CYLATRO.Wawi.Amazon.Contracts.ErrorHandling;
using CYLATRO.Wawi.Amazon.Contracts.PrimeLabels;
using CYLATRO.Wawi.APIClientCore.PluginLabel;
using CYLATRO.Wawi.APIClients.Ausgabe;
using CYLATRO.Wawi.APIClients.Ausgabe.l10n;
using CYLATRO.Wawi.APIClients.Ausgabe.Models.Factories;
using CYLATRO.Wawi.APIClients.Ausgabe.Models.Interfaces;
using CYLATRO.Wawi.APIClients.Versandverwaltung;
using CYLATRO.Wawi.APIClients.Versandverwaltung.Contracts;
using CYLATRO.Wawi.Archive;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.MHD;
using CYLATRO.Wawi.Contracts.Delivery.Types;
using CYLATRO.Wawi.Contracts.Documents.Ausgabe;
using CYLATRO.Wawi.Customers.Core.Contracts.Customer;
using CYLATRO.Wawi.Delivery.Contracts;
using CYLATRO.Wawi.EditorBase;
using CYLATRO.Wawi.EditorBase.Services.EditableObject;
using CYLATRO.Wawi.ExternalAPI.Contracts;
using CYLATRO.Wawi.ExternalAPI.Contracts.Events;
using CYLATRO.Wawi.FeatureFlags.Contracts;
using CYLATRO.Wawi.FeatureFlags.Contracts.Mapper;
using CYLATRO.Wawi.GUI.Services;
using CYLATRO.Wawi.License.Contracts;
using CYLATRO.Wawi.Login.Contracts;
using CYLATRO.Wawi.Notifications.Types;
using CYLATRO.Wawi.RetourenVerwaltung.Contracts;
using CYLATRO.Wawi.Sales.Types;
using CYLATRO.Wawi.Verkaufsverwaltung.Contracts;
using CYLATRO.Wawi.WorkflowsEventBus.Contracts;
using CYLATRO.Xml.Versanddaten;
using melveFen.Classes.Helper;
using melveFen.Classes.ListView;
using melveFen.Exceptions;
using melveFen.Forms.Amazon;
using melveFen.Forms.Amazon.Amazon_Fulfillment;
using melveFen.Forms.Editors;
using melveFen.Forms.Editors.Kunden;
using melveFen.Forms.Editors.Kunden.Unterformulare;
using melveFen.Forms.Editors.Kunden.Unterformulare.Treuepunkte;
using melveFen.Forms.Shared;
using melveFen.Forms.Versandverwaltung.Lieferscheinliste.Helpers;
using melveFen.Forms.Versandverwaltung.Lieferscheinliste.Models;
using melveFen.Forms.Versandverwaltung.Lieferscheinliste.Models.ListView;
using melveFen.Helper;
using melveFen.Helper.Statistik.Backwaren;
using melveFen.Lieferschein;
using melveFen.Localization;
using melveFen.Localization.l10n.Resources;
using melveFen.Services;
using melveFen.Services.Interfaces;
using melveFen.Wrapper;
using prireTec;
using prireTec.BusinessLayer.Versandverwaltung.Data;
using prireTec.DbaLayer.Versandverwaltung.Cylatro.Versand;
using prireTec.DbaLayer.Versandverwaltung.Cylatro.Versand.DocumentOutput;
using prireTec.DbaLayer.Versandverwaltung.Repository.DocumentOutput;
using prireTec.DbaLayer.Versandverwaltung.Repository.CylatroVersand;
using DocumentOutput = prireTec.DbaLayer.Versandverwaltung.Cylatro.Versand.DocumentOutput.DocumentOutput;
using prireTec.Versandverwaltung;
using cylatroFrontendDriverLib.Main;
using cylatroFrontendDriverLib.Variation;
using DrameTorRestServices;
using DrameTorRestServices.Services;
using DrameTorRestServices.Services.V1;
using static CYLATRO.Framework.Core.Tools.EnumHelper;

#endregion

public partial class LieferscheinlisteControl : cylatroUserControl, CYLATRO.Wawi.Contracts.ILocalizable
{
    /// <summary>
    /// Resolved once, when the type is initialized, and shared by every instance of this control.
    /// If the container cannot supply the command, the failure surfaces on first use of the class
    /// rather than when a label is bought. Swapping the implementation at runtime has no effect
    /// here: the static field keeps whatever instance was resolved first for the life of the
    /// process.
    /// </summary>
    private static readonly IPurchasePrimeShippingLabelCommand _purchasePrimeShippingLabelCommand = new InstanceResolver().GetInstance<IPurchasePrimeShippingLabelCommand>();
}
