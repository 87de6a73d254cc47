/*
 * Kinds of Auftrag with fixed values 0 to 3. Each member's Display attribute uses the same
 * resource key for Name and Description, so both resolve to the same text from Resources.
 */
using System.ComponentModel.DataAnnotations;
using melveFen.Properties;

namespace melveFen.Models.PropertyProxy.Auftrag;

public enum AuftragTyp
{
    [Display(ResourceType = typeof(Resources), Name = "Workflow_AuftragTyp_Angebot", Description = "Workflow_AuftragTyp_Angebot")]
    Angebot = 0,

    [Display(ResourceType = typeof(Resources), Name = "Workflow_AuftragTyp_Auftrag", Description = "Workflow_AuftragTyp_Auftrag")]
    Auftrag = 1,

    [Display(ResourceType = typeof(Resources), Name = "Workflow_AuftragTyp_Umlagerung", Description = "Workflow_AuftragTyp_Umlagerung")]
    Umlagerung = 2,

    [Display(ResourceType = typeof(Resources), Name = "Workflow_AuftragTyp_Abonnement", Description = "Workflow_AuftragTyp_Abonnement")]
    Abonnement = 3
}
