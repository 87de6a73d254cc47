using System.Windows.Forms;
using privaNix;
using privaNix.Dialog;
using prireTec.Collections;

namespace melveFen.Classes
{
    /// <summary>
    /// Grundlage der Dialog-Controller mit eigenem Formular: erstellt Datenquelle und Formular, übergibt die Datenquelle,
    /// zeigt das Formular modal und speichert die Datenquelle nach OK.
    /// </summary>
    /// <typeparam name="TController">ist der Controller selbst; <see cref="Run"/> erstellt ihn.</typeparam>
    /// <typeparam name="TForm">ist das Formular des Dialogs.</typeparam>
    /// <typeparam name="TDataSource">ist die Datenquelle des Dialogs.</typeparam>
    public abstract class DialogControllerAsync<TController, TForm, TDataSource>
        where TController : DialogControllerAsync<TController, TForm, TDataSource>, new()
        where TForm : Form
        where TDataSource : class
    {
        /// <summary>
        /// Die Datenquelle; ist sie vor <see cref="ShowDialog()"/> nicht gesetzt, wird sie mit <see cref="CreateDatasource"/> erstellt.
        /// </summary>
        public TDataSource DataSource { get; set; }

        /// <summary>
        /// Das Formular des Dialogs, erstellt mit <see cref="CreateForm"/>.
        /// </summary>
        public TForm Form { get; private set; }

        /// <summary>
        /// Das Fenster, über dem der Dialog steht; ohne Angabe das Hauptfenster.
        /// </summary>
        public IWin32Window ParentForm { get; set; }

        /// <summary>
        /// Erstellt einen neuen Controller und zeigt seinen Dialog.
        /// </summary>
        public static DialogResult Run()
        {
            return new TController().ShowDialog();
        }

        /// <summary>
        /// Erstellt die Datenquelle des Dialogs.
        /// </summary>
        protected abstract TDataSource CreateDatasource();

        /// <summary>
        /// Erstellt das Formular des Dialogs.
        /// </summary>
        protected abstract TForm CreateForm();

        /// <summary>
        /// Erstellt Datenquelle und Formular, zeigt das Formular modal und speichert nach OK die Datenquelle.
        /// </summary>
        public DialogResult ShowDialog()
        {
            if (DataSource == null)
            {
                DataSource = CreateDatasource();
            }

            using (Form = CreateForm())
            {
                SetDataSource();
                var eErgebnis = ShowDialog(Form);
                if (eErgebnis == DialogResult.OK)
                {
                    SaveData();
                }

                return eErgebnis;
            }
        }

        /// <summary>
        /// Zeigt <paramref name="form"/> modal über <see cref="ParentForm"/>; mit <paramref name="doNotActuallyShowDialog"/>
        /// wird das Formular nicht gezeigt und OK geliefert.
        /// </summary>
        protected virtual DialogResult ShowDialog(Form form, bool doNotActuallyShowDialog = false)
        {
            if (doNotActuallyShowDialog)
            {
                return DialogResult.OK;
            }

            return form.ShowDialog(ParentForm ?? CppConnector.CppConnector.Instance.MainWindow);
        }

        /// <summary>
        /// Übergibt die Datenquelle an das Formular.
        /// </summary>
        protected virtual void SetDataSource()
        {
            if (Form is IViewFor<TDataSource> view)
            {
                view.DataSource = DataSource;
            }
        }

        /// <summary>
        /// Schreibt die Datenquelle in die Datenbank, wenn sie das selbst kann.
        /// </summary>
        protected virtual void SaveData()
        {
            (DataSource as ICanSaveToDatabase)?.SyncToDatabase();
        }
    }
}
