/*
 * Disposable view for copying article details: sizes with limits, a DataSource and a VererbenModus
 * switch. It also raises events for picking target articles and for removing the selected target
 * rows it passes along.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using melveFen.Models.MVCModels.ArtikeldetailsKopieren;

namespace melveFen.ControllerClasses.ArtikeldetailsKopieren
{
    interface IArtikelDetailsKopierenView : IDisposable
    {
        Size MinimumSize { get; set; }
        Size MaximumSize { get; set; }
        Size Size { get; set; }
        ArtikelDetailsKopierenViewModel DataSource { get; set; }

        bool VererbenModus { get; set; }
        event Action OnSelectTargetArtikel;
        event Action<IEnumerable<ArtikelDetailsKopierenTargetArtikelColumnDefinition>> OnRemoveSelected;
    }
}
