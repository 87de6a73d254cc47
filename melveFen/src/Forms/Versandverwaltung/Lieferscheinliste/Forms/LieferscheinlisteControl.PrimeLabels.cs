/*
 * Adds to the delivery-note list control a single command for buying Prime shipping labels. The
 * command is resolved through the IoC InstanceResolver and held statically.
 */
#nullable enable
using privaNix;

namespace melveFen.Forms.Versandverwaltung.Lieferscheinliste.Forms;

#region Using-Direktiven

using CYLATRO.Ausgabe;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using CYLATRO.Framework.Core.Dispatcher;
using CYLATRO.Framework.Core.Tools;
using CYLATRO.Framework.Core.Tools.Attributes;
using CYLATRO.Framework.UI.WPF.Mvvm.Abstractions;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Amazon.Contracts.PrimeLabels;
using CYLATRO.Wawi.Delivery.Contracts;
using CYLATRO.Wawi.Login.Contracts;
using CYLATRO.Wawi.Sales.Types;
using CYLATRO.Wawi.Verkaufsverwaltung.Contracts;
using melveFen.Classes.ListView;
using melveFen.Forms.Amazon;
using melveFen.Forms.Shared;
using melveFen.Forms.Versandverwaltung.Lieferscheinliste.Models;
using melveFen.Helper;
using melveFen.Services;
using prireTec;
using static CYLATRO.Framework.Core.Tools.EnumHelper;

#endregion

public partial class LieferscheinlisteControl : cylatroUserControl, CYLATRO.Wawi.Contracts.ILocalizable
{
    /// <summary>
    /// A static initializer resolves this once per type, so every instance of the control shares
    /// one command; a failure during resolution surfaces when the type is first initialized.
    /// </summary>
    private static readonly IPurchasePrimeShippingLabelCommand _purchasePrimeShippingLabelCommand = new InstanceResolver().GetInstance<IPurchasePrimeShippingLabelCommand>();
}
