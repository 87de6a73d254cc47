using melveFen.Ausgabe.Vorlagenverwaltung.Forms.Data;
using melveFen.Classes.Update.Interface;
using CYLATRO.Ausgabe.Vorlagensets;
using System;
using System.Runtime.CompilerServices;

#nullable disable
namespace melveFen.Classes.Update.Tasks.NachdemUpdate;

public class CreateNewRetoureVorlage : IPostVersionedUpdateTask, IPostUpdateTask, IUpdateTask, ITaskVersionInfo
{
    public int Sort
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return 3;
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework)
    {
        updateProgress.Titel = Resources.UpdateResources.CreateNewRetoureVorlage_Titel;
        updateProgress.SetProgress(0.0, max: 100.0);
        
        var importSettings = new StandardvorlagenImportSettings()
        {
            VorlagensetImportMode = StandardvorlagenImportMode.CreateIfNotExist,
            VorlagenImportMode = StandardvorlagenImportMode.CreateIfNotExist
        };
        
        // Both ImportVorlage calls go through this one importer and share one settings object. The
        // single SyncToDatabase call comes only after the second import.
        var importer = new VorlagenverwaltungStandardvorlagenImporter();
        importer.ImportVorlage(Vorlagensettyp.Retoure, Vorlagentypen.Gutscheinvorlage, importSettings);
        importer.ImportVorlage(Vorlagensettyp.RetourenetikettEMail, Vorlagentypen.RetoureEmail, importSettings);
        
        importer.SyncToDatabase();

        updateProgress.SetProgress(100.0, max: 100.0);
    }

    public Version StartVersion
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return new Version(1, 4, 21, 0);
        }
    }
}
