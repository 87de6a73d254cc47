/*
 * Reads every custom action row from the database once, on first use, and answers lookups by
 * object id or by name from that in-memory list. A single shared instance is created on first
 * access to Instance. ResetCache replaces the lazy loader and reads it at once, so later lookups
 * see the current rows. Each lookup wraps the matching rows in new CustomAction objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Data.Contracts.TransferObjects.Workflow;
using CYLATRO.Database;
using melveFen.Workflows.CustomWorkflows.Models;

namespace melveFen.Workflows.CustomWorkflows;

public class CustomActionRepository
{
    private static CustomActionRepository _instance;

    public static CustomActionRepository Instance
    {
        get
        {
            if (_instance == null)
                _instance = new CustomActionRepository();
            return _instance;
        }
    }

    private Lazy<List<CustomActionDbo>> _cache = new Lazy<List<CustomActionDbo>>(LoadCustomActions);

    public static void ResetCache()
    {
        Instance._cache = new Lazy<List<CustomActionDbo>>(LoadCustomActions);
        // Reading Cache here makes the database load happen now rather than on the next lookup.
        _ = Instance.Cache;
    }

    private List<CustomActionDbo> Cache => _cache.Value;

    private static List<CustomActionDbo> LoadCustomActions()
    {
        using (var connection = new DatabaseConnection())
        {
            return new SelectionQueryBuilder<CustomActionDbo>().FindAll(connection).ToList();
        }
    }

    public List<CustomAction> FindCustomActionsByObjectId(WorkflowObjectId objectId)
    {
        return Cache
            .Where(a => a.Objekt == (int)objectId)
            .Select(a => new CustomAction(a))
            .ToList();
    }

    public CustomAction GetCustomActionsByActionId(string actionName)
    {
        // Only the first row with an exactly matching name is used, and null is returned when none
        // matches.
        var dbo = Cache.FirstOrDefault(action => action.Name == actionName);
        if (dbo == null)
            return null;

        return new CustomAction(dbo);
    }
}
