/*
 * Bindable view-model contract: offers attributes in AttributList, exposes one current selection
 * and a settable checked list, and takes attribute keys to select one or check several.
 */
using System.Collections.Generic;
using System.ComponentModel;
using CYLATRO.Data.Contracts.Keys;
using prireTec.classes.Models.Attribute;
using prireTec.Collections;

namespace melveFen.Forms.Shared.AttributAssignment
{
    public interface IAttributAssignmentSelectorViewModel : INotifyPropertyChanged
    {
        List<IAttribut> CheckedAttributes { get; set; }

        IDeltaList<IAttribut> AttributList { get; }

        IAttribut CurrentSelectedAttribut { get; }

        void SelectAttribut(AttributKey attributKey);

        void CheckAttributes(List<AttributKey> attributtoCheck);
    }
}
