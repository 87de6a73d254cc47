/*
 * Base view model contract that wraps a Model of type T and adds change notification and property
 * validation, with failures reported through ValidationFailed. T is covariant, so a view model
 * over a derived model type can be used where one over its base type is expected.
 */
using System.ComponentModel;
using talteNor.Actions;
using prireTec.classes.Models;
using melveFen.Legacy.Activities.Validation;

namespace melveFen.Models.MVCModels.ViewModels.Interfaces;

public interface  IBasicViewModel<out T> : ISupportsChangeNotification, INotifyPropertyChanged, IViewModelSupportsValidation
{
    T Model { get; }
}

public interface IViewModelSupportsValidation
{
    bool ValidateProperties();
    ElementAction<ValidationError> ValidationFailed { get; set; }
}
