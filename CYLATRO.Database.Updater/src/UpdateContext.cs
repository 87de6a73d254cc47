using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Database.Update.Abstraction;
using CYLATRO.Database.Update.Abstraction.Interfaces;
using CYLATRO.Database.Update.Abstraction.Models;
using CYLATRO.Database.Update.Abstraction.Progress;
using CYLATRO.Shared.Versioning;

namespace CYLATRO.Database.Updater;

public class UpdateContext
{
    private readonly IList<IMeldungsFramework> _meldungsFrameworks = new List<IMeldungsFramework>();
    private IList<IInlineUpdateTask> _inlineUpdateTasks = new List<IInlineUpdateTask>();

    public ProgressService ProgressService { get; } = new ();

    /// <summary>
    /// The version the update brings the database to; without a mode given, it is the update of a client company
    /// (Mandant) from the update dialog.
    /// </summary>
    public UpdateContext(NugetVersion targetVersion, UpdateModus updateModus = default)
    {
        TargetVersion = targetVersion;
        UpdateModus = updateModus ?? UpdateModus.Default;
    }

    public NugetVersion TargetVersion { get; }

    public UpdateModus UpdateModus { get; }

    /// <summary>
    /// The key of the user who runs the update, if one is logged in.
    /// </summary>
    public int? UserKey { get; set; }

    /// <summary>
    /// The tasks that the update service runs amid the scripts, each right after those of its version.
    /// </summary>
    public IEnumerable<IInlineUpdateTask> InlineUpdateTasks => _inlineUpdateTasks;

    public void SetInlineUpdateTasks(IEnumerable<IInlineUpdateTask> inlineUpdateTasks)
    {
        _inlineUpdateTasks = inlineUpdateTasks.ToList();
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
    public IList<MandantUpdateMeldungDto> TorsatornUpdateMeldungen
        => _meldungsFrameworks
            .Select(item => item.MandantUpdateMeldung)
            .Where(item => !string.IsNullOrWhiteSpace(item.MessageName)
                                     && !string.IsNullOrWhiteSpace(item.UpdateMeldung.MessageHtml))
            .ToList();

    public IUpdateInfo UpdateInfo { get; set; }
}
