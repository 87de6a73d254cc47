/*
 * Adds one static field to the partial form class: a fixed array of three control types, Panel,
 * GroupBox and Form, kept under the name _excludedLockTypes.
 */
using CYLATRO;
using CYLATRO.Database;
using CYLATRO.Exceptions;
using CYLATRO.Ext;
using CYLATRO.Framework.Core.Attributes;
using CYLATRO.Framework.Core.Tools.Attributes;
using CYLATRO.Framework.Core.Tools.Validation;
using CYLATRO.Framework.UI.WPF.Mvvm.Abstractions;
using CYLATRO.Logs;
using CYLATRO.Shared.Contracts.ViewModel;
using melveFen.Config;
using melveFen.cylatroViews;
using melveFen.Models;
using melveFen.Models.Global;
using melveFen.Models.Suppliers;
using melveFen.Resources.Localize.Forms.Beschaffung;
using melveFen.Resources.Localize.Placeholders;
using melveFen.Suppliers;
using melveFen.Train;
using melveFen.Utils.DockingTree;
using melveFen.ViewModel.Customers;
using melveFen.ViewModel.Delivery;
using melveFen.ViewModel.Retouren;
using melveFen.ViewModel.Sales;
using prireTec;
using prireTec.Attributes;
using CYLATRO.Wawi.Abrechnung.Contracts;
using CYLATRO.Wawi.Abrechnung.Contracts.Snapshot;
using CYLATRO.Wawi.Abrechnung.Contracts.TaxCategories;
using CYLATRO.Wawi.ArtikelVerwaltung.Contracts;
using CYLATRO.Wawi.ArtikelVerwaltung.Contracts.Core;
using CYLATRO.Wawi.ArtikelVerwaltung.Dto;
using CYLATRO.Wawi.ArtikelVerwaltung.Types.Articles;
using CYLATRO.Wawi.ContactManagement.Types.Core;
using CYLATRO.Wawi.ContactManagement.Types.SocialMedia;
using CYLATRO.Wawi.ContactManagement.Types.SocialMedia.Parameters;
using CYLATRO.Wawi.Contracts;
using CYLATRO.Wawi.Contracts.Core;
using CYLATRO.Wawi.Contracts.Model;
using CYLATRO.Wawi.Contracts.Ui.EditorSettings;
using CYLATRO.Wawi.Contracts.Ui.Editors;
using CYLATRO.Wawi.Delivery.Types;
using CYLATRO.Wawi.Editors.Contracts;
using CYLATRO.Wawi.Editors.Contracts.Contacts;
using CYLATRO.Wawi.Editors.Contracts.Documents;
using CYLATRO.Wawi.FeatureFlags.Contracts;
using CYLATRO.Wawi.Retouren.Contracts;
using CYLATRO.Wawi.Sales.Contracts;
using CYLATRO.Wawi.Sales.Contracts.Pagination;
using CYLATRO.Wawi.Sales.Contracts.PositionPaging;
using CYLATRO.Wawi.Sales.Types;
using CYLATRO.Wawi.Taxes.Types;
using CYLATRO.Wawi.Verkaufskanaele.Types;
using talteNor.EditorEvents;
using talteNor.enums;
using talteNor.cylatroForm;
using talteNor.cylatroListView.objects;
using talteNorWPF.FilterFields;
using talteNorWPF.Support;
using melveFen.Extensions.Internal;
using System.Collections.Concurrent;
using melveFen.Models.Pdf;
using Microsoft.Data.SqlClient;
using talteNor.cylatroListView;
using CYLATRO.Wawi.Abrechnung.Contracts.Documents;
using CYLATRO.Wawi.ArtikelVerwaltung.Types.LayoutTables;
using CYLATRO.Wawi.Customers.Types;
using CYLATRO.Wawi.Workflows.Events;
using melveFen.Components;
using melveFen.Components.DockingTree;
using melveFen.Utils;
using RouterWorkflowSyncResult = CYLATRO.Wawi.Contracts.Ui.Editors.WorkflowSyncResult;

namespace melveFen.Forms.Beschaffung;

public partial class LieferantenBestellungManuellEx: cylatroForm, ILocalizable
{
    #region private Fields
    /// <summary>
    /// Being static readonly, one array is shared by every instance of the form; readonly stops the
    /// field from being reassigned, but the array's entries could still be overwritten in place.
    /// </summary>
    private static readonly Type[] _excludedLockTypes = [
        typeof(Panel), typeof(GroupBox), typeof(Form)
    ];
    #endregion
}
