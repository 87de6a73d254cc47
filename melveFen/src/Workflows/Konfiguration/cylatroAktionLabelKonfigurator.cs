/*
 * Configuration form for the label action, with two combo boxes: one chooses a mode from the
 * LabelModus enum and the other chooses a label. The offered labels are limited to the label type
 * that the action derives from the workflow's object id. CreateCombobox intercepts the id "Label"
 * to build an owner-drawn combo box, and ComboOnDrawItem paints each label as a coloured square
 * next to its display text. An empty label is placed at index 0 and is drawn as a blank row.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using talteNor;
using melveFen.Forms.Workflows;
using melveFen.Workflows.Aktionen;
using CYLATRO.Framework.Core.Tools.Reflection;
using CYLATRO.Data.Contracts.TransferObjects.Workflow;
using cylatroData = prireTec.classes.solsaTec;

namespace melveFen.Workflows.Konfiguration;

/// <summary>
/// Konfigurationsformular für die Aktion <see cref="cylatroAktionLabel"/>
/// </summary>
public class cylatroAktionLabelKonfigurator : WorkflowAktionConfigurator
{
    /// <summary>
    /// Pixel spacing around the colour square in each drawn row.
    /// </summary>
    private const int MarginWidth = 2;
    private const int MarginHeight = 2;
    /// <summary>
    /// Maps a label to its kLabel, and a null item to 0.
    /// </summary>
    private readonly ComboBoxBindingHelper<cylatroData.cylatroLabel, int> _labelBindingHelper = new( label => label?.kLabel ?? default );
    /// <summary>
    /// Maps an enum entry to its numeric Value, and a null item to 0.
    /// </summary>
    private readonly ComboBoxBindingHelper<EnumValue, int> _cmbModusBindingHelper = new( modus => modus?.Value ?? 0 );

    /// <inheritdoc />
    public cylatroAktionLabelKonfigurator( cylatroData.evneRel workflow, cylatroAktion aktion )
        : base( workflow, aktion )
    {
    }

    /// <summary>
    /// Die eigentliche Aktion, als richtige Datenklasse.
    /// </summary>
    public cylatroAktionLabel Aktion => (cylatroAktionLabel)this.DataSource;

    /// <summary>
    /// Das Label, das gesetzt wird.
    /// </summary>
    [System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
    public int Label
    {
        get => this._labelBindingHelper.Value;

        set => this._labelBindingHelper.Value = value;
    }

    /// <summary>
    /// Der Modus, in dem gearbeitet wird.
    /// </summary>
    [System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
    public int Modus
    {
        get => this._cmbModusBindingHelper.Value;

        set => this._cmbModusBindingHelper.Value = value;
    }

    /// <inheritdoc />
    protected override void initializeBindings()
    {
        base.initializeBindings();

        this.BindCombobox<EnumValue, int>( "Mode", "Modus:", () => this.Aktion.Modus, () => this.Modus, this._cmbModusBindingHelper, () => this._cmbModusBindingHelper.SelectedItem.DisplayName );
        // The mode list holds every value of LabelModus as returned by EnumReader.
        this._cmbModusBindingHelper.DataSource = EnumReader.GetValues<cylatroAktionLabel.LabelModus>();

        this.BindCombobox<cylatroData.cylatroLabel, int>( "Label", "Label:", () => this.Aktion.Label, () => this.Label, this._labelBindingHelper, () => this._labelBindingHelper.SelectedItem.cName );
        var objectId = this.Workflow.WorkflowObjectId;
        // GetLabelType is cast to int for FindByTyp, so only labels of the type matching this
        // workflow's object id are offered.
        var labels = cylatroData.cylatroLabelList.FindByTyp( (int)this.Aktion.GetLabelType( objectId ) );
        // The empty label at index 0 serves as the no-selection entry; ComboOnDrawItem skips index
        // 0, so it shows as an empty row.
        labels.Insert( 0, new cylatroData.cylatroLabel() );
        this._labelBindingHelper.DataSource = labels;

        // The action is attached to oBinder only after both combo boxes have their lists.
        this.oBinder.DataSource = this.Aktion;
    }

    /// <inheritdoc />
    protected override ComboBox CreateCombobox( string id, string labeltext )
    {
        // Only the label combo box is owner drawn; the mode combo box and any other id use the
        // base implementation.
        if ( id == "Label" )
        {
            var cmbLabel = new ComboBox { DrawMode = DrawMode.OwnerDrawFixed, Visible = true, Enabled = true };
            cmbLabel.DrawItem += ComboOnDrawItem;
            this.AddControlWithLabel( labeltext, id, cmbLabel, true, ContentAlignment.MiddleLeft );
            return cmbLabel;
        }
        return base.CreateCombobox( id, labeltext );
    }

    private static void ComboOnDrawItem( object sender, DrawItemEventArgs drawItemEventArgs )
    {
        // Index -1, meaning no item, and index 0, the empty label, both return before
        // DrawBackground, so nothing at all is painted for them.
        if ( drawItemEventArgs.Index <= 0 )
        {
            return;
        }

        if ( sender is ComboBox cmbLabel )
        {
            drawItemEventArgs.DrawBackground();

            // Example: with a row height of 17, size is 17 - 4 = 13, giving a 13 by 13 square at
            // Bounds.X + 2, Bounds.Y + 2.
            var size = drawItemEventArgs.Bounds.Height - ( MarginHeight * 2 );
            var rect = new Rectangle(
                x: drawItemEventArgs.Bounds.X + MarginWidth,
                y: drawItemEventArgs.Bounds.Y + MarginHeight,
                width: size,
                height: size
            );

            // An item that is not a label returns after its background has already been drawn.
            if ( cmbLabel.Items[ drawItemEventArgs.Index ] is not cylatroData.cylatroLabel label )
            {
                return;
            }

            using Brush brush = new SolidBrush( ColorTranslator.FromHtml( label.cColor ) );
            // The square is filled with the label's cColor, read as an HTML colour string, and
            // then outlined in black.
            drawItemEventArgs.Graphics.FillRectangle( brush, rect );
            drawItemEventArgs.Graphics.DrawRectangle( Pens.Black, rect );

            // Example: with size 13, the text starts at 13 + 2 + 2 + 6 = 23, which is 8 pixels to
            // the right of where the square ends at 15.
            var textLeft = size + MarginWidth + MarginWidth + 6;

            // The text is drawn in black at the top edge of the row, using the combo box's font.
            drawItemEventArgs.Graphics.DrawString( label.DisplayValue, cmbLabel.Font, Brushes.Black, textLeft, drawItemEventArgs.Bounds.Y );
        }
    }
}
