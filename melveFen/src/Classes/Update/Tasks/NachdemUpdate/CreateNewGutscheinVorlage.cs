using melveFen.Ausgabe.Vorlagenverwaltung.Forms.Data;
using melveFen.Classes.Update.Interface;
using CYLATRO.Ausgabe.Vorlagensets;
using System;
using System.Runtime.CompilerServices;

#nullable disable
namespace melveFen.Classes.Update.Tasks.NachdemUpdate;

public class CreateNewGutscheinVorlage : IPostVersionedUpdateTask, IPostUpdateTask, IUpdateTask, ITaskVersionInfo
{
    public int Sort
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return 0;
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework)
    {
        updateProgress.Titel = Resources.UpdateResources.CreateNewGutscheinVorlage_Titel;
        updateProgress.SetProgress(0.0, max: 100.0);
        
        // Both import modes are set to CreateIfNotExist, and this one settings object is what the
        // ImportVorlage call receives.
        var importSettings = new StandardvorlagenImportSettings()
        {
            VorlagensetImportMode = StandardvorlagenImportMode.CreateIfNotExist,
            VorlagenImportMode = StandardvorlagenImportMode.CreateIfNotExist
        };
        
        var importer = new VorlagenverwaltungStandardvorlagenImporter();
        importer.ImportVorlage(Vorlagensettyp.Gutschein, Vorlagentypen.Gutscheinvorlage, importSettings);
        
        // SyncToDatabase runs only after ImportVorlage has returned, and on the same importer
        // instance. Nothing updates the progress in between, so it jumps straight from 0 to 100.
        importer.SyncToDatabase();

        updateProgress.SetProgress(100.0, max: 100.0);
    }

    public Version StartVersion
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return new Version(1, 5, 46, 0);
        }
    }
}
