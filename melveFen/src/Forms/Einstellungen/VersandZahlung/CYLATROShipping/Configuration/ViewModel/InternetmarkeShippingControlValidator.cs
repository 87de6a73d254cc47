/*
 * Works out, from an Internetmarke label type and the options already selected, which add-on
 * options may still be offered, and exposes the answer as boolean flags. All the work happens once
 * in the constructor: every flag starts false and a switch over the label type sets only the
 * allowed ones to true. The instance is fixed after construction, so a caller must build a new
 * validator whenever the label type or a selection changes. A label type without a case raises an
 * exception instead of leaving all flags false.
 */
using System;
using CYLATRO.Shipping.CylatroShippingWebApi.Enums;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel
{
    public class InternetmarkeShippingControlValidator
    {
        #region Public Constructors

        /// <summary>
        /// The four Einschreiben booleans describe the current selection: three for the individual
        /// variants and anyEinschreibenSelected as a separate overall switch. Prio is checked
        /// against them for the types that offer Prio.
        /// </summary>
        public InternetmarkeShippingControlValidator(InternetmarkeLabelType labelType, bool prioSelected, bool einschreibenNormalSelected,
            bool einschreibenEinwurfSelected, bool einschreibenEigenhaendigSelected, bool anyEinschreibenSelected)
        {
            switch (labelType)
            {
                // For Briefmarke, Maxibrief, Großbrief, Kompaktbrief and Maxibrief2000 the rules
                // are the same. The three Einschreiben variants are offered only while Prio is
                // unselected, and Prio only while no Einschreiben is in effect, so choosing one
                // side hides the other.
                case InternetmarkeLabelType.Briefmarke:
                    if (!prioSelected)
                    {
                        CanUseEinschreibenNormal = true;
                        CanUseEinschreibenEinwurf = true;
                        CanUseEinschreibenEigenhaendig = true;
                    }

                    // Prio stays available if none of the three variants is ticked, or if the
                    // overall switch is off. For example, einschreibenNormalSelected true with
                    // anyEinschreibenSelected false still yields CanUsePrio true.
                    if ((!einschreibenNormalSelected && !einschreibenEinwurfSelected && !einschreibenEigenhaendigSelected) || !anyEinschreibenSelected)
                    {
                        CanUsePrio = true;
                    }

                    break;
                case InternetmarkeLabelType.Maxibrief:
                    if (!prioSelected)
                    {
                        CanUseEinschreibenNormal = true;
                        CanUseEinschreibenEinwurf = true;
                        CanUseEinschreibenEigenhaendig = true;
                    }

                    if ((!einschreibenNormalSelected && !einschreibenEinwurfSelected && !einschreibenEigenhaendigSelected) || !anyEinschreibenSelected)
                    {
                        CanUsePrio = true;
                    }
                    break;
                case InternetmarkeLabelType.Großbrief:
                    if (!prioSelected)
                    {
                        CanUseEinschreibenNormal = true;
                        CanUseEinschreibenEinwurf = true;
                        CanUseEinschreibenEigenhaendig = true;
                    }

                    if ((!einschreibenNormalSelected && !einschreibenEinwurfSelected && !einschreibenEigenhaendigSelected) || !anyEinschreibenSelected)
                    {
                        CanUsePrio = true;
                    }

                    break;
                case InternetmarkeLabelType.Kompaktbrief:
                    if (!prioSelected)
                    {
                        CanUseEinschreibenNormal = true;
                        CanUseEinschreibenEinwurf = true;
                        CanUseEinschreibenEigenhaendig = true;
                    }

                    if ((!einschreibenNormalSelected && !einschreibenEinwurfSelected && !einschreibenEigenhaendigSelected) || !anyEinschreibenSelected)
                    {
                        CanUsePrio = true;
                    }
                    break;
                // Apart from the shared rules, this case alone sets CanUseMaxibrief2000.
                case InternetmarkeLabelType.Maxibrief2000:
                    if (!prioSelected)
                    {
                        CanUseEinschreibenNormal = true;
                        CanUseEinschreibenEinwurf = true;
                        CanUseEinschreibenEigenhaendig = true;
                    }

                    if ((!einschreibenNormalSelected && !einschreibenEinwurfSelected && !einschreibenEigenhaendigSelected) || !anyEinschreibenSelected)
                    {
                        CanUsePrio = true;
                    }

                    CanUseMaxibrief2000 = true;
                    break;
                // International types in this group offer only the visual age check. Every
                // Einschreiben flag stays false, so CanUseAnyEinschreiben is false for them.
                case InternetmarkeLabelType.InternationalerGroßbrief:
                    CanUseVisualCheckOfAge = true;
                    break;
                case InternetmarkeLabelType.ÖstOla:
                    CanUseVisualCheckOfAge = true;
                    break;
                case InternetmarkeLabelType.Slowkowia:
                    CanUseVisualCheckOfAge = true;
                    break;
                case InternetmarkeLabelType.TschOla:
                    CanUseVisualCheckOfAge = true;
                    break;
                // These types offer only the normal Einschreiben, whatever is selected. Prio and
                // the other two variants stay false.
                case InternetmarkeLabelType.PolOla:
                    CanUseEinschreibenNormal = true;
                    break;
                case InternetmarkeLabelType.Maxibrief2000ÖstOla:
                    CanUseEinschreibenNormal = true;
                    break;
                case InternetmarkeLabelType.Maxibrief2000ÖstOlaEinschreiben:
                    CanUseEinschreibenNormal = true;
                    break;
                case InternetmarkeLabelType.Maxibrief2000SlowkowiaEinschreiben:
                    CanUseEinschreibenNormal = true;
                    break;
                case InternetmarkeLabelType.Maxibrief2000TschOla:
                    CanUseEinschreibenNormal = true;
                    break;
                case InternetmarkeLabelType.Maxibrief2000TschOlaEinschreiben:
                    CanUseEinschreibenNormal = true;
                    break;
                case InternetmarkeLabelType.InternationalerKompaktbrief:
                    CanUseVisualCheckOfAge = true;
                    break;
                case InternetmarkeLabelType.InternationalerGroßbriefPackchen:
                    CanUseVisualCheckOfAge = true;
                    break;
                case InternetmarkeLabelType.PolOlaEinschreiben:
                    CanUseEinschreibenNormal = true;
                    break;
                // For Postkarte, DHLBrief and DHLKreuzbandZeitung, Prio is allowed only together
                // with Einschreiben. It needs both einschreibenNormalSelected and
                // anyEinschreibenSelected to be true; if either is false, CanUsePrio stays false.
                case InternetmarkeLabelType.Postkarte:
                    CanUseEinschreibenNormal = true;

                    if (einschreibenNormalSelected && anyEinschreibenSelected)
                    {
                        CanUsePrio = true;
                    }
                    break;
                case InternetmarkeLabelType.DHLBrief:
                    CanUseEinschreibenNormal = true;

                    if (einschreibenNormalSelected && anyEinschreibenSelected)
                    {
                        CanUsePrio = true;
                    }
                    break;
                case InternetmarkeLabelType.DHLKreuzbandZeitung:
                    CanUseEinschreibenNormal = true;

                    if (einschreibenNormalSelected && anyEinschreibenSelected)
                    {
                        CanUsePrio = true;
                    }
                    break;
                // An enum value without a case lands here, so adding a label type needs a new case
                // or construction fails.
                default:
                    throw new ArgumentOutOfRangeException(nameof(labelType), labelType, null);
            }
        }

        #endregion Public Constructors

        #region Public Properties

        /// <summary>
        /// The setter is private, so only the constructor's switch can set this flag, and it never
        /// sets it back to false.
        /// </summary>
        public bool CanUseVisualCheckOfAge { get; private set; }

        /// <summary>
        /// This is computed on each read and never stored. For PolOla only the normal variant is
        /// set, which still makes this true.
        /// </summary>
        public bool CanUseAnyEinschreiben => CanUseEinschreibenNormal || CanUseEinschreibenEinwurf || CanUseEinschreibenEigenhaendig;

        public bool CanUseEinschreibenNormal { get; private set; }

        public bool CanUseEinschreibenEinwurf { get; private set; }

        public bool CanUseEinschreibenEigenhaendig { get; private set; }

        /// <summary>
        /// True or false depends on both the label type and the selections passed in, as traced in
        /// the constructor cases.
        /// </summary>
        public bool CanUsePrio { get; private set; }

        /// <summary>
        /// This is true only for the Maxibrief2000 label type.
        /// </summary>
        public bool CanUseMaxibrief2000 { get; private set; }

        #endregion Public Properties
    }
}
