using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using CYLATRO.Wawi.Sync.Core.Domain.Scx.Attributes.Base;
using CYLATRO.Wawi.Sync.Core.Logging;

namespace CYLATRO.Wawi.Sync.Core.Domain.Scx.Services;

/// <summary>
/// Keeps the SCX events whose members marked with <typeparamref name="TAttribute"/> all hold valid values (in no file,
/// written from the order creation that validates its events with it); each event dropped is logged with the member it
/// lacks. The stopwatch times the validation.
/// </summary>
public class ScxValidationService<TAttribute, T>
    where TAttribute : ScxRequiredAbstractAttribute
{
    private static readonly IList<(PropertyInfo Property, TAttribute Attribute)> Members = typeof(T).GetProperties()
        .SelectMany(property => property.GetCustomAttributes<TAttribute>(true).Select(attribute => (property, attribute)))
        .ToList();

    private readonly ScxLogger _logger;
    private readonly Stopwatch _stopwatch;

    public ScxValidationService(ScxLogger logger, Stopwatch stopwatch)
    {
        _logger = logger;
        _stopwatch = stopwatch;
    }

    public IList<T> GetValidData(IList<T> data)
    {
        _stopwatch.Start();
        try
        {
            var valid = new List<T>();
            foreach (var item in data)
            {
                var missing = Members.FirstOrDefault(member => !member.Attribute.IsValid(member.Property.GetValue(item)));
                if (missing.Property == null)
                {
                    valid.Add(item);
                }
                else
                {
                    _logger.Warning($"{typeof(T).Name} ist ungültig: {missing.Property.Name} fehlt.");
                }
            }

            return valid;
        }
        finally
        {
            _stopwatch.Stop();
        }
    }
}
