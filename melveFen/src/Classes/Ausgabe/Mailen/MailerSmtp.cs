/*
 * Wraps a Limilabs Smtp client built from a settings object, whose server, port, encryption type,
 * user name and password the constructor copies. Connect throws away any earlier client, opens a
 * new connection in the mode the encryption type picks, then logs in. IsConnected is the shared
 * state: it turns true only after a login succeeds or is skipped, and every disconnect clears it.
 * SendMail does nothing while the flag is false, so Connect must run before Send. Send goes
 * through ExecuteCatchAndRethrow, which adds the settings to any exception before rethrowing it,
 * with the password masked.
 */
using System;
using System.Diagnostics;
using System.Net.Security;
using System.Security.Authentication;
using prireTec.classes.solsaTec;
using lormeDor.Extensions;
using Limilabs.Client;
using Limilabs.Client.SMTP;
using Limilabs.Mail;

namespace melveFen.Classes.Ausgabe.Mailen
{
    internal class MailerSmtp : IDisposable
    {
        private readonly string _mailbox;
        private readonly string _password;
        private readonly int _port;
        private readonly cylatroEmaileinstellungBase.VerschluesselungsTyp _security;
        private readonly string _smtp;

        private Smtp _smtpclient;

        public MailerSmtp(cylatroEmaileinstellungBase einstellungen)
        {
            IsConnected = false;
            _smtp = einstellungen.cServerSMTP;
            _port = einstellungen.nPortSMTP;
            _security = einstellungen.nSecurity;
            _mailbox = einstellungen.cNutzernameSMTP;
            _password = einstellungen.cPasswortSMTP;
        }

        public bool IsConnected { get; private set; } = false;

        public void Dispose()
        {
            Disconnect();
        }

        /// <summary>
        /// Accepts the server certificate only when SslPolicyErrors reports no error.
        /// DoNoEncryption, DoTLS12 and DoTLS10_11 register it as the validation handler.
        /// </summary>
        private static void ServerCertificateValidation(object sender, ServerCertificateValidateEventArgs e)
        {
            e.IsValid = e.SslPolicyErrors == SslPolicyErrors.None;
        }

        /// <summary>
        /// Turns the encryption type into a readable label, used only in debug information. Any
        /// value outside the five listed gives "unbekannt".
        /// </summary>
        private static string GetSchema(cylatroEmaileinstellungBase.VerschluesselungsTyp security)
        {
            switch (security)
            {
                case cylatroEmaileinstellungBase.VerschluesselungsTyp.NoEncryption:
                    return "SMTP (ohne Verschlüsselung)";
                case cylatroEmaileinstellungBase.VerschluesselungsTyp.SSLv3:
                    return "SSLv3";
                case cylatroEmaileinstellungBase.VerschluesselungsTyp.TLSv12:
                    return "TLSv1.2";
                case cylatroEmaileinstellungBase.VerschluesselungsTyp.StartTLS:
                    return "StartTLS";
                case cylatroEmaileinstellungBase.VerschluesselungsTyp.TLSv10_11:
                    return "TLSv1.0/1.1";
                default:
                    return "unbekannt";
            }
        }

        /// <summary>
        /// Any exception from SendMail, including the SendMessageException for a failed status,
        /// gets debug information added and is rethrown. A mailer that is not connected sends
        /// nothing and raises nothing.
        /// </summary>
        internal void Send(IMail message)
        {
            ExecuteCatchAndRethrow(() => SendMail(message));
        }

        internal void Connect()
        {
            if (_smtpclient != null && _smtpclient.Connected)
            {
                IsConnected = false;
            }

            // Disconnect disposes the old client and clears both _smtpclient and IsConnected, so
            // calling Connect again reconnects from scratch instead of reusing the client.
            if (_smtpclient != null)
            {
                Disconnect();
            }

            ClientConnect();
            Login();
        }

        /// <summary>
        /// Returns at once when no client exists, so Dispose after an earlier Disconnect or a
        /// failed login does nothing more.
        /// </summary>
        internal void Disconnect()
        {
            if (_smtpclient == null)
            {
                return;
            }

            DisconnectInternal();
        }

        private void SendMail(IMail message)
        {
            if (IsConnected == false)
            {
                return;
            }

            // The match is case-sensitive. For such servers the message ID becomes a new GUID
            // followed by "@" and the configured server name.
            if (_smtp.Contains("apple") == true)
            {
                message.MessageID = Guid.NewGuid() + "@" + _smtp;
            }

            var sendResult = _smtpclient.SendMessage(message);

            if (sendResult.Status != SendMessageStatus.Success)
            {
                throw new SendMessageException(sendResult);
            }
        }

        /// <summary>
        /// A null or empty user name is treated as a server without authentication: the mailer
        /// counts as connected and no login is sent.
        /// </summary>
        private void Login()
        {
            if (string.IsNullOrEmpty(_mailbox))
            {
                IsConnected = true;
                return;
            }

            TryLogin();
        }

        /// <summary>
        /// UseBestLogin is tried first and lets the library choose the authentication method. Any
        /// exception from it leads to the plain Login fallback.
        /// </summary>
        private void TryLogin()
        {
            try
            {
                UseBestLogin();
            }
            catch (Exception ex)
            {
                DoFallbackLogin(ex);
            }
        }

        /// <summary>
        /// If the fallback also fails, its exception is dropped, the client is disconnected and the
        /// exception from UseBestLogin is thrown. The caller therefore sees the first failure.
        /// </summary>
        private void DoFallbackLogin(Exception ex)
        {
            try
            {
                DoLoginFromMailbox();
            }
            catch
            {
                Disconnect();
                throw ex;
            }
        }

        private void DoLoginFromMailbox()
        {
            _smtpclient.Login(_mailbox, _password);
            IsConnected = true;
        }

        private void UseBestLogin()
        {
            _smtpclient.UseBestLogin(_mailbox, _password);
            IsConnected = true;
        }

        /// <summary>
        /// Each call creates a new Smtp. The encryption type chooses between implicit SSL
        /// (ConnectSSL) and a plain connect, with or without a StartTLS upgrade. An unknown type
        /// throws NotSupportedException before any connection is opened.
        /// </summary>
        private void ClientConnect()
        {
            _smtpclient = new Smtp();
            switch (_security)
            {
                case cylatroEmaileinstellungBase.VerschluesselungsTyp.NoEncryption:
                    DoNoEncryption();
                    break;
                case cylatroEmaileinstellungBase.VerschluesselungsTyp.SSLv3:
                    // SSLv3 mode keeps the library's default SSL configuration and adds no
                    // validation handler.
                    _smtpclient.ConnectSSL(_smtp, _port);
                    break;
                case cylatroEmaileinstellungBase.VerschluesselungsTyp.TLSv12:
                    DoTLS12();
                    break;
                case cylatroEmaileinstellungBase.VerschluesselungsTyp.StartTLS:
                    DoStartTLS();
                    break;
                case cylatroEmaileinstellungBase.VerschluesselungsTyp.TLSv10_11:
                    DoTLS10_11();
                    break;
                default:
                    throw new NotSupportedException();
            }
        }

        private void DoNoEncryption()
        {
            _smtpclient.SSLConfiguration.CheckCertificateRevocation = false;
            _smtpclient.SSLConfiguration.ServerCertificateValidate += ServerCertificateValidation;
            _smtpclient.Connect(_smtp, _port);
        }

        private void DoTLS12()
        {
            _smtpclient.SSLConfiguration.CheckCertificateRevocation = false;
            _smtpclient.SSLConfiguration.ServerCertificateValidate += ServerCertificateValidation;
            SetSslProtocolTls12();
            _smtpclient.ConnectSSL(_smtp, _port);
        }

        /// <summary>
        /// No custom validation handler or revocation setting is attached here, so the library's
        /// default certificate checks apply.
        /// </summary>
        private void DoStartTLS()
        {
            SetSslProtocolTls12();
            _smtpclient.Connect(_smtp, _port);
            _smtpclient.StartTLS();
        }

        /// <summary>
        /// Enables TLS 1.0 to 1.2, connects in plain text and then upgrades with StartTLS.
        /// </summary>
        private void DoTLS10_11()
        {
            _smtpclient.SSLConfiguration.CheckCertificateRevocation = false;
            _smtpclient.SSLConfiguration.ServerCertificateValidate += ServerCertificateValidation;
            _smtpclient.SSLConfiguration.EnabledSslProtocols = SslProtocols.Tls | SslProtocols.Tls11 | SslProtocols.Tls12;
            _smtpclient.Connect(_smtp, _port);
            _smtpclient.StartTLS();
        }

        /// <summary>
        /// Enables TLS 1.1 and 1.2. DoTLS12 and DoStartTLS both use it.
        /// </summary>
        private void SetSslProtocolTls12()
        {
            _smtpclient.SSLConfiguration.EnabledSslProtocols = SslProtocols.Tls11 | SslProtocols.Tls12;
        }

        /// <summary>
        /// The finally block clears the client and the flag even when closing throws. Close errors
        /// go only to Trace under the category "MailerSmtp.Disconnect" and are never passed on.
        /// </summary>
        private void DisconnectInternal()
        {
            try
            {
                TryClientDisconnect();
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message, "MailerSmtp.Disconnect");
            }
            finally
            {
                _smtpclient = null;
                IsConnected = false;
            }
        }

        /// <summary>
        /// Close runs only while the connection is still open, but Dispose always runs.
        /// </summary>
        private void TryClientDisconnect()
        {
            if (_smtpclient.Connected)
            {
                _smtpclient.Close();
            }

            _smtpclient.Dispose();
        }

        /// <summary>
        /// The password is always written as asterisks, while the security label, user name, server
        /// and port appear as they are.
        /// </summary>
        private void AddDebugInformation(Exception ex)
        {
            ex.AddDebugInformation("JSON inFunktion: Smtp Einstellungen Senden", string.Format(
                @"
                Security: {0},
                Username: {1},
                Password: {2},
                Server: {3},
                Port: {4}
                ",
                GetSchema(_security),
                _mailbox,
                "********",
                _smtp,
                _port));
        }

        /// <summary>
        /// The bare throw keeps the original exception and its stack trace after the debug
        /// information has been added.
        /// </summary>
        private void ExecuteCatchAndRethrow(Action action)
        {
            try
            {
                action();
            }
            catch (Exception ex)
            {
                AddDebugInformation(ex);
                throw;
            }
        }

        /// <summary>
        /// Releases the client through Dispose and Disconnect when the object is collected without
        /// Dispose having been called.
        /// </summary>
        ~MailerSmtp()
        {
            Dispose();
        }
    }
}
