using System.Collections;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Data.Contracts.TransferObjects.Amazon.Buchungsdaten;
using CYLATRO.Database;
using prireTec.BusinessLayer.Marktplatzverwaltung.AmazonGeneral;

namespace prireTec.BusinessLayer.Marktplatzverwaltung.AmazonBelegupload
{
    /// <summary>
    /// The VCS-Lite upload list's criteria: the Amazon account (none chosen: all), the state and kind of the documents,
    /// the period of the document date, and a search for an Amazon order number or document number.
    /// </summary>
    public class VcsLiteBeleguploadFilter : FilterBase
    {
        /// <summary>The kinds of document to choose from; the first does not restrict.</summary>
        public static readonly FilterValue<int> AlleBelegtypenWert = new FilterValue<int>(-1, "Alle Belegtypen");

        private readonly IDatabaseConnection _connection;

        public VcsLiteBeleguploadFilter(IDatabaseConnection connection)
        {
            _connection = connection;
            AlleBelegtypen = new List<FilterValue<int>>
            {
                AlleBelegtypenWert,
                new FilterValue<int>((int)AmazonUploadQueueBelegtyp.Rechnung, AmazonUploadQueueBelegtyp.Rechnung.ToString()),
                new FilterValue<int>((int)AmazonUploadQueueBelegtyp.Gutschrift, AmazonUploadQueueBelegtyp.Gutschrift.ToString())
            };
            _belegtyp = AlleBelegtypenWert;
            _beleguploadUiStatus = AmazonBeleguploadUiStatus.Alle;
        }

        private List<string> _amazonUsers;

        /// <summary>The names of the Amazon accounts, to choose from; read when the filter bar first asks.</summary>
        public List<string> AmazonUsers => _amazonUsers ??= _connection.Query<string>("SELECT pf_user.cName FROM dbo.pf_user ORDER BY pf_user.cName")
            .Where(name => !string.IsNullOrEmpty(name)).ToList();

        /// <summary>None: the state's choice box is filled by its enum binder.</summary>
        public IEnumerable BeleguploadStatusList => null;

        public List<FilterValue<int>> AlleBelegtypen { get; }

        private object _amazonUser;

        public object AmazonUserForBinding
        {
            get => _amazonUser;
            set => SetField(ref _amazonUser, value);
        }

        private AmazonBeleguploadUiStatus _beleguploadUiStatus;

        public AmazonBeleguploadUiStatus BeleguploadUiStatus
        {
            get => _beleguploadUiStatus;
            set => SetField(ref _beleguploadUiStatus, value);
        }

        private FilterValue<int> _belegtyp;

        public FilterValue<int> Belegtyp
        {
            get => _belegtyp;
            set => SetField(ref _belegtyp, value);
        }

        private AmazonZeitraum _amazonZeitraum;

        public AmazonZeitraum AmazonZeitraum
        {
            get => _amazonZeitraum;
            set => SetField(ref _amazonZeitraum, value);
        }

        private string _searchText;

        public string SearchText
        {
            get => _searchText;
            set => SetField(ref _searchText, value);
        }

        /// <summary>Clears the criteria: all documents again.</summary>
        public void ClearFilter()
        {
            Suspended = true;
            try
            {
                AmazonUserForBinding = null;
                BeleguploadUiStatus = AmazonBeleguploadUiStatus.Alle;
                Belegtyp = AlleBelegtypenWert;
                AmazonZeitraum = AmazonZeitraum.Default;
                SearchText = null;
            }
            finally
            {
                Suspended = false;
            }
            OnSearch();
        }

        /// <summary>Loads the list again with the same criteria.</summary>
        public void Refresh()
        {
            OnSearch();
        }
    }
}
