using System.ComponentModel;
using melveFen.Legacy.Activities.Validation;
using melveFen.Models.MVCModels.ViewModels.Interfaces;
using prireTec.classes.Models;
using talteNor.Actions;

namespace melveFen.Models.MVCModels.ViewModels
{
    /// <summary>
    /// The view model of a user control that edits the model its controller hands it; changed as far as the model is.
    /// </summary>
    public class BasicUserControlViewModel<TModel> : IBasicViewModel<TModel>
    {
        private TModel _model;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>The model shown; setting another one tells the view.</summary>
        public TModel Model
        {
            get => _model;
            set
            {
                if (Equals(_model, value))
                {
                    return;
                }

                _model = value;
                RaisePropertyChanged(nameof(Model));
            }
        }

        /// <inheritdoc />
        public virtual bool HasChanged => _model is ISupportsChangeNotification model && model.HasChanged;

        /// <inheritdoc />
        public virtual bool ValidateProperties() => true;

        /// <inheritdoc />
        public ElementAction<ValidationError> ValidationFailed { get; set; } = new ElementAction<ValidationError>();

        protected void RaisePropertyChanged(string propertyName) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
