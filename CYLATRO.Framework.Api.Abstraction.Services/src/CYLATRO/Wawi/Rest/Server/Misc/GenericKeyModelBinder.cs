using System.Collections;
using CYLATRO.Keys;
using Microsoft.AspNetCore.Mvc.ModelBinding;
using Microsoft.Extensions.DependencyInjection;

namespace CYLATRO.Wawi.Rest.Server.Misc;

/// <summary>
/// Binds a typed key, or a list of typed keys, from its Guid string in the route or query.
/// </summary>
public sealed class GenericKeyModelBinder : IModelBinder
{
    /// <inheritdoc />
    public Task BindModelAsync(ModelBindingContext bindingContext)
    {
        ArgumentNullException.ThrowIfNull(bindingContext);

        var values = bindingContext.ValueProvider.GetValue(bindingContext.ModelName);
        if (values == ValueProviderResult.None)
        {
            return Task.CompletedTask;
        }

        var keyConverter = bindingContext.HttpContext.RequestServices.GetRequiredService<ISimpleIdentityKeyConverter>();
        var modelType = bindingContext.ModelType;
        try
        {
            if (typeof(ISimpleIdentityKey).IsAssignableFrom(modelType))
            {
                bindingContext.Result = ModelBindingResult.Success(keyConverter.CreateKey(values.FirstValue, modelType));
                return Task.CompletedTask;
            }

            // A list takes every value given (?id=a&id=b), each may hold several separated by commas.
            var keyType = modelType.GetGenericArguments().Single();
            var keys = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(keyType))!;
            foreach (var value in values.SelectMany(v => (v ?? string.Empty).Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)))
            {
                keys.Add(keyConverter.CreateKey(value, keyType));
            }

            bindingContext.Result = ModelBindingResult.Success(keys);
        }
        catch (FormatException exception)
        {
            bindingContext.ModelState.TryAddModelError(bindingContext.ModelName, exception.Message);
        }

        return Task.CompletedTask;
    }
}
