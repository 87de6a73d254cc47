/*
 * Maps an Auftragstyp value to its localized display name, in plural or singular form, by looking
 * up fixed resource strings; only the three types Auftrag, Angebot and Subscription are mapped.
 */
using System;
using melveFen.Forms.Versandverwaltung.Resources;
using CYLATRO.Data.Contracts.TransferObjects.Verkauf;

namespace melveFen.Forms.Verkaufsverwaltung.Service.Model;

    internal static class AuftragsTypExtensions
    {
        internal static string ToPluralizedString(this Auftragstyp typ)
        {
            // Any other value, including an undefined cast integer, throws
            // ArgumentOutOfRangeException instead of returning a fallback text, so a new enum
            // member needs an arm here and in ToSingularString.
            return typ switch
            {
                Auftragstyp.Auftrag => VersandverwaltungResources.AuftragsTypExtensions_ToPluralizedString_Aufträge,
                Auftragstyp.Angebot => VersandverwaltungResources.AuftragsTypExtensions_ToPluralizedString_Angebote,
                Auftragstyp.Subscription => VersandverwaltungResources.AuftragsTypExtensions_ToPluralizedString_Abonnements,
                _ => throw new ArgumentOutOfRangeException()
            };
        }

        internal static string ToSingularString(this Auftragstyp typ)
        {
            return typ switch
            {
                Auftragstyp.Auftrag => VersandverwaltungResources.AuftragsTypExtensions_ToSingularString_Auftrag,
                Auftragstyp.Angebot => VersandverwaltungResources.AuftragsTypExtensions_ToSingularString_Angebot,
                Auftragstyp.Subscription => VersandverwaltungResources.AuftragsTypExtensions_ToSingularString_Abonnement,
                _ => throw new ArgumentOutOfRangeException()
            };
        }
    }
