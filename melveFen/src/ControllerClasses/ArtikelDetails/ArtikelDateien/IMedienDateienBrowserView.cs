/*
 * Disposable browser view for media files: callers set the directory list and switch the wait
 * cursor and Enabled on or off, while the view exposes the selected file and raises an event
 * asking for a reload.
 */
using System;
using System.Collections.Generic;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelDetails.Deprecated;

namespace melveFen.ControllerClasses.ArtikelDetails.ArtikelDateien
{
    internal interface IMedienDateienBrowserView : IDisposable
    {
        event Action ReloadMedienDateien;
        
        IMedienFile SelectedFile { get; }
        IReadOnlyList<IMedienDir> Directories { get; set; }
        bool UseWaitCursor { get; set; }
        bool Enabled { get; set; }
    }
}
