/*
 * Shows the grant-access dialog for a data source and reports whether the user confirmed it; only
 * DialogResult.OK counts as success.
 */
using melveFen.Classes;

namespace melveFen.Forms.Zahlungsabgleich.Verschlüsselung
{
    public class GrantAccessController : DialogController<GrantAccessDataSource>
    {
        public GrantAccessController(GrantAccessDataSource dataSource) : base(dataSource)
        {

        }

        public static bool Run(GrantAccessDataSource dataSource)
        {
            return new GrantAccessController(dataSource).ShowDialog() == System.Windows.Forms.DialogResult.OK;
        }

        private System.Windows.Forms.DialogResult ShowDialog()
        {
            // The using block disposes the form once the modal call returns.
            using (GrantAccessForm form = new GrantAccessForm())
            {
                form.DataSource = DataSource;
                return ShowDialog(form, false);
            }
        }
    }
}
