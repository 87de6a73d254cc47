using System;
using System.ComponentModel;
using System.Windows.Forms;
using CYLATRO.Ausgabe.Elemente;

namespace melveFen.Forms.Ausgabe.Controls
{
    /// <summary>
    /// The output entry of a context menu ("Ausgabe"): its submenu, built when it opens, puts out the element that the
    /// list selects (<see cref="DataSource"/>), as <see cref="AusgabeControl"/> does.
    /// </summary>
    public class AusgabeToolStripItem : ToolStripMenuItem
    {
        private readonly AusgabeMenu _menu;

        public AusgabeToolStripItem()
            : base(AusgabeDialogeResources.AusgabeToolStripItem_AusgabeToolStripItem_Ausgabe)
        {
            _menu = new AusgabeMenu(AusgabeDialogeResources.AusgabeToolStripItem_BuildMenu__Drucken, AusgabeDialogeResources.AusgabeToolStripItem_BuildMenu__Vorschau,
                AusgabeDialogeResources.AusgabeToolStripItem_BuildMenu__Mailen, AusgabeDialogeResources.AusgabeToolStripItem_BuildMenu__Faxen,
                AusgabeDialogeResources.AusgabeToolStripItem_BuildMenu__Speichern, AusgabeDialogeResources.AusgabeToolStripItem_BuildMenu__Exportieren,
                AusgabeDialogeResources.AusgabeToolStripItem_BuildMenu_Er_weitert___, e => { });
            // An empty entry, so that the submenu's arrow shows before it is built.
            DropDownItems.Add(string.Empty);
            DropDownOpening += (sender, e) => _menu.Build(DropDownItems, DataSource);
        }

        [Browsable(false)]
        [DefaultValue(null)]
        public IAusgabeElement DataSource { get; set; }
    }
}
