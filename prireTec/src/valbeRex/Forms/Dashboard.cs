// Stand-in: the dashboard window (valbeRex); the first commit does not hold this screen.
using System.Windows.Forms;
using cyteVo;

namespace valbeRex.Forms
{
    public class Dashboard : Form
    {
        private Dashboard(Applikation eApplikation)
        {
            Text = "Dashboard";
        }

        /// <summary>Das zuletzt erzeugte Dashboard, solange es offen ist.</summary>
        public static Dashboard Instance { get; private set; }

        public static Dashboard CreateDashboard(Applikation eApplikation)
        {
            Instance = new Dashboard(eApplikation);
            Instance.FormClosed += (s, e) => Instance = null;
            Instance.Show();
            return Instance;
        }

        public void saveLayout()
        {
        }

        public void Resume()
        {
        }
    }
}
