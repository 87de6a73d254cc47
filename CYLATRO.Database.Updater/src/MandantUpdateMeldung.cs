/*
 * Wraps a mandant's update message DTO as a list view row, showing the mandant and the message
 * name as columns and painting the row light green once its message has been read.
 */
namespace CYLATRO.Database.Updater;

using System;
using CYLATRO.Database.Update.Abstraction.Models;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using System.Drawing;

public class MandantUpdateMeldung( MandantUpdateMeldungDto dto )
    : IListViewCustomRendering
{
    private readonly MandantUpdateMeldungDto _dto = dto ?? throw new ArgumentNullException( nameof( dto ) );

    [ListViewColumn( "Mandant", Width = -1, TextAlign = HorizontalAlignment.Left )]
    public string Mandant => _dto.Mandant;

    [ListViewColumn( "Produkt/Bereich", Width =  -1, TextAlign = HorizontalAlignment.Left )]
    public string MessageName => _dto.MessageName;

    public UpdateMeldung UpdateMeldung => _dto.UpdateMeldung;

    public void BeforeRender( ListViewRenderArgs args )
    {
        // Unread messages keep the list view's default background.
        if( _dto.UpdateMeldung.HasBeenRead )
        {
            args.BackgroundColor = Color.LightGreen;
        }
    }
}
