/*
 * Wraps a custom action row, turning its parameter rows into CustomActionParameter objects and
 * decoding its optional version code. The version code string is decoded and then parsed as JSON
 * into VersionCode. IsLicenceFreeAction is true only when a decoded code carries the same ObjectId
 * as the row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Data.Contracts.TransferObjects.Workflow;
using CYLATRO.Shared.Obfuscation;
using lanvaFen;
using Newtonsoft.Json;

namespace melveFen.Workflows.CustomWorkflows.Models;

public class CustomAction
{
    private readonly CustomActionDbo _dbo;

    public CustomAction(CustomActionDbo dbo)
    {
        _dbo = dbo;
        Parameter = dbo.Parameter.Select(p => new CustomActionParameter(p)).ToList();

        var versionCode = dbo.VersionCode;
        if (versionCode != null)
        {
            // Any failure while decoding or parsing is swallowed and leaves VersionCode null, so
            // the action then counts as not licence-free.
            try
            {
                var json = Obfuscator.Deobfuscate(versionCode);
                VersionCode = JsonConvert.DeserializeObject<VersionCode>(json);
            }
            catch (Exception)
            {
            }
        }
    }

    public VersionCode VersionCode { get; }

    public string Name => _dbo.Name;

    public string DisplayName => _dbo.DisplayName;

    public int ObjectId => _dbo.ObjectId;

    public bool IsLicenceFreeAction
    {
        get
        {
            if (VersionCode != null)
                return VersionCode?.ObjectId == ObjectId;
            return false;
        }
    }

    public string Description => _dbo.Description;

    public WorkflowObjectId WorkflowObjectId => (WorkflowObjectId)_dbo.Objekt;

    public List<CustomActionParameter> Parameter { get; }
}
