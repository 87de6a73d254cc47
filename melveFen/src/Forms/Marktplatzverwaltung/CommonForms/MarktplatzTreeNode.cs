using System.ComponentModel.DataAnnotations;
using System.Windows.Forms;
using CYLATRO.Framework.Core.Tools;
using melveFen.Classes.CustomQueryOverview;
using melveFen.Forms.Marktplatzverwaltung.CommonClasses;
using melveFen.Forms.Marktplatzverwaltung.CommonModels;

namespace melveFen.Forms.Marktplatzverwaltung.CommonForms;

/// <summary>
/// Erweitert TreeNode, um ein ausgwähltes Bild und Zusatzfunktionen anzubieten
/// </summary>
public class MarktplatzTreeNode : TreeNode
{
    #region Data

    /// <summary>
    /// Hier wird der Knoten gespeichert
    /// </summary>
    private MarktplatzKnoten _knoten = MarktplatzKnoten.Undefined;
    #endregion

    #region LifeCycle

    /// <summary>
    /// Konstruktor für MarktplatzTreeNode
    /// </summary>
    /// <param name="knoten">Kontent, welcher angezeigt werden soll</param>
    /// <param name="customListView">Views, welche generisch sind</param>
    public MarktplatzTreeNode(MarktplatzKnoten knoten, ICustomQueryOverview? customListView = null)
    {
        MarktplatzKnoten = knoten;
        CustomListView = customListView;
    }

    #endregion

    #region Properties

    /// <summary>
    /// Liefert die verlinkte Ansicht
    /// </summary>
    public ICustomQueryOverview? CustomListView
    {
        get;
    }


    /// <summary>
    /// Liefert die Kontentart und setzt das Bild entsprechend.
    /// </summary>
    public MarktplatzKnoten MarktplatzKnoten
    {
        get => _knoten;
        set
        {
            // Assigning the same value is a no-op, so the node's image, name and caption are not
            // rebuilt. This also means that if knoten equals the initial Undefined, the
            // constructor leaves them unset.
            if (_knoten == value)
            {
                return;
            }

            _knoten = value;

            // A custom list view has no area metadata to read, so its image, name and caption are
            // left untouched here and have to be supplied from outside.
            if (value == MarktplatzKnoten.CustomListView)
            {
                return;
            }

            FillTreeNodeDataFromKnotenValue();
        }
    }

    #endregion

    #region Methods

    /// <summary>
    /// Setzt die Daten am TreeNode entsprechend der Kontentart.
    /// </summary>
    private void FillTreeNodeDataFromKnotenValue()
    {
        var knotenValue
            = EnumHelper.GetCustomAttribute<MarktplatzKnotenDataAttribute>(MarktplatzKnoten);
        var display = EnumHelper.GetCustomAttribute<DisplayAttribute>(MarktplatzKnoten);

        // The selected image is forced to match the normal image, so the icon does not change when
        // the node is selected.
        this.ImageKey = this.SelectedImageKey = knotenValue.ImageKey;
        Name = MarktplatzKnoten.ToString();
        // The Display name takes precedence, and the attribute's Description is used only when the
        // area has no Display attribute.
        Text = display?.GetName() ?? knotenValue.Description;
    }

    #endregion
}
