/*
 * Decides which extra Internetmarke options (the Einschreiben variants, Prio, visual age check,
 * Maxibrief 2000) may be offered for a chosen label type, given what is already ticked. The
 * constructor takes the label type and the current selections, sets the matching CanUse flags in a
 * switch, and then records whether the type belongs to the Warenpost international/EU group. The
 * results cannot change after construction, so a changed selection needs a new instance. Any flag
 * a case does not set keeps the bool default of false.
 */
using System.Collections.Generic;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Internetmarke.Enums;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Internetmarke.Validation
{
    public class InternetmarkeShippingControlValidator
    {
        /// <summary>
        /// Label types counted as Warenpost international or EU, used only by the membership check
        /// at the end of the constructor. None of these types has a case in the switch, so every
        /// CanUse flag stays false for them.
        /// </summary>
        private readonly IList<InternetmarkeLabelTypes> _warenpostInternationalTypes =
            new List<InternetmarkeLabelTypes>
            {
                InternetmarkeLabelTypes.WarenpostKilotarifInternational,
                InternetmarkeLabelTypes.WarenpostXsInternationalServiceType,
                InternetmarkeLabelTypes.WarenpostSInternationalServiceType,
                InternetmarkeLabelTypes.WarenpostMInternationalServiceType,
                InternetmarkeLabelTypes.WarenpostLInternationalServiceType,
                InternetmarkeLabelTypes.WarenpostKilotarifEuServiceType,
                InternetmarkeLabelTypes.WarenpostXsEuServiceType,
                InternetmarkeLabelTypes.WarenpostSEuServiceType,
                InternetmarkeLabelTypes.WarenpostMEuServiceType,
                InternetmarkeLabelTypes.WarenpostLEuServiceType

            };

        /// <summary>
        /// Each bool tells whether that option is currently ticked; anyEinschreibenSelected is
        /// combined with the three single Einschreiben flags as shown below.
        /// </summary>
        public InternetmarkeShippingControlValidator(InternetmarkeLabelTypes labelType, bool prioSelected, bool einschreibenNormalSelected,
                                                     bool einschreibenEinwurfSelected, bool einschreibenEigenhaendigSelected,
                                                     bool anyEinschreibenSelected, bool visualCheckOfAgeSelected)
        {
            // Because && binds tighter than ||, this reads as (all three single Einschreiben flags
            // ticked) or anyEinschreibenSelected. Example: normal true, Einwurf and Eigenhändig
            // false, anyEinschreibenSelected false gives false; anyEinschreibenSelected true gives
            // true whatever the others are.
            var anyEinschreibenActive = einschreibenNormalSelected && einschreibenEinwurfSelected
                                                                   && einschreibenEigenhaendigSelected || anyEinschreibenSelected;
            switch (labelType)
            {
                case InternetmarkeLabelTypes.Postkarte:
                    // For a domestic postcard, Prio and Einschreiben exclude each other.
                    // Einschreiben opens only while Prio is unticked, Prio opens only while no
                    // Einschreiben counts as active, and the age check stays false.
                    if (!prioSelected)
                    {
                        this.CanUseEinschreibenNormal = true;
                        this.CanUseEinschreibenEinwurf = true;
                        this.CanUseEinschreibenEigenhaendig = true;
                    }

                    if (!anyEinschreibenActive)
                    {
                        this.CanUsePrio = true;
                    }
                    break;

                case InternetmarkeLabelTypes.Standardbrief:
                    // For the four domestic letter types, the three add-on groups (Einschreiben,
                    // visual age check, Prio) exclude one another: each is offered only if neither
                    // of the other two is selected. Example: prioSelected true turns off all
                    // Einschreiben and the age check, but Prio itself stays available so it can be
                    // unticked.
                    this.CanUseEinschreibenNormal = !prioSelected && !visualCheckOfAgeSelected;
                    this.CanUseEinschreibenEinwurf = !prioSelected && !visualCheckOfAgeSelected;
                    this.CanUseEinschreibenEigenhaendig = !prioSelected && !visualCheckOfAgeSelected;
                    this.CanUseVisualCheckOfAge = !anyEinschreibenActive && !prioSelected;
                    this.CanUsePrio = !anyEinschreibenActive && !visualCheckOfAgeSelected;
                    break;

                case InternetmarkeLabelTypes.Kompaktbrief:
                    this.CanUseEinschreibenNormal = !prioSelected && !visualCheckOfAgeSelected;
                    this.CanUseEinschreibenEinwurf = !prioSelected && !visualCheckOfAgeSelected;
                    this.CanUseEinschreibenEigenhaendig = !prioSelected && !visualCheckOfAgeSelected;
                    this.CanUseVisualCheckOfAge = !anyEinschreibenActive && !prioSelected;
                    this.CanUsePrio = !anyEinschreibenActive && !visualCheckOfAgeSelected;
                    break;

                case InternetmarkeLabelTypes.Großbrief:
                    this.CanUseEinschreibenNormal = !prioSelected && !visualCheckOfAgeSelected;
                    this.CanUseEinschreibenEinwurf = !prioSelected && !visualCheckOfAgeSelected;
                    this.CanUseEinschreibenEigenhaendig = !prioSelected && !visualCheckOfAgeSelected;
                    this.CanUseVisualCheckOfAge = !anyEinschreibenActive && !prioSelected;
                    this.CanUsePrio = !anyEinschreibenActive && !visualCheckOfAgeSelected;
                    break;

                case InternetmarkeLabelTypes.Maxibrief:
                    this.CanUseEinschreibenNormal = !prioSelected && !visualCheckOfAgeSelected;
                    this.CanUseEinschreibenEinwurf = !prioSelected && !visualCheckOfAgeSelected;
                    this.CanUseEinschreibenEigenhaendig = !prioSelected && !visualCheckOfAgeSelected;
                    this.CanUseVisualCheckOfAge = !anyEinschreibenActive && !prioSelected;
                    this.CanUsePrio = !anyEinschreibenActive && !visualCheckOfAgeSelected;
                    // Only the domestic Maxibrief offers the 2000 variant; every other case leaves
                    // CanUseMaxibrief2000 false.
                    this.CanUseMaxibrief2000 = true;
                    break;

                case InternetmarkeLabelTypes.BuecherUndWarensendungBis500Gramm:
                    // Both book and goods types leave every option off; these assignments match
                    // the default.
                    this.CanUseVisualCheckOfAge = false;
                    this.CanUseEinschreibenNormal = false;
                    break;

                case InternetmarkeLabelTypes.BuecherUndWarensendungBis1000Gramm:
                    this.CanUseVisualCheckOfAge = false;
                    this.CanUseEinschreibenNormal = false;
                    break;

                case InternetmarkeLabelTypes.PostkarteInternational:
                    // International postcards and letters allow only Einschreiben normal, whatever
                    // is selected, while Prio, Einwurf, Eigenhändig and the age check stay false.
                    this.CanUseEinschreibenNormal = true;
                    break;

                case InternetmarkeLabelTypes.StandardbriefInternational:
                    this.CanUseEinschreibenNormal = true;
                    break;

                case InternetmarkeLabelTypes.KompaktbriefInternational:
                    this.CanUseEinschreibenNormal = true;
                    break;

                case InternetmarkeLabelTypes.GroßbriefInternational:
                    this.CanUseEinschreibenNormal = true;
                    break;

                case InternetmarkeLabelTypes.Maxibrief1000International:
                    this.CanUseEinschreibenNormal = true;
                    break;

                case InternetmarkeLabelTypes.Maxibrief2000International:
                    this.CanUseEinschreibenNormal = true;
                    break;

                case InternetmarkeLabelTypes.WarenbriefInternational:
                    this.CanUseEinschreibenNormal = true;
                    break;
                case InternetmarkeLabelTypes.PresseUndBuch500:
                    // For press and book items Prio is always offered, and Einschreiben normal
                    // only once Prio is ticked, so here Einschreiben depends on Prio instead of
                    // excluding it.
                    if (prioSelected) 
                    {
                        this.CanUseEinschreibenNormal = true;
                    }
                    this.CanUsePrio = true;
                    break;
                case InternetmarkeLabelTypes.PresseUndBuch1000:
                    if (prioSelected) 
                    {
                        this.CanUseEinschreibenNormal = true;
                    }
                    this.CanUsePrio = true;
                    break;
                case InternetmarkeLabelTypes.PresseUndBuch2000:
                    if (prioSelected) 
                    {
                        this.CanUseEinschreibenNormal = true;
                    }
                    this.CanUsePrio = true;
                    break;
            }

            // Evaluated after the switch for every label type, including the types that have no
            // case.
            this.IsWarenpostInternational = this._warenpostInternationalTypes.Contains(labelType);
        }

        public bool CanUseVisualCheckOfAge { get; private set; }

        /// <summary>
        /// Computed on each read from the three Einschreiben flags, so it is true when at least one
        /// variant is allowed.
        /// </summary>
        public bool CanUseAnyEinschreiben
        {
            get { return this.CanUseEinschreibenNormal || this.CanUseEinschreibenEinwurf || this.CanUseEinschreibenEigenhaendig; }
        }

        public bool CanUseEinschreibenNormal { get; private set; }

        public bool CanUseEinschreibenEinwurf { get; private set; }

        public bool CanUseEinschreibenEigenhaendig { get; private set; }

        public bool CanUsePrio { get; private set; }

        public bool CanUseMaxibrief2000 { get; private set; }

        public bool IsWarenpostInternational { get; private set; }
    }
}
