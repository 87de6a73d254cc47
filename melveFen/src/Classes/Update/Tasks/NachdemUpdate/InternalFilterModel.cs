/*
 * Describes a saved ticket filter as a data contract for DataContractSerializer, holding a nested
 * creator and assignee user whose key carries an integer identifier.
 */
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Organizer.Enumerations;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace melveFen.Classes.Update.Tasks.NachdemUpdate
{
    /// <summary>
    /// Contract name and namespace, not the class name, decide which XML element is matched on
    /// read, so changing either stops stored data from loading; IsReference writes a shared object
    /// once and refers to it by id.
    /// </summary>
    [DataContract(Name = "FilterModel", IsReference = true, Namespace = "Ticketsystem")]
    [Serializable]
    public class InternalFilterModel
    {
        /// <summary>
        /// Each member name is set explicitly, so renaming a property keeps the stored format.
        /// </summary>
        [DataMember(Name = "SearchString")]
        public string SearchString { get; set; }
        [DataMember(Name = "SelectedChangeDateDirection")]
        public int SelectedChangeDateDirection { get; set; }
        [DataMember(Name = "SelectedChangeDateAmountOfDays")]
        public int SelectedChangeDateAmountOfDays { get; set; }
        [DataMember(Name = "Name")]
        public string Name { get; set; }
        [DataMember(Name = "SelectedCreator")]
        public InternalFilterModelUser SelectedCreator { get; set; }
        [DataMember(Name = "SelectedAssignee")]
        public InternalFilterModelUser SelectedAssignee { get; set; }
        [DataMember(Name = "SelectedTicketRead")]
        public int SelectedTicketRead { get; set; }
        /// <summary>
        /// A list absent from the input stays null after reading, because the serializer runs no
        /// constructor.
        /// </summary>
        [DataMember(Name = "SelectedLabels")]
        public List<LabelKey> SelectedLabels { get; set; }
        [DataMember(Name = "SearchStringEnabled")]
        public bool SearchStringEnabled { get; set; }
        [DataMember(Name = "ReminderDateEnabled")]
        public bool ReminderDateEnabled { get; set; }
        [DataMember(Name = "CreatorEnabled")]
        public bool CreatorEnabled { get; set; }
        [DataMember(Name = "SelectedReminderDateRange")]
        public int SelectedReminderDateRange { get; set; }
        [DataMember(Name = "AssigneeEnabled")]
        public bool AssigneeEnabled { get; set; }
        [DataMember(Name = "TicketReadEnabled")]
        public bool TicketReadEnabled { get; set; }
        [DataMember(Name = "ChangeDateEnabled")]
        public bool ChangeDateEnabled { get; set; }
        [DataMember(Name = "SelectedStatuses")]
        public List<int> SelectedStatuses { get; set; }
        [DataMember(Name = "SelectedPriorities")]
        public List<TicketPriority> SelectedPriorities { get; set; }
        [DataMember(Name = "Sort")]
        public int Sort { get; set; }
    }

    /// <summary>
    /// Without a data contract, a Serializable type is serialized by its fields, here the hidden
    /// backing fields of the auto-properties, so renaming a property changes its stored element
    /// name.
    /// </summary>
    [Serializable]
    public class InternalFilterModelUser
    {
        public string Name { get; set; }
        public InternalFilterModelUserKey Key { get; set; }
    }

    [Serializable]
    public class InternalFilterModelUserKey
    {
        public int Identifier { get; set; }
    }
}
