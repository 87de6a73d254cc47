// Stand-in: the company selection dialog; the first commit does not hold this screen.
using prireTec.classes.Models.Firma;

namespace melveFen.Forms.Firma
{
    public class CompanySelector
    {
        public CompanySelector(CompanyRepository companyRepository)
        {
        }
    }
}
