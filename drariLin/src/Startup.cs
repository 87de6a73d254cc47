/*
 * Builds the window by code after login. It copies the selected warehouse into Global and fills
 * interface and port from that warehouse's registry settings, defaulting to all interfaces and
 * 8080. It also places a tray icon whose menu reopens the window or exits. StartServer saves the
 * settings, binds a Server, attaches an HttpServer with the file reader first and MyHttpHandler
 * second, then starts accepting. While the server runs, closing the window only hides it; the real
 * exit stops the listener and hides the icon.
 */
using System;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using drariLin.Core.Net;
using drariLin.Core.Other;
using drariLin.Login;

namespace drariLin
{
    /// <summary>
    /// The tray program's window after the login: holds the server's interface and port for the
    /// logged-in warehouse, starts the web server for the mobile devices, and sits in the task bar
    /// tray. With AutoStart set the server starts at once and the window stays hidden.
    /// </summary>
    public class Startup : Form
    {
        public NotifyIcon notifyIcon;

        private readonly MdeLoginViewModel viewModel;
        private readonly TextBox txtInterface = new TextBox { Left = 110, Top = 12, Width = 160 };
        private readonly TextBox txtPort = new TextBox { Left = 110, Top = 40, Width = 160 };
        private readonly CheckBox chkAutoStart = new CheckBox { Left = 110, Top = 68, Width = 160, Text = "AutoStart" };
        private readonly Button btnStart = new Button { Left = 110, Top = 96, Width = 160, Text = "Server starten" };
        private readonly Label lblStatus = new Label { Left = 12, Top = 130, Width = 300 };
        private Server server;

        public Startup(MdeLoginController oController)
        {
            // The controller's view model must be an MdeLoginViewModel, or the cast throws here.
            viewModel = (MdeLoginViewModel)oController.LoginViewModel;
            Text = "CYLATRO-WMS-Mobile-WebServer";
            ClientSize = new Size(320, 160);
            Controls.Add(new Label { Left = 12, Top = 15, Width = 95, Text = "Interface" });
            Controls.Add(new Label { Left = 12, Top = 43, Width = 95, Text = "Port" });
            Controls.AddRange(new Control[] { txtInterface, txtPort, chkAutoStart, btnStart, lblStatus });

            RegistryWarenlager settings = viewModel.CurrentSelectedRegistryWarenlager;
            txtInterface.Text = string.IsNullOrEmpty(settings.ServerInterface) ? IPAddress.Any.ToString() : settings.ServerInterface;
            txtPort.Text = string.IsNullOrEmpty(settings.ServerPort) ? "8080" : settings.ServerPort;
            chkAutoStart.Checked = settings.AutoStart;
            btnStart.Click += (sender, args) => StartServer();

            ContextMenu menu = new ContextMenu();
            menu.MenuItems.Add("Öffnen", (sender, args) => Show());
            menu.MenuItems.Add(viewModel.LogoutTooltipText, (sender, args) => Application.Exit());
            notifyIcon = new NotifyIcon { Icon = SystemIcons.Application, Text = Text, ContextMenu = menu, Visible = true };
            notifyIcon.DoubleClick += (sender, args) => Show();

            // Set before any server starts, so every request sees the logged-in warehouse.
            Global.Instance.cylatroWarenlager = viewModel.CurrentSelectedWarenlager;
            Global.Instance.WarenLager = viewModel.CurrentSelectedWarenlager.kWarenLager;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (chkAutoStart.Checked)
            {
                StartServer();
                // Queued through BeginInvoke so Hide runs after the show that Application.Run
                // began has finished.
                BeginInvoke(new Action(Hide));
            }
        }

        /// <summary>
        /// Saves the settings for the warehouse, then serves the web client's files and the
        /// controllers on them.
        /// </summary>
        private void StartServer()
        {
            RegistryWarenlager settings = viewModel.CurrentSelectedRegistryWarenlager;
            settings.ServerInterface = txtInterface.Text;
            settings.ServerPort = txtPort.Text;
            settings.AutoStart = chkAutoStart.Checked;
            // Saved before binding, so even values that then fail to bind are kept for the next
            // start.
            viewModel.SaveNetworkSettings();

            try
            {
                // A bad address, a non-numeric or out-of-range port, or a port in use all land in
                // the catch; the button stays enabled for another try.
                server = new Server(IPAddress.Parse(settings.ServerInterface), int.Parse(settings.ServerPort));
            }
            catch (Exception e)
            {
                lblStatus.Text = e.Message;
                return;
            }
            HttpServer httpServer = new HttpServer(server);
            // The file reader goes first, so a request it answers never reaches MyHttpHandler.
            httpServer.Handlers.Add(new SubstitutingFileReader());
            httpServer.Handlers.Add(new MyHttpHandler());
            // Accepting begins only here, after HttpServer has subscribed to Connect.
            server.Start();

            // Disabled so a second Server is not bound on the same port.
            btnStart.Enabled = false;
            // server.Port reads the port actually bound, so a port of 0 shows the one the system
            // chose.
            lblStatus.Text = string.Format("Server läuft auf {0}:{1}", settings.ServerInterface, server.Port);
            notifyIcon.Text = lblStatus.Text;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Closing the window only hides it in the tray while the server runs.
            if (e.CloseReason == CloseReason.UserClosing && server != null)
            {
                // Only a user close is held back; Application.Exit from the tray menu closes with
                // another reason and passes through.
                e.Cancel = true;
                Hide();
                return;
            }
            base.OnFormClosing(e);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (server != null)
            {
                // Stopping the listener ends the accept thread through the exception AcceptSocket
                // then throws.
                server.Close();
            }
            notifyIcon.Visible = false;
            base.OnFormClosed(e);
        }
    }
}
