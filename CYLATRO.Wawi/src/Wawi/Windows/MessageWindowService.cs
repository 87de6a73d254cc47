/*
 * Shows the program's messages, errors and the progress of background work in WinForms dialogs.
 * Every ShowMessage overload ends in the private Show. Show maps the program's button and icon
 * values to WinForms ones and maps the clicked button back. The throwException flag decides
 * whether a failing box throws or yields a fallback result. The two HandleTask methods show a
 * modal progress form that cannot be closed while the work runs, and ShowCustomMessage returns the
 * command whose button was clicked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;
using CYLATRO.Shared;
using CYLATRO.Wawi.Contracts.Windows.Dialog;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using CYLATRO.Wawi.UserManagement.Contracts;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using Forms = System.Windows.Forms;
using DialogResult = CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult;

namespace CYLATRO.Wawi.Windows
{
    /// <summary>
    /// Shows the messages of the desktop program in WinForms message boxes.
    /// </summary>
    public class MessageWindowService : IMessageWindowService
    {
        public DialogResult ShowMessage(string message, bool throwException)
        {
            // Forwards to the five-argument overload below with no caption, an OK button and no
            // icon.
            return ShowMessage(message, null, MessageBoxButton.OK, MessageBoxIcon.None, throwException);
        }

        public DialogResult ShowMessage(string message, string caption, bool throwException)
        {
            return ShowMessage(message, caption, MessageBoxButton.OK, MessageBoxIcon.None, throwException);
        }

        /// <summary>
        /// Passing MessageBoxIcon.None makes this resolve to the five-argument overload, not the
        /// one taking a default result.
        /// </summary>
        public DialogResult ShowMessage(string message, string caption, MessageBoxButton buttons, bool throwException)
        {
            return ShowMessage(message, caption, buttons, MessageBoxIcon.None, throwException);
        }

        public DialogResult ShowMessage(string message, string caption, MessageBoxButton buttons, MessageBoxIcon icon, DialogResult defaultResult, bool throwException = true)
        {
            try
            {
                // The filter below catches only when throwException is false; otherwise the
                // exception leaves untouched, stack included.
                return Show(message, caption, buttons, icon);
            }
            catch (Exception) when (!throwException)
            {
                return defaultResult;
            }
        }

        public DialogResult ShowMessage(string message, string caption = null, MessageBoxButton buttons = MessageBoxButton.OK, MessageBoxIcon icon = MessageBoxIcon.None, bool throwException = true)
        {
            try
            {
                return Show(message, caption, buttons, icon);
            }
            catch (Exception) when (!throwException)
            {
                // With no default result given, a caught failure is reported as None.
                return DialogResult.None;
            }
        }

        /// <summary>
        /// The WinForms message box offers no option to hide a message, so none is ever hidden and the message is shown.
        /// </summary>
        public DialogResult ShowMessage(string message, string caption, MessageBoxButton button, MessageBoxIcon icon, DialogResult defaultResult, MessageBoxAutoHideMode autoHideMode, MessageBoxAutoHideKey autoHideKey, bool throwException = true)
        {
            // The auto-hide settings and defaultResult are not passed on, so a caught failure here
            // returns None.
            return ShowMessage(message, caption, button, icon, throwException);
        }

        /// <summary>
        /// The WinForms message box has no bold text, so the message is shown in its plain text.
        /// </summary>
        public DialogResult ShowMessage(string message, MessageBoxButton buttons, MessageBoxIcon icon, bool showBold)
        {
            // showBold is dropped, and throwException keeps its default of true, so failures
            // propagate.
            return ShowMessage(message, null, buttons, icon);
        }

        private static DialogResult Show(string message, string caption, MessageBoxButton button, MessageBoxIcon icon)
        {
            // ContinueAbort borrows OK/Cancel, and any unlisted value, OK included, gives a single
            // OK button.
            var buttons = button == MessageBoxButton.YesNo ? Forms.MessageBoxButtons.YesNo
                : button == MessageBoxButton.OKCancel ? Forms.MessageBoxButtons.OKCancel
                : button == MessageBoxButton.YesNoCancel ? Forms.MessageBoxButtons.YesNoCancel
                : button == MessageBoxButton.ContinueAbort ? Forms.MessageBoxButtons.OKCancel
                : Forms.MessageBoxButtons.OK;
            // Error and FatalError share the WinForms error icon; unlisted values show no icon.
            var formsIcon = icon == MessageBoxIcon.Error || icon == MessageBoxIcon.FatalError ? Forms.MessageBoxIcon.Error
                : icon == MessageBoxIcon.Hand ? Forms.MessageBoxIcon.Hand
                : icon == MessageBoxIcon.Exclamation ? Forms.MessageBoxIcon.Exclamation
                : icon == MessageBoxIcon.Warning ? Forms.MessageBoxIcon.Warning
                : icon == MessageBoxIcon.Information ? Forms.MessageBoxIcon.Information
                : icon == MessageBoxIcon.Question ? Forms.MessageBoxIcon.Question
                : icon == MessageBoxIcon.Stop ? Forms.MessageBoxIcon.Stop
                : Forms.MessageBoxIcon.None;

            // A null caption becomes empty. Any WinForms result not listed below comes back as
            // None.
            switch (Forms.MessageBox.Show(message, caption ?? string.Empty, buttons, formsIcon))
            {
                case Forms.DialogResult.OK:
                    return DialogResult.OK;
                case Forms.DialogResult.Cancel:
                    // Continue/Abort is shown as OK/Cancel.
                    return button == MessageBoxButton.ContinueAbort ? DialogResult.Abort : DialogResult.Cancel;
                case Forms.DialogResult.Yes:
                    return DialogResult.Yes;
                case Forms.DialogResult.No:
                    return DialogResult.No;
                default:
                    return DialogResult.None;
            }
        }

        public void ShowMissingAccessAuthorization(BenutzerRecht recht)
        {
            // Uses the access-violation text for this single right; throwException stays true.
            ShowMessage(AccessViolationMessageBuilder.CreateAccessViolationMessageText(new[] { recht }), "Fehlendes Recht", MessageBoxButton.OK, MessageBoxIcon.Stop);
        }

        public void ShowError(Exception exception)
        {
            // The caption is the exception type's short name, such as InvalidOperationException.
            ShowMessage(exception.Message, exception.GetType().Name, MessageBoxButton.OK, MessageBoxIcon.Error);
        }

        public void ShowError(Exception exception, string caption, string message)
        {
            // A null or empty message or caption falls back to the exception's message or type
            // name.
            ShowMessage(string.IsNullOrEmpty(message) ? exception.Message : message, string.IsNullOrEmpty(caption) ? exception.GetType().Name : caption,
                MessageBoxButton.OK, MessageBoxIcon.Error);
        }

        public void ShowMultipleErrors(AggregateException exception, string caption = null)
        {
            // Flatten unrolls nested aggregates so each leaf message shows; two errors "A" and "B"
            // read "A", a blank line, then "B".
            ShowMessage(string.Join(Environment.NewLine + Environment.NewLine, exception.Flatten().InnerExceptions.Select(e => e.Message)),
                caption ?? exception.GetType().Name, MessageBoxButton.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Runs the action on the thread pool behind a modal progress form; returns true on success
        /// and rethrows the action's exception otherwise.
        /// </summary>
        public bool HandleTask(Action task, string caption = null, string message = null, bool keepOpen = false, IProgress progress = null, bool showMessagesIfCanceled = false)
        {
            // Both locals are shared with the handlers below: error carries the failure out of the
            // form, running blocks closing.
            Exception error = null;
            bool running = true;
            // Without a control box the user has no close button, so the form ends only through
            // the code below.
            using (var form = new Forms.Form { Text = caption ?? string.Empty, FormBorderStyle = Forms.FormBorderStyle.FixedDialog, StartPosition = Forms.FormStartPosition.CenterParent, Width = 420, Height = 150, MinimizeBox = false, MaximizeBox = false, ControlBox = false })
            using (var timer = new Forms.Timer { Interval = 200 })
            {
                var label = new Forms.Label { Text = message ?? string.Empty, Dock = Forms.DockStyle.Top, Height = 40, Padding = new Forms.Padding(10) };
                var bar = new Forms.ProgressBar { Dock = Forms.DockStyle.Top, Style = progress == null ? Forms.ProgressBarStyle.Marquee : Forms.ProgressBarStyle.Continuous };
                var close = new Forms.Button { Text = "OK", Dock = Forms.DockStyle.Bottom, Enabled = false };
                close.Click += (sender, e) => form.Close();
                form.Controls.Add(close);
                form.Controls.Add(bar);
                form.Controls.Add(label);
                timer.Tick += (sender, e) =>
                {
                    if (progress != null)
                    {
                        // The timer ticks on the UI thread every 200 ms; the value is clamped
                        // because a ProgressBar rejects values outside 0 to 100, so 130 shows as
                        // 100.
                        bar.Value = Math.Max(0, Math.Min(100, progress.PercentComplete));
                        label.Text = progress.StatusMessage ?? message ?? string.Empty;
                    }
                };
                // Close calls are refused while running is true, so running must be cleared before
                // the form closes itself.
                form.FormClosing += (sender, e) => e.Cancel = running;
                // The work starts only once the form is visible; the await resumes on the UI
                // thread, so the controls can be touched afterwards.
                form.Shown += async (sender, e) =>
                {
                    timer.Start();
                    try
                    {
                        await Task.Run(task);
                    }
                    catch (Exception ex)
                    {
                        error = ex;
                    }

                    running = false;
                    timer.Stop();
                    // Only a successful run stays open for keepOpen; a failure closes at once so
                    // it can be rethrown.
                    if (keepOpen && error == null)
                    {
                        close.Enabled = true;
                    }
                    else
                    {
                        form.Close();
                    }
                };
                // ShowDialog blocks here while its message loop runs the Shown and Tick handlers.
                form.ShowDialog();
            }

            if (error != null)
            {
                // Rethrows with the action's original stack trace.
                ExceptionDispatchInfo.Capture(error).Throw();
            }

            return true;
        }

        /// <summary>
        /// Returns true unless the task ended faulted or canceled; its exceptions are not rethrown
        /// here.
        /// </summary>
        public bool HandleTask(Task task, string caption, string message, bool isCancelable, CancellationTokenSource cancellationTokenSource, IProgress progress = null, bool showMessagesIfCanceled = false)
        {
            using (var form = new Forms.Form { Text = caption ?? string.Empty, FormBorderStyle = Forms.FormBorderStyle.FixedDialog, StartPosition = Forms.FormStartPosition.CenterParent, Width = 420, Height = 150, MinimizeBox = false, MaximizeBox = false, ControlBox = false })
            using (var timer = new Forms.Timer { Interval = 200 })
            {
                var label = new Forms.Label { Text = message ?? string.Empty, Dock = Forms.DockStyle.Top, Height = 40, Padding = new Forms.Padding(10) };
                var bar = new Forms.ProgressBar { Dock = Forms.DockStyle.Top, Style = progress == null ? Forms.ProgressBarStyle.Marquee : Forms.ProgressBarStyle.Continuous };
                // A cancel button needs both the flag and a token source; otherwise the button
                // stays a disabled OK.
                bool abbrechbar = isCancelable && cancellationTokenSource != null;
                var button = new Forms.Button { Text = abbrechbar ? "Abbrechen" : "OK", Dock = Forms.DockStyle.Bottom, Enabled = abbrechbar };
                button.Click += (sender, e) =>
                {
                    // After a shown cancellation the task is complete, so the same button then
                    // only closes the form.
                    if (task.IsCompleted)
                    {
                        form.Close();
                        return;
                    }

                    // Disabled so cancellation is requested once; the form stays until the task
                    // actually finishes.
                    button.Enabled = false;
                    cancellationTokenSource.Cancel();
                };
                form.Controls.Add(button);
                form.Controls.Add(bar);
                form.Controls.Add(label);
                timer.Tick += (sender, e) =>
                {
                    if (progress != null)
                    {
                        bar.Value = Math.Max(0, Math.Min(100, progress.PercentComplete));
                        label.Text = progress.StatusMessage ?? message ?? string.Empty;
                    }
                };
                // The form cannot close before the task is done, whether by the button or by the
                // code.
                form.FormClosing += (sender, e) => e.Cancel = !task.IsCompleted;
                form.Shown += async (sender, e) =>
                {
                    timer.Start();
                    // Only a task not yet started is started, since Start on a running or finished
                    // task throws.
                    if (task.Status == TaskStatus.Created)
                    {
                        task.Start();
                    }

                    try
                    {
                        await task;
                    }
                    catch (Exception)
                    {
                        // The caller's own continuation of the task reports its errors.
                    }

                    timer.Stop();
                    // With showMessagesIfCanceled, a canceled run stays open with an OK button;
                    // otherwise it closes.
                    bool abgebrochen = cancellationTokenSource != null && cancellationTokenSource.IsCancellationRequested;
                    if (abgebrochen && showMessagesIfCanceled)
                    {
                        button.Text = "OK";
                        button.Enabled = true;
                    }
                    else
                    {
                        form.Close();
                    }
                };
                form.ShowDialog();
            }

            // A task that ignored a cancellation request and finished normally still counts as
            // success.
            return !task.IsFaulted && !task.IsCanceled;
        }

        public IDialogCommandViewModel ShowCustomMessage(string message, string caption, IEnumerable<IDialogCommandViewModel> commands, MessageBoxIcon icon = MessageBoxIcon.None)
        {
            // Materialized so the commands are enumerated once for both the default result and the
            // buttons.
            var lCommands = commands.ToList();
            // The fallback result is the first cancel command, or null; it stays when the form is
            // closed without a button.
            IDialogCommandViewModel result = lCommands.FirstOrDefault(command => command.IsCancel);
            using (var form = new Forms.Form { Text = caption ?? string.Empty, FormBorderStyle = Forms.FormBorderStyle.FixedDialog, StartPosition = Forms.FormStartPosition.CenterParent, AutoSize = true, AutoSizeMode = Forms.AutoSizeMode.GrowAndShrink, MinimizeBox = false, MaximizeBox = false })
            {
                var buttons = new Forms.FlowLayoutPanel { Dock = Forms.DockStyle.Bottom, AutoSize = true, FlowDirection = Forms.FlowDirection.RightToLeft };
                // The panel fills from the right, so adding them in reverse puts the buttons left
                // to right in the commands' order.
                foreach (var command in Enumerable.Reverse(lCommands))
                {
                    var button = new Forms.Button { Text = command.Text, AutoSize = true };
                    button.Click += (sender, e) =>
                    {
                        result = command;
                        form.Close();
                    };
                    buttons.Controls.Add(button);
                }

                // A height of 0 in MaximumSize leaves the height free, so long text wraps at 500
                // pixels and the label grows downwards.
                form.Controls.Add(new Forms.Label { Text = message, AutoSize = true, MaximumSize = new System.Drawing.Size(500, 0), Dock = Forms.DockStyle.Top, Padding = new Forms.Padding(10) });
                form.Controls.Add(buttons);
                form.ShowDialog();
            }

            return result;
        }
    }
}
