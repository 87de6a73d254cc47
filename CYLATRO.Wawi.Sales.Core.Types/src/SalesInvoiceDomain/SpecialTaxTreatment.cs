/*
 * Lists special tax treatments with explicit values 0 to 3 in the Shared namespace. Because that
 * namespace differs from the resource class's, the using directive for
 * CYLATRO.Wawi.Sales.Core.Types is what lets the Display attributes name SalesCoreTypesResources
 * without qualification.
 */
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using CYLATRO.Wawi.Sales.Core.Types;

namespace CYLATRO.Wawi.Sales.Types.Shared
{
    public enum SpecialTaxTreatment
    {
        /// <summary>
        /// None is 0, the value an unset field holds.
        /// </summary>
        [Display(Name = "SpecialTaxTreatment_None_Name",
            Description = "SpecialTaxTreatment_None_Description", ResourceType = typeof(SalesCoreTypesResources))]
        [EnumMember]
        None = 0,

        [Display(Name = "SpecialTaxTreatment_ReverseCharge_Name",
            Description = "SpecialTaxTreatment_ReverseCharge_Description", ResourceType = typeof(SalesCoreTypesResources))]
        [EnumMember]
        ReverseCharge = 1,

        [Display(Name = "SpecialTaxTreatment_ExemptFromVat_Name",
            Description = "SpecialTaxTreatment_ExemptFromVat_Description", ResourceType = typeof(SalesCoreTypesResources))]
        [EnumMember]
        ExemptFromVat = 2,

        /// <summary>
        /// SubjectToVat holds 3, the highest value.
        /// </summary>
        [Display(Name = "SpecialTaxTreatment_SubjectToVat_Name",
            Description = "SpecialTaxTreatment_SubjectToVat_Description", ResourceType = typeof(SalesCoreTypesResources))]
        [EnumMember]
        SubjectToVat = 3
    }
}
