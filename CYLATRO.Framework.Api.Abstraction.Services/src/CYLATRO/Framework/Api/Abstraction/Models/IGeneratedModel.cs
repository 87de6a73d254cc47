namespace CYLATRO.Framework.Api.Abstraction.Models;

/// <summary>
/// Marks a data transfer object generated from the API description.
/// </summary>
public interface IGeneratedModel
{
}
