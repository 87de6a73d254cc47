/*
 * Presents one link as a row of the list view. Each visible property reads and writes straight
 * through to the wrapped MappingAggregate, so a change here goes through the aggregate's
 * change-tracking setter. The Display and ListViewColumnSettings attributes give each column its
 * resource header and width. The aggregate itself is exposed for the controller, which collects it
 * from the selected rows to delete them.
 */
using System.ComponentModel.DataAnnotations;
using CYLATRO.Data.Contracts.Annotations;
using CYLATRO.Mvvm.ViewModel;
using CYLATRO.Wawi.Amazon.Angebotsmapping.Domain;
using CYLATRO.Wawi.Amazon.Angebotsmapping.UI.Resources;

namespace CYLATRO.Wawi.Amazon.Angebotsmapping.UI
{
    public class MappingViewModel : DeprecatedViewModelBase
    {
        #region Membervariables
        private readonly MappingAggregate _mappingAggregate;
        #endregion

        #region Properties

		#region Display & Text Properties

		

		/// <summary>
		/// This is the widest column at 520; the other three columns use 160.
		/// </summary>
		[Display(ResourceType = typeof(AngebotsmappingResources), Name = nameof(AngebotsmappingResources.List_Header_ArticleName))]
        [ListViewColumnSettings(isVisible: true, isAlwaysVisible: true, 9999, ColumnWidth = 520)]
        public string ArticleName
        {
            get => _mappingAggregate.ArticleName;
            set => _mappingAggregate.ArticleName = value;
        }

        [Display(ResourceType = typeof(AngebotsmappingResources), Name = nameof(AngebotsmappingResources.List_Header_AmazonSku))]
        [ListViewColumnSettings(isVisible: true, isAlwaysVisible: true, 9999, ColumnWidth = 160)]
        public string AmazonSku
        {
            get => _mappingAggregate.AmazonSku;
            set => _mappingAggregate.AmazonSku = value;
        }

        [Display(ResourceType = typeof(AngebotsmappingResources), Name = nameof(AngebotsmappingResources.List_Header_Sku))]
        [ListViewColumnSettings(isVisible: true, isAlwaysVisible: true, 9999, ColumnWidth = 160)]
        public string Sku
        {
            get => _mappingAggregate.Sku;
            set => _mappingAggregate.Sku = value;
        }

        [Display(ResourceType = typeof(AngebotsmappingResources), Name = nameof(AngebotsmappingResources.List_Header_Username))]
        [ListViewColumnSettings(isVisible: true, isAlwaysVisible: true, 9999, ColumnWidth = 160)]
        public string UserName
        {
            get => _mappingAggregate.UserName;
            set => _mappingAggregate.UserName = value;
        }

		#endregion

        #endregion

        #region Constructors & Initialization

        /// <summary>
        /// The aggregate is kept as given, so several view models can wrap the same instance, for
        /// example when a deferred list is enumerated again.
        /// </summary>
        public MappingViewModel(MappingAggregate mappingAggregate)
		{
            _mappingAggregate = mappingAggregate;
        }
		
		#endregion

        /// <summary>
        /// Excluded from generated fields and shown as no column, so it serves only as the link
        /// back to the stored row.
        /// </summary>
        [Display(AutoGenerateField = false)]
        [ListViewColumnSettings(isVisible: false, isAlwaysVisible: true, 9999)]
        public MappingAggregate MappingAggregate => _mappingAggregate;
    }
}
