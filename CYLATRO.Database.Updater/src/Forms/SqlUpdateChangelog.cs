/*
 * Runs a Windows Forms update dialog that shows a changelog in an embedded browser, from a given
 * start version up to WawiVersion.Version. It also exposes the update-mode settings held by an
 * UpdateModusControl and reports progress for the update and for backup/restore. The constructor
 * builds the controls, replaces the footer buttons, sets the header, loads the changelog and shows
 * only the settings group. Most public setters check InvokeRequired and, when called from a worker
 * thread, call themselves again on the UI thread through a blocking Invoke. Callers then switch
 * the group boxes on and off as the process moves forward.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CYLATRO.Database.Update.Abstraction;
using prireTec;
using privaNix;
using CYLATRO.Database.Update.Abstraction.Models;
using CYLATRO.Database.Updater;
using CYLATRO.Database.Updater.Forms.Controls;
using CYLATRO.Framework.Core.Attributes;
using CYLATRO.Framework.Core.Tools;

namespace CYLATRO.Database.Updater.Forms
{
	public class SqlUpdateChangelog : talteNor.cylatroForm.cylatroForm
	{
		public SqlUpdateChangelog(Version startVersion)
		{
			// Must run first, because every later step in the constructor uses controls created
			// here.
			InitializeComponent();
			// The footer buttons must exist before InitializeButtons and SetDialogFooterToAbort
			// look up the Cancel button with getButton. That button is created as "&Schließen" and
			// is renamed "&Abbrechen" two steps later.
			InitializeFooterButtons();
			InitializeButtons(startVersion);
			SetChangeLogToStartVersion(startVersion);
			SetDialogFooterToAbort();
			InitializeGrpBoxVisibility();
			base.CloseBox = true;
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool IsLocal
		{
			get
			{
				return updateModusControl.IsLocal;
			}
			set
			{
				updateModusControl.IsLocal = value;
			}
		}

		public bool IsCBoxChangePathChecked => updateModusControl.IscBoxChangePathChecked;

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public UpdateInfo UpdateInfoModel
		{
			get
			{
				return _updateInfoControl1.Datasource;
			}
			set
			{
				_backupAndRestoreinfoControl1.Datasource = value;
				_updateInfoControl1.Datasource = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string BackupPath
		{
			get
			{
				return updateModusControl.BackupPath;
			}
			set
			{
				updateModusControl.BackupPath = value;
			}
		}

		public UpdateMenue UpdateMenueModel => updateModusControl.UpdateMenueModel;

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string RBtnCurrentMandantText
		{
			get
			{
				return updateModusControl.RBtnCurrentMandantText;
			}
			set
			{
				updateModusControl.RBtnCurrentMandantText = value;
			}
		}

		public talteNor.Actions.ISimpleAction GetBackupPath => updateModusControl.GetBackupPath;

		public talteNor.Actions.ISimpleAction ShowErrorFile => _updateInfoControl1.ShowErrorFile;

		public cylatroDialogFooter CylatroDialogFooter => cylatroDialogFooter1;

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IntPtr HandleThreadSafe { get; set; }

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			this.HandleThreadSafe = base.Handle;
		}

		/// <summary>
		/// Invoke blocks the calling thread until the UI thread has applied the update. Progress is
		/// rounded away from zero before the int conversion, so 42.5 shows as 43 and 42.4 shows as
		/// 42.
		/// </summary>
		public void SetProgressUpdate(double progress, string message)
		{
			if (base.InvokeRequired)
			{
				base.Invoke((MethodInvoker)delegate
				{
					SetProgressUpdate(progress, message);
				});
			}
			else
			{
				_updateInfoControl1.Progress = (int)Math.Round(progress, MidpointRounding.AwayFromZero);
				_updateInfoControl1.ProgressMessage = message;
			}
		}

		public void SetProgressBackupAndRestore(int progress, string status)
		{
			if (base.InvokeRequired)
			{
				base.Invoke((MethodInvoker)delegate
				{
					SetProgressBackupAndRestore(progress, status);
				});
			}
			else
			{
				_backupAndRestoreinfoControl1.ProgressBar = progress;
				_backupAndRestoreinfoControl1.Status = status;
			}
		}

		public void SetGroupboxBackupName(string name)
		{
			if (base.InvokeRequired)
			{
				base.Invoke((MethodInvoker)delegate
				{
					SetGroupboxBackupName(name);
				});
			}
			else
			{
				grpBoxBackup.Text = name;
			}
		}

		/// <summary>
		/// This method and the other group-box toggles below check InvokeRequired on the group box
		/// itself and re-invoke the same method through a MethodInvoker.
		/// </summary>
		public void SetGrpBoxUpdateSettingsInvisible()
		{
			if (grpBoxUpdateSettings.InvokeRequired)
			{
				grpBoxUpdateSettings.Invoke(new MethodInvoker(SetGrpBoxUpdateSettingsInvisible));
			}
			else
			{
				grpBoxUpdateSettings.Visible = false;
			}
		}

		public void SetGrpBoxBackupVisible()
		{
			if (grpBoxBackup.InvokeRequired)
			{
				grpBoxBackup.Invoke(new MethodInvoker(SetGrpBoxBackupVisible));
			}
			else
			{
				grpBoxBackup.Visible = true;
			}
		}

		public void SetGrpBoxBackupInvisible()
		{
			if (grpBoxBackup.InvokeRequired)
			{
				grpBoxBackup.Invoke(new MethodInvoker(SetGrpBoxBackupInvisible));
			}
			else
			{
				grpBoxBackup.Visible = false;
			}
		}

		public void SetGrpBoxUpdateInfoVisible()
		{
			if (grpUpdateInfo.InvokeRequired)
			{
				grpUpdateInfo.Invoke(new MethodInvoker(SetGrpBoxUpdateInfoVisible));
			}
			else
			{
				grpUpdateInfo.Visible = true;
			}
		}

		public void SetGrpBoxUpdateInfoInvisible()
		{
			if (grpUpdateInfo.InvokeRequired)
			{
				grpUpdateInfo.Invoke(new MethodInvoker(SetGrpBoxUpdateInfoInvisible));
			}
			else
			{
				grpUpdateInfo.Visible = false;
			}
		}

		/// <summary>
		/// Flips the current Enabled state instead of setting it, so two calls restore the original
		/// state. Each call also resets the button's DialogResult to Cancel.
		/// </summary>
		public void SwitchCloseButtonEnableState()
		{
			if (cylatroDialogFooter1.InvokeRequired)
			{
				cylatroDialogFooter1.Invoke(new MethodInvoker(SwitchCloseButtonEnableState));
				return;
			}
			Button btnCLose = cylatroDialogFooter1.getButton(cylatroFooterType.Cancel);
			btnCLose.DialogResult = DialogResult.Cancel;
			btnCLose.Enabled = !btnCLose.Enabled;
		}

		/// <summary>
		/// Unlike most setters here, this method and SetDialogFooterToAbort do not marshal to the
		/// UI thread, so they must be called on it.
		/// </summary>
		public void SetDialogFooterToCancel()
		{
			Button btnCLose = cylatroDialogFooter1.getButton(cylatroFooterType.Cancel);
			btnCLose.Text = "&Schließen";
		}

		public void SetDialogFooterToAbort()
		{
			Button btnCLose = cylatroDialogFooter1.getButton(cylatroFooterType.Cancel);
			btnCLose.Text = "&Abbrechen";
		}

		public void SetChangeLogToStartVersion(Version startVersion)
		{
			if (browserControl.InvokeRequired)
			{
				browserControl.Invoke((MethodInvoker)delegate
				{
					SetChangeLogToStartVersion(startVersion);
				});
			}
			else
			{
				// The changelog range runs from the given start version to the running
				// WawiVersion.Version, passed as strings.
				browserControl.NavigateToChangelogUrl(startVersion.ToString(), WawiVersion.Version.ToString());
			}
		}

		public void SetStartVersionForHeader(Version startVersion)
		{
			if (cylatroDialogHeader1.InvokeRequired)
			{
				cylatroDialogHeader1.Invoke((MethodInvoker)delegate
				{
					SetStartVersionForHeader(startVersion);
				});
			}
			else
			{
				// Uses the same format as InitializeButtons, so a later call replaces the header
				// text with the same wording.
				cylatroDialogHeader1.Text = string.Format("CYLATRO-Wawi Update von Version {0} auf Version {1}", startVersion, WawiVersion.Version);
			}
		}

		private void InitializeFooterButtons()
		{
			// Clearing first means the footer ends up with exactly these two buttons, Ok and
			// Cancel.
			cylatroDialogFooter1.Buttons.Clear();
			cylatroFooterItem cylatroFooterItem = new cylatroFooterItem();
			cylatroFooterItem.Type = cylatroFooterType.Ok;
			cylatroFooterItem.Name = "&Update jetzt starten";
			cylatroDialogFooter1.Buttons.Add(cylatroFooterItem);
			cylatroFooterItem = new cylatroFooterItem();
			cylatroFooterItem.Type = cylatroFooterType.Cancel;
			cylatroFooterItem.Name = "&Schließen";
			cylatroDialogFooter1.Buttons.Add(cylatroFooterItem);
		}

		private void InitializeButtons(Version startVersion)
		{
			cylatroDialogHeader1.Text = string.Format("CYLATRO-Wawi Update von Version {0} auf Version {1}", startVersion, WawiVersion.Version);
			cylatroDialogFooter1.getButton(cylatroFooterType.Cancel).DialogResult = DialogResult.Cancel;
		}

		private void InitializeGrpBoxVisibility()
		{
			// Starting state: only the settings group is visible. The backup and update-info
			// groups are shown later through the public toggles.
			grpBoxUpdateSettings.Visible = true;
			grpUpdateInfo.Visible = false;
			grpBoxBackup.Visible = false;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Layout: the changelog sits in row 0, the only row sized at 100 percent, so it absorbs
		/// spare height. The backup group is placed in row 2 and the update-info group in row 3, so
		/// backup appears above update info even though it is added after it.
		/// </summary>
		private void InitializeComponent()
		{
			this.cylatroDialogHeader1 = new privaNix.cylatroDialogHeader();
			this.cylatroDialogFooter1 = new privaNix.cylatroDialogFooter();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.grpChangelog = new System.Windows.Forms.GroupBox();
			this.browserControl = new CYLATRO.Database.Updater.Forms.Controls.BrowserControl();
			this.grpBoxUpdateSettings = new System.Windows.Forms.GroupBox();
			this.updateModusControl = new CYLATRO.Database.Updater.Forms.Controls.UpdateModusControl();
			this.grpUpdateInfo = new System.Windows.Forms.GroupBox();
			this._updateInfoControl1 = new CYLATRO.Database.Updater.Forms.Controls.UpdateInfoControl();
			this.grpBoxBackup = new System.Windows.Forms.GroupBox();
			this._backupAndRestoreinfoControl1 = new CYLATRO.Database.Updater.Forms.Controls.BackupAndRestoreinfoControl();
			this.tableLayoutPanel1.SuspendLayout();
			this.grpChangelog.SuspendLayout();
			this.grpBoxUpdateSettings.SuspendLayout();
			this.grpUpdateInfo.SuspendLayout();
			this.grpBoxBackup.SuspendLayout();
			this.SuspendLayout();

			this.cylatroDialogHeader1.BackColor = System.Drawing.Color.White;
			this.cylatroDialogHeader1.Description = "";
			this.cylatroDialogHeader1.Dock = System.Windows.Forms.DockStyle.Top;
			this.cylatroDialogHeader1.HelpText = "Dokumentation";
			this.cylatroDialogHeader1.HelpUrl = "";
			this.cylatroDialogHeader1.Location = new System.Drawing.Point(0, 0);
			this.cylatroDialogHeader1.Margin = new System.Windows.Forms.Padding(0);
			this.cylatroDialogHeader1.Name = "cylatroDialogHeader1";
			this.cylatroDialogHeader1.Size = new System.Drawing.Size(836, 50);
			this.cylatroDialogHeader1.TabIndex = 0;
			this.cylatroDialogHeader1.Text = "Datenbankupdate";
			this.cylatroDialogHeader1.HelpText = "Dokumentation";

			this.cylatroDialogFooter1.BackColor = System.Drawing.SystemColors.Control;
			this.cylatroDialogFooter1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.cylatroDialogFooter1.Location = new System.Drawing.Point(0, 595);
			this.cylatroDialogFooter1.Name = "cylatroDialogFooter1";
			this.cylatroDialogFooter1.Size = new System.Drawing.Size(836, 42);
			this.cylatroDialogFooter1.TabIndex = 1;
			this.cylatroDialogFooter1.Text = "cylatroDialogFooter1";

			this.tableLayoutPanel1.AutoSize = true;
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.Controls.Add(this.grpChangelog, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.grpBoxUpdateSettings, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.grpUpdateInfo, 0, 3);
			this.tableLayoutPanel1.Controls.Add(this.grpBoxBackup, 0, 2);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 50);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 6;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.Size = new System.Drawing.Size(836, 545);
			this.tableLayoutPanel1.TabIndex = 2;

			this.grpChangelog.AutoSize = true;
			this.tableLayoutPanel1.SetColumnSpan(this.grpChangelog, 2);
			this.grpChangelog.Controls.Add(this.browserControl);
			this.grpChangelog.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grpChangelog.Location = new System.Drawing.Point(3, 3);
			this.grpChangelog.Name = "grpChangelog";
			this.grpChangelog.Size = new System.Drawing.Size(830, 93);
			this.grpChangelog.TabIndex = 0;
			this.grpChangelog.TabStop = false;
			this.grpChangelog.Text = "Changelog";

			this.browserControl.AutoSize = true;
			this.browserControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.browserControl.Location = new System.Drawing.Point(3, 16);
			this.browserControl.Name = "browserControl";
			this.browserControl.Size = new System.Drawing.Size(824, 74);
			this.browserControl.TabIndex = 0;

			this.grpBoxUpdateSettings.AutoSize = true;
			this.tableLayoutPanel1.SetColumnSpan(this.grpBoxUpdateSettings, 2);
			this.grpBoxUpdateSettings.Controls.Add(this.updateModusControl);
			this.grpBoxUpdateSettings.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grpBoxUpdateSettings.Location = new System.Drawing.Point(3, 102);
			this.grpBoxUpdateSettings.Name = "grpBoxUpdateSettings";
			this.grpBoxUpdateSettings.Size = new System.Drawing.Size(830, 167);
			this.grpBoxUpdateSettings.TabIndex = 3;
			this.grpBoxUpdateSettings.TabStop = false;
			this.grpBoxUpdateSettings.Text = "Update-Optionen";

			this.updateModusControl.AutoSize = true;
			this.updateModusControl.BackupPath = "";
			this.updateModusControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.updateModusControl.IsLocal = true;
			this.updateModusControl.Location = new System.Drawing.Point(3, 16);
			this.updateModusControl.Name = "updateModusControl";
			this.updateModusControl.Size = new System.Drawing.Size(824, 148);
			this.updateModusControl.TabIndex = 0;

			this.grpUpdateInfo.AutoSize = true;
			this.tableLayoutPanel1.SetColumnSpan(this.grpUpdateInfo, 2);
			this.grpUpdateInfo.Controls.Add(this._updateInfoControl1);
			this.grpUpdateInfo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grpUpdateInfo.Location = new System.Drawing.Point(3, 359);
			this.grpUpdateInfo.Name = "grpUpdateInfo";
			this.grpUpdateInfo.Size = new System.Drawing.Size(830, 183);
			this.grpUpdateInfo.TabIndex = 2;
			this.grpUpdateInfo.TabStop = false;
			this.grpUpdateInfo.Text = "Informationen zum Updatevorgang";

			this._updateInfoControl1.AnzahlFehler = 0;
			this._updateInfoControl1.AnzahlMandantAktuell = 0;
			this._updateInfoControl1.AnzahlTorsatornMaximum = 0;
			this._updateInfoControl1.AutoSize = true;
			this._updateInfoControl1.Datasource = null;
			this._updateInfoControl1.Datenbankname = "-";
			this._updateInfoControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this._updateInfoControl1.Location = new System.Drawing.Point(3, 16);
			this._updateInfoControl1.Name = "_updateInfoControl1";
			this._updateInfoControl1.Progress = 0;
			this._updateInfoControl1.ProgressMessage = "-";
			this._updateInfoControl1.Size = new System.Drawing.Size(824, 164);
			this._updateInfoControl1.SqlScript = null;
			this._updateInfoControl1.TabIndex = 0;
			this._updateInfoControl1.UpdateModus = 0;
			this._updateInfoControl1.Version = "-";

			this.grpBoxBackup.AutoSize = true;
			this.tableLayoutPanel1.SetColumnSpan(this.grpBoxBackup, 2);
			this.grpBoxBackup.Controls.Add(this._backupAndRestoreinfoControl1);
			this.grpBoxBackup.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grpBoxBackup.Location = new System.Drawing.Point(3, 275);
			this.grpBoxBackup.Name = "grpBoxBackup";
			this.grpBoxBackup.Size = new System.Drawing.Size(830, 78);
			this.grpBoxBackup.TabIndex = 4;
			this.grpBoxBackup.TabStop = false;
			this.grpBoxBackup.Text = "Backup/Wiederherstellung";

			this._backupAndRestoreinfoControl1.AutoSize = true;
			this._backupAndRestoreinfoControl1.Datasource = null;
			this._backupAndRestoreinfoControl1.DatenbankName = "-";
			this._backupAndRestoreinfoControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this._backupAndRestoreinfoControl1.Location = new System.Drawing.Point(3, 16);
			this._backupAndRestoreinfoControl1.Name = "_backupAndRestoreinfoControl1";
			this._backupAndRestoreinfoControl1.ProgressBar = 0;
			this._backupAndRestoreinfoControl1.Size = new System.Drawing.Size(824, 59);
			this._backupAndRestoreinfoControl1.Status = "label1";
			this._backupAndRestoreinfoControl1.TabIndex = 0;

			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(836, 637);
			this.CloseOnEscape = false;
			this.Controls.Add(this.tableLayoutPanel1);
			this.Controls.Add(this.cylatroDialogFooter1);
			this.Controls.Add(this.cylatroDialogHeader1);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(800, 650);
			this.Name = "SqlUpdateChangelog";
			this.Text = "CYLATRO-Wawi Update";

			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.grpChangelog.ResumeLayout(false);
			this.grpChangelog.PerformLayout();
			this.grpBoxUpdateSettings.ResumeLayout(false);
			this.grpBoxUpdateSettings.PerformLayout();
			this.grpUpdateInfo.ResumeLayout(false);
			this.grpUpdateInfo.PerformLayout();
			this.grpBoxBackup.ResumeLayout(false);
			this.grpBoxBackup.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}


		private IContainer components;
		private privaNix.cylatroDialogHeader cylatroDialogHeader1;
		private privaNix.cylatroDialogFooter cylatroDialogFooter1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private BrowserControl browserControl;
		private System.Windows.Forms.GroupBox grpChangelog;
		private System.Windows.Forms.GroupBox grpUpdateInfo;
		private UpdateInfoControl _updateInfoControl1;
		private System.Windows.Forms.GroupBox grpBoxUpdateSettings;
		private System.Windows.Forms.GroupBox grpBoxBackup;
		private UpdateModusControl updateModusControl;
		private BackupAndRestoreinfoControl _backupAndRestoreinfoControl1;
	}
}
