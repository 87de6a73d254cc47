/*
 * Error catalog for position-note validation: two public codes, a private fallback message and a
 * static dictionary from code to text. The two leaf exceptions each fix one of these codes. Adding
 * a code means adding a dictionary entry with a unique key.
 */
using System.Collections.Generic;

namespace CYLATRO.Wawi.Delivery.Contracts.Exceptions.PositionNotes;

public partial class DeliveryPositionNotesException : DeliveryException
{
    public const string PositionNotesDoNotExist = "POSITIONNOTES_DO_NOT_EXIST";

    public const string PositionNotesNotIncluded = "POSITIONNOTES_NOT_INCLUDED";

    private const string DefaultErrorMessage = "The position notes parameter caused an error.";

    public static readonly Dictionary<string, string> ErrorMessages = new Dictionary<string, string>
    {
        {
            PositionNotesDoNotExist,
            "One or more notes are referencing invalid or non-existing position keys."
        },
        {
            PositionNotesNotIncluded,
            "One or more position keys in the notes are not part of the given picklists."
        },
    };
}
