/*
 * Bindable state for the query dialog: heading, prompt, free-text answer, choices and the selected
 * choice. Each property reads and writes through `NotificationObject`'s `Get` and `Set`. Assigning
 * a choice array preselects its first entry. A non-empty array also switches the dialog into
 * choice mode.
 */
using System;
using System.Linq;
using CYLATRO.Domain.Base;
using prireTec.Collections;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.XS2A.UI.QueryResponse;

internal class QueryResponseDataSource : NotificationObject, ICanSaveToDatabase
{
    private string _queryHeading;
    private string _message;
    private string _userResponse;
    private QueryChoiceModel _selectedQueryChoice;
    private QueryChoiceModel[] _queryChoiceModels = Array.Empty<QueryChoiceModel>();

    public string QueryHeading
    {
        get => Get(this._queryHeading);
        set => Set(ref this._queryHeading, value);
    }

    public string Message
    {
        get => Get(this._message);
        set => Set(ref this._message, value);
    }

    public string UserResponse
    {
        get => Get(this._userResponse);
        set => Set(ref this._userResponse, value);
    }

    public QueryChoiceModel SelectedQueryChoice
    {
        get => Get(this._selectedQueryChoice);
        set => Set(ref this._selectedQueryChoice, value);
    }

    public QueryChoiceModel[] QueryChoiceModels
    {
        get => Get(this._queryChoiceModels);
        set
        {
            // The first choice is preselected only when `Set` reports a change. An empty array
            // sets the selection to null.
            if (Set(ref this._queryChoiceModels, value))
            {
                this.SelectedQueryChoice = this._queryChoiceModels.FirstOrDefault();
            }
        }
    }

    /// <summary>
    /// Null and empty arrays both mean free-text mode.
    /// </summary>
    public bool ChooseFromMultipleMode => this.QueryChoiceModels?.Any() == true;

    public void SyncToDatabase()
    {
        // Nothing to do here
    }
}
