using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using melveFen.Forms.Umlagerung.Model;
using melveFen.Forms.Umlagerung.Resources;
using melveFen.Models.MVCModels.Umlagerung;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using MessageBoxIcon = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon;

namespace melveFen.Forms.Umlagerung.Controller;

/// <summary>
/// Shows Amazon's shipment plan of an FBA transfer and, confirmed, creates a transfer for each shipment of the plan (the
/// transfer in the editor takes the first). In no file of the first commit; written from
/// <see cref="UmlagerungEditorController" />'s calls and its resource texts.
/// </summary>
internal class UmlagerungFBAController
{
    private readonly UmlagerungEditorModel _model;

    public UmlagerungFBAController(UmlagerungEditorModel model)
    {
        _model = model;
    }

    public void Run(List<UmlagerungenFBAModel> umlagerungenFba)
    {
        if (umlagerungenFba.Any(zeile => !string.IsNullOrEmpty(zeile.Error)))
        {
            this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(UmlagerungenResources.UmlagerungFBAController_ErrorCheckState_MessageBox_Error_Content_AchtungFehlerBeimAbgleichMitAmazon, false);
        }

        using var view = new UmlagerungFBAView(umlagerungenFba);
        if (view.ShowDialog() != DialogResult.OK)
        {
            return;
        }

        if (!_model.ErstelleFbaUmlagerungen(umlagerungenFba.Select(zeile => new UmlagerungFbaSendung(zeile.ShipmentID, zeile.Ziellager, zeile.ArtikelNr, zeile.Menge)).ToList()))
        {
            this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(UmlagerungenResources.UmlagerungFBAController_view_ClickedOk_MessageBox_Error_Content_FehlerBeiAnlageUmlagerungen, UmlagerungenResources.UmlagerungFBAController_view_ClickedOk_MessageBox_Error_Caption_FehlerBeiAnlageUmlagerungen, icon: MessageBoxIcon.Error);
            return;
        }

        this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(UmlagerungenResources.UmlagerungFBAController_view_ClickedOk_MessageBox_Text, false);
        _model.ActionCloseUmlagerungsEditor.Fire();
    }
}
