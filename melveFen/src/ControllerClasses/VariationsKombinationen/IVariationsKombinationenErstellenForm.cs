/*
 * Disposable form wrapping an IVariationsKombinationenErstellenView. It exposes ArtNr and Close,
 * the WinForms FormClosing and Shown events, and an OK click event.
 */
using melveFen.Models.MVCModels.VariationsKombinationen;
using System;
using System.Windows.Forms;

namespace melveFen.ControllerClasses.VariationsKombinationen
{
    interface IVariationsKombinationenErstellenForm : IDisposable
    {
        IVariationsKombinationenErstellenView View { get; }
        string ArtNr { get; set; }
        void Close();
        event FormClosingEventHandler FormClosing;
        event EventHandler Shown;
        event Action OnOkClick;
    }
}
