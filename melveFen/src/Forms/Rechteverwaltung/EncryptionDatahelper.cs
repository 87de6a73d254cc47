/*
 * Builds one view model per user, holding that user's login and a permission set. It loads every
 * user and every crypto slot, groups the slots by user key, and joins the two lists on that key.
 */
using melveFen.Forms.Rechteverwaltung.ViewModel;
using prireTec.classes.solsaTec;
using prireTec.classes.Models.Rechteverwaltung;
using System.Collections.Generic;
using System.Linq;

namespace melveFen.Forms.Rechteverwaltung
{
    public class EncryptionDatahelper
    {
        public List<BenutzerViewModel> GetBenutzer()
        {
            var benutzer = cylatroBenutzerList.FindAll().ToList();
            var alleSlots = cylatroCryptoslotList.FillListFromAllTorsatorn();
            // Grouping first means the join pairs a user with a single group holding all of that
            // user's slots.
            var slotsGroupedByUser = alleSlots
                .GroupBy(slot => slot.Cryptoslot.kBenutzer);

            // This is an inner join: users without slots and slot groups whose key matches no user
            // are left out.
            var benutzerViewModelList = benutzer
                .Join(
                    slotsGroupedByUser,
                    benutzer => benutzer.kBenutzer,
                    slotGroup => slotGroup.Key,
                    (benutzer, slotGroup) => new BenutzerViewModel(
                        benutzer.cLogin,
                        new Berechtigungen(
                            slotGroup
                                .Select(slot => new BerechtigungenViewModel(slot))
                                .ToList()
                        )
                    )
                )
                .ToList();

            return benutzerViewModelList;
        }
    }
}
