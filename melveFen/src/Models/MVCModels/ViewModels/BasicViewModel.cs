using System.ComponentModel;
using System.Runtime.CompilerServices;
using melveFen.Legacy.Activities.Validation;
using melveFen.Models.MVCModels.ViewModels.Interfaces;
using prireTec.classes.Models;
using talteNor.Actions;

namespace melveFen.Models.MVCModels.ViewModels
{
    /// <summary>
    /// The view model of one model, handed in when it is made; changed as far as the model is.
    /// </summary>
    public class BasicViewModel<TModel> : IBasicViewModel<TModel>
    {
        public BasicViewModel(TModel model)
        {
            Model = model;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public TModel Model { get; }

        /// <inheritdoc />
        public virtual bool HasChanged => Model is ISupportsChangeNotification model && model.HasChanged;

        /// <inheritdoc />
        public virtual bool ValidateProperties() => true;

        /// <inheritdoc />
        public ElementAction<ValidationError> ValidationFailed { get; set; } = new ElementAction<ValidationError>();

        protected void RaisePropertyChanged([CallerMemberName] string propertyName = null) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
