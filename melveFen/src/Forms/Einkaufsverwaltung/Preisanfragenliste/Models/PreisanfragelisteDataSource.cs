/*
 * Loads price requests for a list view and turns each one into a row object. The data source
 * builds a new PreisanfrageFilter for its base class. Its GetDataInternal passes the base's Filter
 * to the repository and wraps each result in a PreisanfrageViewModel. The view model keeps the
 * business object it was given. Its properties read that object's fields directly, with captions
 * from the resource class. It also offers a static helper that returns a column's PropertyName, or
 * null.
 */
using JetBrains.Annotations;
using CYLATRO.Common.Forms.ListView.Common;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using melveFen.Classes.ListView;
using melveFen.Forms.Einkaufsverwaltung.Resources;
using prireTec.BusinessLayer.Einkaufsverwaltung.Preisanfragenliste;
using prireTec.DbaLayer.Einkaufsverwaltung.Repository;
using System;
using System.Collections.Generic;
using System.Linq;

namespace melveFen.Forms.Einkaufsverwaltung.Preisanfragenliste.Models
{
    public class PreisanfragelisteDataSource : CustomListViewDataSourceBase<PreisanfrageViewModel, PreisanfrageFilter>
    {
        /// <summary>
        /// The base class gets a fresh filter here, and GetDataInternal later reads it through
        /// Filter.
        /// </summary>
        public PreisanfragelisteDataSource() : base(new PreisanfrageFilter())
        {
        }

        private readonly PreisanfrageRespository _repo = new PreisanfrageRespository();

        protected override IEnumerable<PreisanfrageViewModel> GetDataInternal()
        {
            // Every call queries the repository with the current filter, and Select wraps the
            // results lazily.
            return _repo.FindAll(Filter).Select(preisanfrage => new PreisanfrageViewModel(preisanfrage));
        }
    }

    public class PreisanfrageViewModel : OverfillViewModelBase<PreisanfrageBase>, IListViewCustomRendering
    {
        /// <summary>
        /// Holds the same object that is passed to the base constructor, so the properties read it
        /// without going through the base class.
        /// </summary>
        private readonly PreisanfrageBase _preisanfrage;

        public PreisanfrageViewModel([NotNull] PreisanfrageBase business) : base(business)
        {
            _preisanfrage = business;
        }

        /// <summary>
        /// Uses no instance state. A null column gives null, and so does a null or empty
        /// PropertyName, for example "". Any other name is returned as it is.
        /// </summary>
        [CanBeNull]
        public static string GetPropertyName([CanBeNull] IListViewColumn column)
        {
            if (column == null)
            {
                return null;
            }

            if (!string.IsNullOrEmpty(column.PropertyName))
            {
                return column.PropertyName;
            }

            return null;
        }

        /// <summary>
        /// The business object's Id, exposed without column attributes.
        /// </summary>
        public int PreisanfrageKey => _preisanfrage.Id;

        /// <summary>
        /// Unlike PositionViewModel's columns, these attributes set no DisplayIndex or Width.
        /// </summary>
        [ListViewColumn("Preisanfrage")]
        [System.ComponentModel.DataAnnotations.Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_PreisanfrageNr))]
        public string Preisanfrage => _preisanfrage.Preisanfrage;

        [System.ComponentModel.DataAnnotations.Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_Lieferant))]
        [ListViewColumn("Lieferant")]
        public string Lieferant => _preisanfrage.Lieferant;

        /// <summary>
        /// Nullable, so a business object without this date gives null here. The same holds for the
        /// three dates below.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_Erstellt_Am))]
        [ListViewColumn("Erstellt am")]
        public DateTime? Erstellt => _preisanfrage.Erstellt;

        [System.ComponentModel.DataAnnotations.Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_Druck_Am))]
        [ListViewColumn("Gedruckt am")]
        public DateTime? Gedruckt => _preisanfrage.Gedruckt;
        
        [System.ComponentModel.DataAnnotations.Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_EMail_Am))]
        [ListViewColumn("E-Mail am")]
        public DateTime? Gemailt => _preisanfrage.Gemailt;
        
        [System.ComponentModel.DataAnnotations.Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_Fax_Am))]
        [ListViewColumn("Fax erstellt")]
        public DateTime? Gefaxt => _preisanfrage.Gefaxt;

        [System.ComponentModel.DataAnnotations.Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_Kommentar))]
        [ListViewColumn("Kommentar")]
        public string Kommentar => _preisanfrage.Kommentar;

        /// <summary>
        /// The only column here marked Hidden, though it still has a resource caption.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_Bestaetigt))]
        [ListViewColumn("Bestätigt", Visibility = ListViewColumnVisibility.Hidden)]
        public bool Bestaetigt => _preisanfrage.Bestaetigt;

        /// <summary>
        /// Left empty, so no row's rendering is changed.
        /// </summary>
        public void BeforeRender(ListViewRenderArgs args)
        {
        }
    }
}
