/*
 * Adds a typed main user control to the tab lifecycle: derived tabs create the control in
 * OnInitialize, assign it to MainControl and place it with IntegrateControl. The assigned tab
 * page, every non-null MainControl value and every control added by IntegrateControl are collected
 * in one list, and OnDispose disposes that list before the base hook runs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Shared;
using CYLATRO.Framework.Core.Tools.Serialization.Layout.Serializer;
using CYLATRO.Wawi.ArtikelVerwaltung.Contracts.Artikeldetails;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelDetails.Deprecated;

namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.Tabs
{
    internal abstract class ArtikelDetailsTabPageBase<TControl> : ArtikelDetailsTabPageBase where TControl : UserControl
    {
        protected IArtikelDetailsContext SharedContext { get; }

        public TControl? MainControl
        {
            get => _mainControl;
            protected set
            {
                // Replacing MainControl does not remove the earlier value from the list, so the
                // old control is still disposed with the tab.
                if (value != null)
                {
                    _localDisposables.Add(value);
                }

                _mainControl = value;
            }
        }

        private TControl? _mainControl;

        private readonly List<IDisposable> _localDisposables = new List<IDisposable>();

        protected ArtikelDetailsTabPageBase(ArtikeldetailsTabPage detailsTabPage,
            TabPage assignedTabPage,
            IArtikelDetailsContext sharedContext)
            : base(detailsTabPage, assignedTabPage)
        {
            SharedContext = sharedContext;
            _localDisposables.Add(assignedTabPage);
        }

        protected void IntegrateControl(UserControl control)
        {
            control.SuspendLayout();
            AssignedTabPage.SuspendLayout();
            DrawingControl.SuspendDrawing(AssignedTabPage);

            // Any saved layout for the control is applied before it is docked and added, while
            // layout and drawing of the page are suspended.
            if (control is ILayoutSerializableBySerializer layoutSerializableBySerializer)
            {
                layoutSerializableBySerializer.Serializer?.DeserializeChild(control, null);
            }

            control.Dock = DockStyle.Fill;

            // Adding only when absent lets the method run again for the same control without
            // duplicating it in the page or in the disposal list.
            if (!AssignedTabPage.Controls.Contains(control))
            {
                AssignedTabPage.Controls.Add(control);
                _localDisposables.Add(control);
            }

            DrawingControl.ResumeDrawing(AssignedTabPage);
            AssignedTabPage.ResumeLayout();
            control.ResumeLayout();
        }

        protected override void OnDispose()
        {
            _localDisposables.ForEach(x => x.Dispose());
            base.OnDispose();
        }
    }
}
