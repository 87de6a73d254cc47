/*
 * Builds a chart context menu with a save entry and three submenus: printing, legend visibility
 * and data value labels. It keeps the two check items in step with a BausteinDiagrammAnsicht. The
 * ObjectBinder links the view's LegendeEinblenden and DatenwerteAnzeigen to private properties
 * that read and write the items' checks. Each check item's Click handler writes the new state back
 * to DataSource. The save and print entries are bound to SimpleAction instances, which the owner
 * reaches through the exposed ISimpleAction properties.
 */
using System.ComponentModel;
using System.Windows.Forms;
using talteNor.Actions;
using talteNor.Binding;
using CYLATRO.Statistik.Oeffentlich.Baukaesten.ChartEinstellungen;
using melveFen.Forms.Statistik.Resources;

namespace melveFen.Forms.Statistik.StatistikChart
{
    public sealed class ChartContextMenuModel : ContextMenuStrip
    {
        /// <summary>
        /// Created first, because the Bind calls at the end of the constructor and the DataSource
        /// property both go through it.
        /// </summary>
        private readonly ObjectBinder<ChartContextMenuModel, BausteinDiagrammAnsicht> _binder;

        private readonly SimpleAction _printFastAction;
        private readonly SimpleAction _printPreviewAction;
        private readonly SimpleAction _printPrinterFriendlyAction;
        private readonly SimpleAction _saveAction;

        private readonly ToolStripMenuItem _tsmiSave;
        private ToolStripMenuItem _tsmichartareaLabelEinblenden;
        private ToolStripMenuItem _tsmiLegendeEinblenden;
        private ToolStripMenuItem _tsmiPrintFast;
        private ToolStripMenuItem _tsmiPrintPreview;
        private ToolStripMenuItem _tsmiPrintPrinterFriendly;

        public ChartContextMenuModel()
        {
            _binder = new ObjectBinder<ChartContextMenuModel, BausteinDiagrammAnsicht>(this, new ErrorProvider());

            _printFastAction = new SimpleAction();
            _printPrinterFriendlyAction = new SimpleAction();
            _printPreviewAction = new SimpleAction();
            _saveAction = new SimpleAction();

            // These three initializers must run before the items below are added. They create the
            // submenu strips used as DropDown values, and the item fields that the bound
            // properties read.
            InitializePrintSettings();
            InititialisierLegendenOptionen();
            InititialisierChartlabelOptionen();

            Items.Add(_tsmiSave = new ToolStripMenuItem(StatistikResources.ChartContextMenu_ToolStripMenuItem_Speichern));
            Items.Add(new ToolStripMenuItem(StatistikResources.ChartContextMenu_ToolStripMenuItem_Drucken)
            {
                DropDown = DruckenMenuStrip
            });

            Items.Add(new ToolStripMenuItem(StatistikResources.ChartContextMenu_ToolStripMenuItem_Legende)
            {
                DropDown = LegendeMenuStrip
            });

            Items.Add(new ToolStripMenuItem(StatistikResources.ChartContextMenu_ToolStripMenuItem_Datenpunkte)
            {
                DropDown = DatenpunkteMenuStrip
            });

            _saveAction.Bind(_tsmiSave);

            // Bound last, once both check items exist, since the bound properties read and write
            // their Checked state.
            _binder.Bind(ds => ds.LegendeEinblenden, ctrl => ctrl.LegendeEinblenden);
            _binder.Bind(ds => ds.DatenwerteAnzeigen, ctrl => ctrl.DatenwerteAnzeige);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public BausteinDiagrammAnsicht DataSource
        {
            // The null-forgiving getter returns whatever the binder holds. The Click handlers
            // dereference it, so a data source must be set before a check item is clicked.
            get => _binder.DataSource!;
            set => _binder.DataSource = value;
        }

        public ContextMenuStrip LegendeMenuStrip { get; private set; }

        public ContextMenuStrip DruckenMenuStrip { get; private set; }

        public ContextMenuStrip DatenpunkteMenuStrip { get; private set; }

        public ISimpleAction PrintFastAction => _printFastAction;

        public ISimpleAction PrintPrinterFriendlyAction => _printPrinterFriendlyAction;

        public ISimpleAction PrintPreviewAction => _printPreviewAction;

        public ISimpleAction SaveAction => _saveAction;

        /// <summary>
        /// Exposes the legend item's check as a plain bool so the binder can target it. It is
        /// private, so only this class and its binder use it.
        /// </summary>
        private bool LegendeEinblenden
        {
            get => _tsmiLegendeEinblenden.Checked;
            set => _tsmiLegendeEinblenden.Checked = value;
        }

        private bool DatenwerteAnzeige
        {
            get => _tsmichartareaLabelEinblenden.Checked;
            set => _tsmichartareaLabelEinblenden.Checked = value;
        }

        private void InititialisierChartlabelOptionen()
        {
            DatenpunkteMenuStrip = new ContextMenuStrip();

            _tsmichartareaLabelEinblenden = new ToolStripMenuItem(StatistikResources.ChartContextMenu_ToolStripMenuItem_WerteAnzeigen) { CheckOnClick = true };
            // With CheckOnClick set, WinForms toggles Checked before raising Click, so the handler
            // copies the already updated state. For example, clicking an unchecked item writes
            // true to DatenwerteAnzeigen.
            _tsmichartareaLabelEinblenden.Click += (sender, args) => DataSource.DatenwerteAnzeigen = _tsmichartareaLabelEinblenden.Checked;
            DatenpunkteMenuStrip.Items.Add(_tsmichartareaLabelEinblenden);
        }

        private void InititialisierLegendenOptionen()
        {
            LegendeMenuStrip = new ContextMenuStrip();

            _tsmiLegendeEinblenden = new ToolStripMenuItem(StatistikResources.ChartContextMenu_ToolStripMenuItem_Sichtbar) { CheckOnClick = true };
            _tsmiLegendeEinblenden.Click += (sender, args) => DataSource.LegendeEinblenden = _tsmiLegendeEinblenden.Checked;
            LegendeMenuStrip.Items.Add(_tsmiLegendeEinblenden);
        }

        private void InitializePrintSettings()
        {
            DruckenMenuStrip = new ContextMenuStrip();

            _tsmiPrintPreview = new ToolStripMenuItem(StatistikResources.ChartContextMenu_ToolStripMenuItem_Drucken);
            _tsmiPrintFast = new ToolStripMenuItem(StatistikResources.ChartContextMenu_ToolStripMenuItem_Schnelldruck);
            _tsmiPrintPrinterFriendly = new ToolStripMenuItem(StatistikResources.ChartContextMenu_ToolStripMenuItem_Druckerfreundlich);

            // Display order is preview, printer-friendly, fast, which differs from the order the
            // items were created in.
            DruckenMenuStrip.Items.Add(_tsmiPrintPreview);
            DruckenMenuStrip.Items.Add(_tsmiPrintPrinterFriendly);
            DruckenMenuStrip.Items.Add(_tsmiPrintFast);

            // Binding each action to its item lets the owner hook up printing through the public
            // action properties without touching the menu items.
            _printFastAction.Bind(_tsmiPrintFast);
            _printPreviewAction.Bind(_tsmiPrintPreview);
            _printPrinterFriendlyAction.Bind(_tsmiPrintPrinterFriendly);
        }
    }
}
