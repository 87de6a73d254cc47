namespace melveFen.Forms.Firma;

/// <summary>
/// A company that the company selection offers (ICompanySelector).
/// </summary>
public class CompanyViewModel
{
}
