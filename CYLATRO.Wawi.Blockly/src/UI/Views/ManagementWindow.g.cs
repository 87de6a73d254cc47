#pragma warning disable CS1591
#pragma warning disable CS0105

namespace CYLATRO.Wawi.Blockly.UI.Views {
    using DevExpress.Xpf.Core.DataSources;
    using DevExpress.Xpf.Docking;
    using DevExpress.Xpf.Editors;
    using DevExpress.Xpf.Grid;
    using System;
    using System.Diagnostics;
    using System.Windows;
    using System.Windows.Automation;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Ink;
    using System.Windows.Markup;
    using System.Windows.Media.Animation;
    using System.Windows.Media.TextFormatting;
    
    
    /// <summary>
    /// ManagementWindow
    /// </summary>
    public partial class ManagementWindow : CYLATRO.Wawi.Style.Controls.CylatroWindow, CYLATRO.Wawi.Contracts.Mvcvm.View.IViewFor<CYLATRO.Wawi.Blockly.UI.ViewModels.ManagementViewModel>, System.Windows.Markup.IComponentConnector {
        
        
        #line 13 "..\..\..\..\..\..\..\..\Ui\Views\ManagementWindow.xaml"
        internal CYLATRO.Wawi.Blockly.UI.Views.ManagementWindow Root;
        
        
        #line default
        #line hidden
        
        
        #line 67 "..\..\..\..\..\..\..\..\Ui\Views\ManagementWindow.xaml"
        internal DevExpress.Xpf.Editors.SearchControl TreeSearchTextBox;
        
        
        #line default
        #line hidden
        
        
        #line 103 "..\..\..\..\..\..\..\..\Ui\Views\ManagementWindow.xaml"
        internal DevExpress.Xpf.Core.DataSources.IEnumerableDataSource PositionDataSource;
        
        
        #line default
        #line hidden
        
        
        #line 104 "..\..\..\..\..\..\..\..\Ui\Views\ManagementWindow.xaml"
        internal DevExpress.Xpf.Grid.TreeListView TreeListView;
        
        
        #line default
        #line hidden
        
        
        #line 214 "..\..\..\..\..\..\..\..\Ui\Views\ManagementWindow.xaml"
        internal DevExpress.Xpf.Docking.DocumentGroup DocumentGroup;
        
        
        #line default
        #line hidden
        
        private bool _contentLoaded;
        
        /// <summary>
        /// InitializeComponent
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "10.0.13.0")]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("/CYLATRO.Wawi.Blockly;V2.2.2.0;component/ui/views/managementwindow.xaml", System.UriKind.Relative);
            
            #line 1 "..\..\..\..\..\..\..\..\Ui\Views\ManagementWindow.xaml"
            System.Windows.Application.LoadComponent(this, resourceLocater);
            
            #line default
            #line hidden
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "10.0.13.0")]
        internal System.Delegate _CreateDelegate(System.Type delegateType, string handler) {
            return System.Delegate.CreateDelegate(delegateType, this, handler);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "10.0.13.0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            switch (connectionId)
            {
            case 1:
            this.Root = ((CYLATRO.Wawi.Blockly.UI.Views.ManagementWindow)(target));
            return;
            case 2:
            this.TreeSearchTextBox = ((DevExpress.Xpf.Editors.SearchControl)(target));
            return;
            case 3:
            this.PositionDataSource = ((DevExpress.Xpf.Core.DataSources.IEnumerableDataSource)(target));
            return;
            case 4:
            this.TreeListView = ((DevExpress.Xpf.Grid.TreeListView)(target));
            return;
            case 5:
            this.DocumentGroup = ((DevExpress.Xpf.Docking.DocumentGroup)(target));
            return;
            }
            this._contentLoaded = true;
        }
    }
}

#pragma warning restore CS1591
