using System;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Infrastructure.Modularity;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using melveFen.Forms.Zahlungsabgleich.Modules.PayPal.UI.Credentials;
using melveFen.WawiKern;
using Microsoft.Extensions.DependencyInjection;
using NSubstitute;
using NUnit.Framework;
using MessageBoxIcon = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon;

namespace melveFen.Tests
{
    /// <summary>
    /// The PayPal module's credentials dialog (Modules/PayPal/UI/Credentials): the API key typed in or taken from the
    /// secure vault.
    /// </summary>
    [TestFixture]
    public class ZahlungsabgleichPayPalTests
    {
        private IMessageWindowService _messages;

        private sealed class MessagesModule : ModuleBase
        {
            private readonly IMessageWindowService _messages;

            public MessagesModule(IMessageWindowService messages) => _messages = messages;

            public override void Configure(ITypeRegistrar typeRegistrar) => typeRegistrar.AddSingleton(_messages);
        }

        [SetUp]
        public void SetUp()
        {
            _messages = Substitute.For<IMessageWindowService>();
            WawiKernStartup.Run(0, false);
            DiContainer.Instance.LoadModules(new[] { new MessagesModule(_messages) });
        }

        [TearDown]
        public void TearDown()
        {
            // The program's own message windows again for the fixtures after this one (the core starts only once).
            DiContainer.Instance.LoadModules(new[] { new MessagesModule(new CYLATRO.Wawi.Windows.MessageWindowService()) });
        }

        private static bool Fragen(PayPalCredentialsDataSource dataSource, string tresorInhalt)
        {
            var controller = new PayPalCredentialsController(null, dataSource);
            controller.GrantAccessToSecureVault += (_, e) =>
            {
                e.Success = true;
                e.Secret = tresorInhalt;
            };
            EventHandler idle = null;
            idle = (_, _) =>
            {
                var form = Application.OpenForms.OfType<PayPalCredentialsForm>().FirstOrDefault(f => f.Visible);
                if (form == null)
                    return;
                Application.Idle -= idle;
                ((Button)form.Controls.Find("btnOpenSecureVault", true)[0]).PerformClick();
                // A dialog that the vault did not close is cancelled.
                if (form.Visible)
                    form.DialogResult = DialogResult.Cancel;
            };
            Application.Idle += idle;
            try
            {
                return controller.Execute();
            }
            finally
            {
                Application.Idle -= idle;
            }
        }

        [Test]
        public void CredentialsDialog_TakesTheKeyFromTheVault_AnEmptyVaultTurnsTheVaultOffWithAWarning()
        {
            var leer = new PayPalCredentialsDataSource(true, string.Empty) { EnableSecureVault = true };
            Assert.That(Fragen(leer, null), Is.False);
            Assert.That(leer.EnableSecureVault, Is.False);
            Assert.That(leer.Password, Is.Null);
            _messages.Received(1).ShowMessage(Arg.Any<string>(), Arg.Any<string>(), MessageBoxButton.OK, MessageBoxIcon.Warning);

            var gefuellt = new PayPalCredentialsDataSource(false, string.Empty) { EnableSecureVault = true };
            Assert.That(Fragen(gefuellt, "EKx-geheim"), Is.True);
            Assert.That(gefuellt.Password, Is.EqualTo("EKx-geheim"));
        }
    }
}
