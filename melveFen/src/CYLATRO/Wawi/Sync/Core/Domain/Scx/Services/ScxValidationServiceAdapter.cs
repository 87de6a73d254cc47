using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYLATRO.Wawi.Marktplatz.Scx.Api.Validator;
using CYLATRO.Wawi.Sync.Core.Domain.Scx.Attributes.Base;
using CYLATRO.Wawi.Sync.Core.Services.Scx;

namespace CYLATRO.Wawi.Sync.Core.Domain.Scx.Services;

/// <summary>
/// Validates SCX events for the SCX event services of a run (in no file, written from the address update that validates with
/// it): an event is valid where each member marked <see cref="ScxRequiredAbstractAttribute"/> holds a valid value; an invalid
/// one is logged with the members it lacks.
/// </summary>
public class ScxValidationServiceAdapter
{
    private readonly ScxContext _context;

    public ScxValidationServiceAdapter(ScxContext context)
    {
        _context = context;
    }

    /// <summary>The valid events' validations (Item1) and the invalid ones' (Item2).</summary>
    public Tuple<List<IScxValidationResult<T>>, List<IScxValidationResult<T>>> Validate<T>(IEnumerable<T> data)
    {
        var members = typeof(T).GetProperties()
            .SelectMany(property => property.GetCustomAttributes<ScxRequiredAbstractAttribute>(true).Select(attribute => (Property: property, Attribute: attribute)))
            .ToList();
        var results = data.Select(item => (IScxValidationResult<T>)new ScxValidationResult<T>(item,
            members.Where(member => !member.Attribute.IsValid(member.Property.GetValue(item))).Select(member => member.Property.Name + " fehlt.").ToList())).ToList();
        foreach (var invalid in results.Where(result => !result.IsValid))
        {
            _context.Logger.Warning($"{typeof(T).Name} ist ungültig: {string.Join(" ", invalid.Errors)}");
        }

        return Tuple.Create(results.Where(result => result.IsValid).ToList(), results.Where(result => !result.IsValid).ToList());
    }

    private sealed class ScxValidationResult<T> : IScxValidationResult<T>
    {
        public ScxValidationResult(T data, IList<string> errors)
        {
            Data = data;
            Errors = errors;
        }

        public T Data { get; }

        public IList<string> Errors { get; }

        public bool IsValid => Errors.Count == 0;
    }
}
