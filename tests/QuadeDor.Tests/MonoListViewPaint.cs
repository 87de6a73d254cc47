using System;
using System.Windows.Forms;
using NUnit.Framework;

namespace QuadeDor.Tests
{
    /// <summary>
    /// cylatroListViewEx sizes its last column to fit on each paint (Width -2); Mono's ListView throws doing so for an empty
    /// virtual list, where Windows does not, and Mono's answer to an error in a message (Application.Exit) closes the
    /// dialog that is open and leaves a quit message that closes the next one, whichever test opens it. That one error is
    /// only written out; any other still ends the message loops as before.
    /// </summary>
    [SetUpFixture]
    public class MonoListViewPaint
    {
        [OneTimeSetUp]
        public void Handler()
        {
            Application.ThreadException += (sender, e) =>
            {
                Console.Error.WriteLine(e.Exception);
                if (!(e.Exception is InvalidOperationException && e.Exception.StackTrace.Contains("System.Windows.Forms.ListView.BiggestItem")))
                    Application.Exit();
            };
        }
    }
}
