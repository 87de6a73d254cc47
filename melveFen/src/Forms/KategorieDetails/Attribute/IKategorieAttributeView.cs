/*
 * Disposable category attribute view exposing actions for selecting, adding, deleting and changing
 * an attribute, three of which carry the affected IKategorieAttribut, plus a settable view model.
 */
using System;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.Kategoriedetails.LegacyCode;
using talteNor.Actions;

namespace melveFen.Forms.KategorieDetails.Attribute;

public interface IKategorieAttributeView : IDisposable
{
	ElementAction<IKategorieAttribut> ActionKategorieAttributSelected { get; }
	SimpleAction ActionAddNewKategorieAttribut { get; }
	ElementAction<IKategorieAttribut> ActionDeleteKategorieAttribut { get; }
	ElementAction<IKategorieAttribut> ActionChangeKategorieAttribut { get; }
	IKategorieAttributeViewModel ViewModel { get; set; }
}
