/*
 * Shows a dialog listing platforms, each with an overselling mode that can be changed in the list,
 * closed by Save or Cancel. The caller fills the DataSource property, which keeps the list and
 * hands it on to the designer's list view. Each row is an UeberverkaufPlattformModel that wraps a
 * platform object and a mode. The platform and shop keys are copied at construction, and only
 * kPlattform, kShop and Modus are data members for serialization.
 */
namespace melveFen.Workflows.Konfiguration.Forms.UeberverkaufPlattform
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.Windows.Forms;
    using talteNor.cylatroForm;
    using CYLATRO.Common.Forms.ListView;
    using CYLATRO.Common.Forms.ListView.Common;
    using static melveFen.Workflows.Aktionen.cylatroAktionUeberverkaufPlattform;
    using CYLATRO.Common.Forms.ListView.Internal.Wrapper;
    using CYLATRO.Framework.Core.Attributes.Helper.Forms;
    using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelDetails.Allgemein;
    using CYLATRO.Infrastructure.Ioc;
    using System.ComponentModel;
    using CYLATRO.Wawi.Login.Contracts;

    public partial class UeberverkaufPlattformForm : cylatroForm
    {
        private readonly TypedDataListView<UeberverkaufPlattformModel> _dataListView;

        private List<UeberverkaufPlattformModel> _dataSource;

        /// <summary>
        /// Hidden from designer serialization so the designer never writes a list value into
        /// InitializeComponent.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<UeberverkaufPlattformModel> DataSource
        {
            get
            {
                return this._dataSource;
            }

            set
            {
                this._dataSource = value;
                this.dataListView.DataSource = value;
            }
        }

        public UeberverkaufPlattformForm()
        {
            this.InitializeComponent();
            // Must run before InitializeButtons, which looks up the Save and Cancel buttons that
            // this call creates.
            this.InitializeFooterButtons();
            this.InitializeButtons();
            // Must follow InitializeComponent, which is where dataListView is created.
            this._dataListView = new TypedDataListView<UeberverkaufPlattformModel>(this.dataListView);
        }

        private void InitializeButtons()
        {
            // Gives the footer buttons the OK and Cancel dialog results, which the caller of the
            // dialog reads.
            this.cylatroDialogFooter1.getButton(privaNix.cylatroFooterType.Save).DialogResult = DialogResult.OK;
            this.cylatroDialogFooter1.getButton(privaNix.cylatroFooterType.Cancel).DialogResult = DialogResult.Cancel;
        }

        private void InitializeFooterButtons()
        {
            // Clears any default footer buttons so that only Save and Cancel remain.
            this.cylatroDialogFooter1.Buttons.Clear();
            this.cylatroDialogFooter1.Buttons.Add(new privaNix.cylatroFooterItem
            {
                Type = privaNix.cylatroFooterType.Save,
                Name = "&Speichern"
            });
            this.cylatroDialogFooter1.Buttons.Add(new privaNix.cylatroFooterItem
            {
                Type = privaNix.cylatroFooterType.Cancel
            });
        }
    }

    /// <summary>
    /// Only members marked DataMember are part of the contract, so the wrapped platform object and
    /// Name are not serialized.
    /// </summary>
    [DataContract]
    public class UeberverkaufPlattformModel : IListViewCustomEditing
    {
        private readonly IArtikelPlattformUeberverkauf _plattform;

        private UeberverkaufModus _ueberverkaufModus;

        /// <summary>
        /// The platform and its PlattformKey must be non-null, because both are dereferenced here.
        /// </summary>
        public UeberverkaufPlattformModel(IArtikelPlattformUeberverkauf plattform, UeberverkaufModus modus)
        {
            this._plattform = plattform;

            _kPlattform = _plattform.PlattformKey.kPlattform;
            // A platform without a shop key gets kShop 0. For example, a ShopKey of null stores 0.
            _kShop      = _plattform.ShopKey == null ? 0 : _plattform.ShopKey.kShop;

            this._ueberverkaufModus = modus;
        }

        /// <summary>
        /// Read live from the wrapped platform on each access, not stored in the model.
        /// </summary>
        [ListViewColumn(
            "Name",
            Width = 200)]
        public string Name
        {
            get
            {
                return _plattform.Name;
            }
        }
        private int _kPlattform;
        [DataMember]
        public int kPlattform
        {
            get { return _kPlattform; }
            set { _kPlattform = value; }
        }
        private int _kShop;
        [DataMember]
        public int kShop
        {
            get { return _kShop; }
            set { _kShop = value; }
        }

        public IArtikelPlattformUeberverkauf ArtikelPlattformUeberverkauf
        {
            get
            {
                return this._plattform;
            }
        }

        [ListViewColumn(
            "Änderungsmodus",
            Width = 100)]
        [DataMember]
        public UeberverkaufModus Modus
        {
            get
            {
                return this._ueberverkaufModus;
            }

            set
            {
                this._ueberverkaufModus = value;
            }
        }

        /// <summary>
        /// For the Modus column, editing is limited to the values of UeberverkaufModus. Other
        /// columns keep whatever edit mode args already carries.
        /// </summary>
        public void BeforeEdit(ListViewBeforeEditArgs args)
        {
            if (args.ColumnName.Equals("Modus"))
            {
                args.EditMode = new CYLATRO.Common.Forms.ListView.Common.EditModes.RestrictedValuesEditMode(Enum.GetValues(typeof(UeberverkaufModus)));
            }
        }
    }
}
