/*
 * Company selection contract: both SelectSingle overloads may return null, one can exclude given
 * companies, and SelectType separates single from multi selection.
 */
using System.Collections.Generic;

namespace melveFen.Forms.Firma;

public interface ICompanySelector
{
	CompanyViewModel? SelectSingle(IEnumerable<CompanyViewModel> exceptedCompanies);
	CompanyViewModel? SelectSingle();
	bool CanSelectCompany(IEnumerable<CompanyViewModel> exceptedCompanies);
}

public enum SelectType
{
	Single = 0,
	Multi = 1
}
