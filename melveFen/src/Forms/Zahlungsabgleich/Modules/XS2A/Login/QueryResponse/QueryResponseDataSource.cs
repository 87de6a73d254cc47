/*
 * Backs the query dialog with its heading, message, typed response, the list of choices and the
 * choice currently selected. Whether the choices array has elements decides the dialog's mode.
 * Both the form and the controller branch on that mode.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using CYLATRO.Domain.Base;
using prireTec.Collections;

namespace melveFen.Forms.Zahlungsabgleich.Modules.XS2A.Login.QueryResponse;

internal class QueryResponseDataSource : NotificationObject, ICanSaveToDatabase
{
    #region Fields

    private string _queryHeading;
    private string _message;
    private string _userResponse;
    /// <summary>
    /// Starts as an empty array rather than null, so ChooseFromMultipleMode is false until choices
    /// are assigned.
    /// </summary>
    private QueryChoiceModel[] _queryChoiceModels = Array.Empty<QueryChoiceModel>();
    private QueryChoiceModel _selectedQueryChoice;

    #endregion Fields

    #region Properties

    public string QueryHeading
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => Get(_queryHeading);

        [MethodImpl(MethodImplOptions.NoInlining)]
        set => Set(ref _queryHeading, value);
    }

    public string Message
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => Get(_message);

        [MethodImpl(MethodImplOptions.NoInlining)]
        set => Set(ref _message, value);
    }

    public string UserResponse
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => Get(_userResponse);

        [MethodImpl(MethodImplOptions.NoInlining)]
        set => Set(ref _userResponse, value);
    }
    
    public QueryChoiceModel SelectedQueryChoice
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => Get(_selectedQueryChoice);

        [MethodImpl(MethodImplOptions.NoInlining)]
        set => Set(ref _selectedQueryChoice, value);
    }

    public QueryChoiceModel[] QueryChoiceModels
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => Get(_queryChoiceModels);

        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            // When Set returns false the current selection is left untouched.
            if (!Set(ref _queryChoiceModels, value))
                return;

            // Otherwise the selection resets to the first choice. For example, assigning three
            // choices selects the first, and assigning an empty array sets it to null.
            SelectedQueryChoice = value.FirstOrDefault();
        }
    }

    /// <summary>
    /// True only for a non-null array with at least one element; null or empty means free-text
    /// mode.
    /// </summary>
    public bool ChooseFromMultipleMode
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => QueryChoiceModels?.Any() == true;
    }

    #endregion Properties

    #region Methods

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SyncToDatabase()
    {
    }

    #endregion Methods
}
