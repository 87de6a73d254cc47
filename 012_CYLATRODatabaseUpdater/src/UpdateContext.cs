using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Database.Update.Contracts.Interface;
using CYLATRO.Database.Update.Contracts.Model;
using CYLATRO.Database.Update.Contracts.Progress;

namespace CYLATRO.Database.Updater;

public class UpdateContext
{
    private readonly DevDbModus _devDbModus;
    private readonly IList<IMeldungsFramework> _meldungsFrameworks = new List<IMeldungsFramework>();

    public ProgressService ProgressService { get; } = new ();

    public Version EndVersion { get; set; } = new (0, 0, 0, 0);

    public UpdateContext(UiContext uiContext, DevDbModus devDbModus = DevDbModus.Kein)
    {
        _devDbModus = devDbModus;
        UiContext = uiContext;
    }

    /// <summary>
    /// Every call creates and registers a new collector, even for the same client company, and it
    /// stays registered until ClearMeldungsFramework runs.
    /// </summary>
    public IMeldungsFramework GetMeldungsFramework(string mandant)
    {
        var frameWork = new MeldungsFramework(mandant);
        _meldungsFrameworks.Add(frameWork);
        return frameWork;
    }

    public void ClearMeldungsFramework()
    {
        _meldungsFrameworks.Clear();
    }

    /// <summary>
    /// Recomputed on every read from the collectors still registered. Entries are skipped when the
    /// message name or the HTML text is null, empty or whitespace, so collectors that reported
    /// nothing do not show up.
    /// </summary>
    public IList<MandantUpdateMeldung> TorsatornUpdateMeldungen
        => _meldungsFrameworks
            .Select(item => item.MandantUpdateMeldung)
            .Where(item => !string.IsNullOrWhiteSpace(item.MessageName)
                                     && !string.IsNullOrWhiteSpace(item.UpdateMeldung.MessageHtml))
            .ToList();

    public UiContext UiContext { get; }
    /// <summary>
    /// DevDbModus is read as flags, so a run can be silent, on a development database and in
    /// developer mode at once.
    /// </summary>
    public bool IsSilent => _devDbModus.HasFlag(DevDbModus.Silent);
    public bool IsDevDb => _devDbModus.HasFlag(DevDbModus.DevDb);
    public bool IsDeveloperMode => _devDbModus.HasFlag(DevDbModus.Developer);
    public IUpdateInfo UpdateInfo { get; set; }
}
