using System;
using System.Collections.Generic;
using CYLATRO.Ausgabe.Vorlagen;
using CYLATRO.Ausgabe.Vorlagen.Repositories.Vlg3;
using CYLATRO.Ausgabe.Vorlagen.Standardvorlagen;

namespace CYLATRO.Wawi.CoreConnector.Contracts.Ausgabe.Vorlagenverwaltung
{
    /// <summary>
    /// The templates of the template management, as the update tasks read and write them.
    /// </summary>
    public interface IVorlagenverwaltungDataSource
    {
        /// <summary>The mail templates of all sets.</summary>
        IList<IVorlagenverwaltungVorlage> VorlagenMailenFuerUpdateTask { get; }

        /// <summary>The building blocks that belong to a type of template sets (not to a group).</summary>
        IList<IVorlagenverwaltungVorlageBaustein> VorlagenBausteineFuerUpdateTask { get; }

        /// <summary>The attachments that belong to a type of template sets (not to a group).</summary>
        IList<IVorlagenverwaltungVorlageBinaer> VorlagenBinearFuerPostUpdateTask { get; }

        IVorlageMetadata GetVorlageMetadata(Guid vorlageId);

        void CreateOrUpdateVorlage(IVorlage vorlage);

        Vlg3Duplicates CreateVlg3Duplicates(IStandardvorlage vorlage);
    }
}
