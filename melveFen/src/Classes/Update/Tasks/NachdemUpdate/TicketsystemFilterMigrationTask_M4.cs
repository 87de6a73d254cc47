/*
 * Rewrites users' stored ticket-system search filters into a new serialized shape. Run collects
 * the distinct users who own a ticket-system filter and loads each user's standard-mode ticket
 * filters. It deserializes every filter value into the older model, copies its fields into
 * InternalFilterModelAfterUpdate and serializes that back onto the filter. All rewritten filters
 * go into one list that Update writes in a single save after the loop, so nothing is persisted
 * until every user has been processed.
 */
namespace melveFen.Classes.Update.Tasks.NachdemUpdate
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using CYLATRO.Data.Contracts.Keys;
    using CYLATRO.Data.Contracts.TransferObjects.BenutzerEinstellungen;
    using CYLATRO.Data.Contracts.TransferObjects.Organizer.Enumerations;
    using CYLATRO.Data.DataGateway.Mapping.MappingExtensions;
    using CYLATRO.Data.DataGateway.Serialization;
    using CYLATRO.Shared.Extensions;
    using melveFen.Classes.Update.Interface;
    using prireTec;
    using prireTec.classes.solsaTec;

    public class TicketsystemFilterMigrationTask_M4 : IInlineUpdateTask
    {
        public Version Version { get; } = new Version(1, 5, 16, 0);

        public int Sort => 1;

        public void Run()
        {
            // Distinct keeps a user with several ticket-system filters from being loaded and
            // rewritten more than once, which would otherwise queue duplicate entries for the
            // save.
            var kBenutzerList = cylatroBenutzersuchfilterList.FindByFilterTyp(cylatroBenutzersuchfilterBase.FilterTyp.Ticketsystem)
                .Select(x => x.kBenutzer)
                .Distinct();

            // Gathers every rewritten filter across all users; if no user has a ticket-system
            // filter it stays empty and Update is handed an empty list.
            List<BenutzerSucheFilterDto> _DefaultWarenbestandssuchfilter = new List<BenutzerSucheFilterDto>();

            foreach (var Benutzer in kBenutzerList)
            {
                // Only Standard-mode filters are fetched here, so a user's ticket filters of any
                // other mode keep their old serialized value.
                var filterList = this.GetDefaultWarenbestandssuchfiltersForUser(new BenutzerKey(Benutzer));
                foreach (BenutzerSucheFilterDto filter in filterList)
                {
                    var model = ErweiterteSucheFilterSerializer.Deserialize<InternalFilterModel>(filter.FilterValue);

                    // Fields are copied one to one except creator and assignee, which are reduced
                    // to their key's Identifier: a selected creator whose key has identifier 42
                    // becomes 42, while a null selection or null key becomes 0.
                    var model2 = new  InternalFilterModelAfterUpdate
                    {
                        SearchString = model.SearchString,
                        SelectedChangeDateDirection = model.SelectedChangeDateDirection,
                        Name = model.Name,
                        Sort = model.Sort,
                        SelectedAssignee = model.SelectedAssignee?.Key?.Identifier ?? 0,
                        AssigneeEnabled = model.AssigneeEnabled,
                        CreatorEnabled = model.CreatorEnabled,
                        SelectedCreator = model.SelectedCreator?.Key?.Identifier ?? 0,
                        SelectedLabels = model.SelectedLabels,
                        SelectedPriorities = model.SelectedPriorities,
                        SelectedStatuses = model.SelectedStatuses,
                        ChangeDateEnabled = model.ChangeDateEnabled,
                        ReminderDateEnabled = model.ReminderDateEnabled,
                        SearchStringEnabled = model.SearchStringEnabled,
                        SelectedTicketRead = model.SelectedTicketRead,
                        TicketReadEnabled = model.TicketReadEnabled,
                        SelectedReminderDateRange = model.SelectedReminderDateRange,
                        SelectedChangeDateAmountOfDays = model.SelectedChangeDateAmountOfDays,
                    };

                    // The rewritten value is set on the loaded DTO before that DTO is passed to
                    // the BenutzerSucheFilterDto constructor, so the constructor receives the new
                    // value rather than the old one.
                    filter.FilterValue = ErweiterteSucheFilterSerializer.Serialize(model2);
                    _DefaultWarenbestandssuchfilter.Add(new BenutzerSucheFilterDto(filter));
                }
            }

            this.Update(_DefaultWarenbestandssuchfilter);
        }

        private void Update(List<BenutzerSucheFilterDto> defaultWarenbestandssuchfilter)
        {
            CodeGuard.ArgumentNotNull(defaultWarenbestandssuchfilter, nameof(defaultWarenbestandssuchfilter));
            // Only entries whose key does not report IsNew reach the save; the others are dropped
            // without notice.
            var filterDtoList = defaultWarenbestandssuchfilter.Where(item => !item.BenutzerSuchfilterKey.IsNew()).ToList();
            var filterList = new cylatroBenutzersuchfilterList();
            // Every queued filter is mapped into one list so that Save runs once for the whole
            // migration.
            filterList.AddRange(filterDtoList.MapTojtlBenutzersuchfilter());
            filterList.Save();
        }

        private IEnumerable<BenutzerSucheFilterDto> GetDefaultWarenbestandssuchfiltersForUser(BenutzerKey key)
        {
            var filterList = new cylatroBenutzersuchfilterList();
            // The three parameters bind filter type Ticketsystem, this user's kBenutzer and mode
            // Standard to the default where statement, so the result is that user's standard
            // ticket-system filters.
            filterList.fillListFromDB(TicketErweiterteSucheFilterDto.DefaultWhereStatementEilfeld, false, new pelriTix(TicketErweiterteSucheFilterDto.DefaultParameterEilfeldFilterTyp, cylatroBenutzersuchfilterBase.FilterTyp.Ticketsystem),
                new pelriTix(TicketErweiterteSucheFilterDto.DefaultParameterEilfeldBenutzer, key.kBenutzer),
                new pelriTix(TicketErweiterteSucheFilterDto.DefaultParameterEilfeldModus, cylatroBenutzersuchfilterBase.Modus.Standard));
            return filterList.MapToBenutzerSucheFilterDto();
        }
    }


    /// <summary>
    /// The contract name FilterModel, the namespace Ticketsystem and the explicit DataMember names
    /// fix the names written for this type and its members, independent of the C# class and
    /// property names.
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.DataContractAttribute(IsReference = true, Namespace = "Ticketsystem", Name = "FilterModel")]
    public class InternalFilterModelAfterUpdate
    {
        [System.Runtime.Serialization.DataMember(Name="SearchString")]
        public string SearchString { get; set; }

        [System.Runtime.Serialization.DataMember(Name="SelectedChangeDateDirection")]
        public int SelectedChangeDateDirection { get; set; }

        [System.Runtime.Serialization.DataMember(Name="SelectedChangeDateAmountOfDays")]
        public int SelectedChangeDateAmountOfDays { get; set; }

        [System.Runtime.Serialization.DataMember(Name="Name")]
        public string Name { get; set; }

        /// <summary>
        /// Creator and assignee are plain integer identifiers here; the migration writes 0 when the
        /// old model had no selection or no key.
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="SelectedCreator")]
        public int SelectedCreator { get; set; }

        [System.Runtime.Serialization.DataMember(Name="SelectedAssignee")]
        public int SelectedAssignee { get; set; }

        [System.Runtime.Serialization.DataMember(Name="SelectedTicketRead")]
        public int SelectedTicketRead { get; set; }

        /// <summary>
        /// The label, status and priority lists are assigned straight from the old model, without
        /// conversion.
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name="SelectedLabels")]
        public List<LabelKey> SelectedLabels { get; set; }

        [System.Runtime.Serialization.DataMember(Name="SearchStringEnabled")]
        public bool SearchStringEnabled { get; set; }

        [System.Runtime.Serialization.DataMember(Name="ReminderDateEnabled")]
        public bool ReminderDateEnabled { get; set; }

        [System.Runtime.Serialization.DataMember(Name="CreatorEnabled")]
        public bool CreatorEnabled { get; set; }

        [System.Runtime.Serialization.DataMember(Name="SelectedReminderDateRange")]
        public int SelectedReminderDateRange { get; set; }

        [System.Runtime.Serialization.DataMember(Name="AssigneeEnabled")]
        public bool AssigneeEnabled { get; set; }

        [System.Runtime.Serialization.DataMember(Name="TicketReadEnabled")]
        public bool TicketReadEnabled { get; set; }

        [System.Runtime.Serialization.DataMember(Name="ChangeDateEnabled")]
        public bool ChangeDateEnabled { get; set; }

        [System.Runtime.Serialization.DataMember(Name="SelectedStatuses")]
        public List<int> SelectedStatuses { get; set; }

        [System.Runtime.Serialization.DataMember(Name="SelectedPriorities")]
        public List<TicketPriority> SelectedPriorities { get; set; }

        [System.Runtime.Serialization.DataMember(Name="Sort")]
        public int Sort { get; set; }
    }
}
