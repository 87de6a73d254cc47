using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace melveFen.Tests
{
    /// <summary>The plain windows that the details dialogs' stand-ins open, closed as soon as they show.</summary>
    internal static class Standfenster
    {
        /// <summary>Runs the action and closes each plain window that it opens; their titles.</summary>
        public static List<string> Titel(Action aktion)
        {
            var titel = new List<string>();
            EventHandler schliessen = (_, _) =>
            {
                foreach (Form fenster in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType() == typeof(Form)).ToList())
                {
                    titel.Add(fenster.Text);
                    fenster.Close();
                }
            };
            Application.Idle += schliessen;
            try
            {
                aktion();
            }
            finally
            {
                Application.Idle -= schliessen;
            }

            return titel;
        }
    }
}
