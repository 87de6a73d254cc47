using System.Windows.Forms;
using prireTec.Collections;

namespace melveFen.Classes
{
    /// <summary>
    /// Grundlage der Dialog-Controller: hält die Datenquelle des Dialogs, zeigt ihn modal über dem Hauptfenster und schreibt
    /// die Datenquelle nach OK in die Datenbank.
    /// </summary>
    public class DialogController<T>
    {
        protected T oDataSource;

        protected DialogController()
        {
        }

        protected DialogController(T dataSource)
        {
            oDataSource = dataSource;
        }

        public T DataSource
        {
            get { return oDataSource; }
            set { oDataSource = value; }
        }

        /// <summary>
        /// Zeigt <paramref name="form"/> modal; nach OK wird mit <paramref name="bSpeichern"/> die Datenquelle gespeichert.
        /// </summary>
        protected DialogResult ShowDialog(Form form, bool bSpeichern = true)
        {
            DialogResult eErgebnis = form.ShowDialog(CppConnector.CppConnector.Instance.MainWindow);
            if (eErgebnis == DialogResult.OK && bSpeichern)
            {
                SyncDataSourceToDatabase();
            }
            return eErgebnis;
        }

        /// <summary>Schreibt die Datenquelle in die Datenbank, wenn sie das selbst kann.</summary>
        public virtual void SyncDataSourceToDatabase()
        {
            (oDataSource as ICanSaveToDatabase)?.SyncToDatabase();
        }
    }
}
