/*
 * Value editor view contract built on IViewWithViewModel of IWerteEditorViewModel. It exposes
 * sub-views for SEO, general value data and images, a language ComboBox, and an OnTakeTexteClick
 * event that passes the view itself.
 */
using melveFen.Forms.Einstellungen.Merkmale.MerkmalBildEditor;
using melveFen.Forms.Einstellungen.Merkmale.WerteAllgemeinEditor;
using melveFen.Models.MVCModels.Views.Interfaces;
using melveFen.Forms.Allgemein.SEOEditor;
using System;
using System.Windows.Forms;

namespace melveFen.Forms.Einstellungen.Merkmale.WerteEditor
{
    public interface IWerteEditorViewWithViewModel : IViewWithViewModel<IWerteEditorViewModel>
    {
        ViewWithViewModel<SEOEditorViewModel> SeoEditor { get; }

        WerteAllgemeinEditorViewWithViewModel WerteAllgemeinEditorViewWithViewModel { get; }
        /// <summary>
        /// Exposed as a plain WinForms ComboBox, unlike the view-with-view-model members around it.
        /// </summary>
        ComboBox SprachenComboBox { get; }

        MerkmalBildEditorViewWithViewModel MerkmalBildEditorViewWithViewModel { get; }

        event Action<IWerteEditorViewWithViewModel> OnTakeTexteClick;
    }
}
