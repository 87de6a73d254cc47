/*
 * View model around an IKategorieAttributValue model that reports changes both before and after
 * they happen, and exposes that model together with WriteValuesBackToModel.
 */
using System.ComponentModel;
using CYLATRO.Mvvm.ViewModels;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.Kategoriedetails.LegacyCode;
using prireTec.classes.Models.Felder;

namespace melveFen.Forms.KategorieDetails.Attribute.Editor;

public interface IKategorieAttributValueViewModel : IDeprecatedViewModel, IFeldValue, INotifyPropertyChanged,
	INotifyPropertyChanging
{
	void WriteValuesBackToModel ();
	IKategorieAttributValue Model { get; }
}
