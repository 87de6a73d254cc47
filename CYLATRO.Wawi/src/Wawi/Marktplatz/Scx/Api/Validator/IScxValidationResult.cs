using System.Collections.Generic;

namespace CYLATRO.Wawi.Marktplatz.Scx.Api.Validator
{
    /// <summary>
    /// The validation of an SCX event (in no file, written from the address service that validates with it): the members
    /// that its processing needs and that it lacks; none for a valid one.
    /// </summary>
    public interface IScxValidationResult
    {
        IList<string> Errors { get; }

        bool IsValid { get; }
    }

    /// <summary>The validation of the SCX event <see cref="Data"/>.</summary>
    public interface IScxValidationResult<out T> : IScxValidationResult
    {
        T Data { get; }
    }
}
