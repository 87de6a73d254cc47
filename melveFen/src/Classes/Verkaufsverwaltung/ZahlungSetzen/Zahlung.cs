/*
 * Wraps payment data in a model type and forwards payment actions to core services that are
 * resolved through the WAWI core connector's instance resolver on each call. Nothing is held
 * between calls.
 */
using CYLATRO.Shared.Extensions;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Domain.Zahlungen;
using prireTec.classes.solsaTec;
using System.Runtime.CompilerServices;
using CYLATRO.Wawi.Verkaufsverwaltung.Contracts.Zahlungen;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices;
using melveFen.WawiKern;
using CYLATRO.Infrastructure.Ioc;


namespace melveFen.Classes.Verkaufsverwaltung.ZahlungSetzen
{
    /// <summary>
    /// Adapts a cylatroZahlung to the base payment model, passing null as the base constructor's
    /// second argument.
    /// </summary>
    public class Zahlung : VorgangsZahlungModel
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Zahlung(cylatroZahlung zahlung)
            : base(zahlung, null)
        { }
    }

    public static class ZahlungenActionService
    {



        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CreateNewZahlungSynchronised(Zahlung zahlungModel, CYLATRO.Data.Contracts.Keys.VerkaufAuftragKey auftragKey = null, decimal? offenerAuftragswert = null, bool bestaetigungsEmail = false, bool zahlungVerteilen = true)
        {
            // Only the result's Success flag is returned, so any other detail of the service
            // result is dropped.
            return WawiCoreConnector.InstanceResolver.GetInstance<IZahlungenActionService>().CreateNewZahlungSynchronised(zahlungModel, auftragKey, offenerAuftragswert, bestaetigungsEmail, zahlungVerteilen).Success; 
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CreateNewZahlungUnsynchronised(Zahlung zahlungModel, bool bestaetigungsEmail = false)
        {
            // The single model is wrapped by YieldIfNotNull before the call, and the service's
            // third argument is always true.
            WawiCoreConnector.InstanceResolver.GetInstance<IZahlungenActionService>().CreateNewZahlungUnsynchronised(zahlungModel.YieldIfNotNull(), bestaetigungsEmail, true); 
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void OpenZahlungSetzten(CYLATRO.Data.Contracts.Keys.VerkaufAuftragKey auftragKey)
        {
            WawiCoreConnector.InstanceResolver.GetInstance<IZahlungDialogService>().Load(auftragKey); 
        }
    }
}
