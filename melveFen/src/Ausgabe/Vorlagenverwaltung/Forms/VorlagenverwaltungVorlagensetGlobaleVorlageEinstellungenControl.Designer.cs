namespace melveFen.Ausgabe.Vorlagenverwaltung.Forms
{
internal sealed partial class VorlagenverwaltungVorlagensetGlobaleVorlageEinstellungenControl
	{
				
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private global::System.ComponentModel.IContainer components = null;

		#region Component Designer generated code

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
				{
						if (disposing && (this.components != null))
						{
								this.components.Dispose();
						}

						base.Dispose(disposing);
				}

				/// <summary> 
				/// Required method for Designer support - do not modify 
				/// the contents of this method with the code editor.
				/// </summary>
				private void InitializeComponent()
						{
							var resources = new global::System.ComponentModel.ComponentResourceManager(typeof(global::melveFen.Ausgabe.Vorlagenverwaltung.Forms.VorlagenverwaltungVorlagensetGlobaleVorlageEinstellungenControl));
							this.gbDruckerEinstellungen = new System.Windows.Forms.GroupBox();
							this.tlpDruckerEinstellungen = new System.Windows.Forms.TableLayoutPanel();
							this.lblDrucker1 = new System.Windows.Forms.Label();
							this.lblDrucker2 = new System.Windows.Forms.Label();
							this.lblDrucker1AnzahlExemplare = new System.Windows.Forms.Label();
							this.lblDrucker2AnzahlExemplare = new System.Windows.Forms.Label();
							this.cmbDrucker1 = new System.Windows.Forms.ComboBox();
							this.cmbDrucker2 = new System.Windows.Forms.ComboBox();
							this.nudDrucker1AnzahlExemplare = new System.Windows.Forms.NumericUpDown();
							this.nudDrucker2AnzahlExemplare = new System.Windows.Forms.NumericUpDown();
							this.gbVorlagen = new System.Windows.Forms.GroupBox();
							this.ctrlVorlagen = new global::melveFen.Ausgabe.Vorlagenverwaltung.Forms.VorlagenverwaltungVorlagenListControl();
							this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
							this.gbFaxEinstellungen = new System.Windows.Forms.GroupBox();
							this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
							this.lblFaxDrucker1 = new System.Windows.Forms.Label();
							this.cmbFaxDrucker1 = new System.Windows.Forms.ComboBox();
							this.gbDruckerEinstellungen.SuspendLayout();
							this.tlpDruckerEinstellungen.SuspendLayout();
							((global::System.ComponentModel.ISupportInitialize)(this.nudDrucker1AnzahlExemplare)).BeginInit();
							((global::System.ComponentModel.ISupportInitialize)(this.nudDrucker2AnzahlExemplare)).BeginInit();
							this.gbVorlagen.SuspendLayout();
							this.tlpMain.SuspendLayout();
							this.gbFaxEinstellungen.SuspendLayout();
							this.tableLayoutPanel1.SuspendLayout();
							this.SuspendLayout();
							// 
							// gbDruckerEinstellungen
							// 
							this.gbDruckerEinstellungen.Controls.Add(this.tlpDruckerEinstellungen);
							resources.ApplyResources(this.gbDruckerEinstellungen, "gbDruckerEinstellungen");
							this.gbDruckerEinstellungen.Name = "gbDruckerEinstellungen";
							this.gbDruckerEinstellungen.TabStop = false;
							// 
							// tlpDruckerEinstellungen
							// 
							this.tlpDruckerEinstellungen.Controls.Add(this.lblDrucker1, 0, 0);
							this.tlpDruckerEinstellungen.Controls.Add(this.lblDrucker2, 0, 1);
							this.tlpDruckerEinstellungen.Controls.Add(this.lblDrucker1AnzahlExemplare, 2, 0);
							this.tlpDruckerEinstellungen.Controls.Add(this.lblDrucker2AnzahlExemplare, 2, 1);
							this.tlpDruckerEinstellungen.Controls.Add(this.cmbDrucker1, 1, 0);
							this.tlpDruckerEinstellungen.Controls.Add(this.cmbDrucker2, 1, 1);
							this.tlpDruckerEinstellungen.Controls.Add(this.nudDrucker1AnzahlExemplare, 3, 0);
							this.tlpDruckerEinstellungen.Controls.Add(this.nudDrucker2AnzahlExemplare, 3, 1);
							resources.ApplyResources(this.tlpDruckerEinstellungen, "tlpDruckerEinstellungen");
							this.tlpDruckerEinstellungen.Name = "tlpDruckerEinstellungen";
							// 
							// lblDrucker1
							// 
							resources.ApplyResources(this.lblDrucker1, "lblDrucker1");
							this.lblDrucker1.Name = "lblDrucker1";
							// 
							// lblDrucker2
							// 
							resources.ApplyResources(this.lblDrucker2, "lblDrucker2");
							this.lblDrucker2.Name = "lblDrucker2";
							// 
							// lblDrucker1AnzahlExemplare
							// 
							resources.ApplyResources(this.lblDrucker1AnzahlExemplare, "lblDrucker1AnzahlExemplare");
							this.lblDrucker1AnzahlExemplare.Name = "lblDrucker1AnzahlExemplare";
							// 
							// lblDrucker2AnzahlExemplare
							// 
							resources.ApplyResources(this.lblDrucker2AnzahlExemplare, "lblDrucker2AnzahlExemplare");
							this.lblDrucker2AnzahlExemplare.Name = "lblDrucker2AnzahlExemplare";
							// 
							// cmbDrucker1
							// 
							resources.ApplyResources(this.cmbDrucker1, "cmbDrucker1");
							this.cmbDrucker1.FormattingEnabled = true;
							this.cmbDrucker1.Name = "cmbDrucker1";
							// 
							// cmbDrucker2
							// 
							resources.ApplyResources(this.cmbDrucker2, "cmbDrucker2");
							this.cmbDrucker2.FormattingEnabled = true;
							this.cmbDrucker2.Name = "cmbDrucker2";
							// 
							// nudDrucker1AnzahlExemplare
							// 
							resources.ApplyResources(this.nudDrucker1AnzahlExemplare, "nudDrucker1AnzahlExemplare");
							this.nudDrucker1AnzahlExemplare.Name = "nudDrucker1AnzahlExemplare";
							// 
							// nudDrucker2AnzahlExemplare
							// 
							resources.ApplyResources(this.nudDrucker2AnzahlExemplare, "nudDrucker2AnzahlExemplare");
							this.nudDrucker2AnzahlExemplare.Name = "nudDrucker2AnzahlExemplare";
							// 
							// gbVorlagen
							// 
							this.gbVorlagen.Controls.Add(this.ctrlVorlagen);
							resources.ApplyResources(this.gbVorlagen, "gbVorlagen");
							this.gbVorlagen.Name = "gbVorlagen";
							this.gbVorlagen.TabStop = false;
							// 
							// ctrlVorlagen
							// 
							resources.ApplyResources(this.ctrlVorlagen, "ctrlVorlagen");
							this.ctrlVorlagen.Name = "ctrlVorlagen";
							// 
							// tlpMain
							// 
							resources.ApplyResources(this.tlpMain, "tlpMain");
							this.tlpMain.Controls.Add(this.gbFaxEinstellungen, 0, 1);
							this.tlpMain.Controls.Add(this.gbDruckerEinstellungen, 0, 0);
							this.tlpMain.Controls.Add(this.gbVorlagen, 0, 2);
							this.tlpMain.Name = "tlpMain";
							// 
							// gbFaxEinstellungen
							// 
							this.gbFaxEinstellungen.Controls.Add(this.tableLayoutPanel1);
							resources.ApplyResources(this.gbFaxEinstellungen, "gbFaxEinstellungen");
							this.gbFaxEinstellungen.Name = "gbFaxEinstellungen";
							this.gbFaxEinstellungen.TabStop = false;
							// 
							// tableLayoutPanel1
							// 
							this.tableLayoutPanel1.Controls.Add(this.lblFaxDrucker1, 0, 0);
							this.tableLayoutPanel1.Controls.Add(this.cmbFaxDrucker1, 1, 0);
							resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
							this.tableLayoutPanel1.Name = "tableLayoutPanel1";
							// 
							// lblFaxDrucker1
							// 
							resources.ApplyResources(this.lblFaxDrucker1, "lblFaxDrucker1");
							this.lblFaxDrucker1.Name = "lblFaxDrucker1";
							// 
							// cmbFaxDrucker1
							// 
							resources.ApplyResources(this.cmbFaxDrucker1, "cmbFaxDrucker1");
							this.cmbFaxDrucker1.FormattingEnabled = true;
							this.cmbFaxDrucker1.Name = "cmbFaxDrucker1";
							// 
							// VorlagenverwaltungVorlagensetGlobaleVorlageEinstellungenControl
							// 
							resources.ApplyResources(this, "$this");
							this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
							this.Controls.Add(this.tlpMain);
							this.Name = "VorlagenverwaltungVorlagensetGlobaleVorlageEinstellungenControl";
							this.gbDruckerEinstellungen.ResumeLayout(false);
							this.gbDruckerEinstellungen.PerformLayout();
							this.tlpDruckerEinstellungen.ResumeLayout(false);
							this.tlpDruckerEinstellungen.PerformLayout();
							((global::System.ComponentModel.ISupportInitialize)(this.nudDrucker1AnzahlExemplare)).EndInit();
							((global::System.ComponentModel.ISupportInitialize)(this.nudDrucker2AnzahlExemplare)).EndInit();
							this.gbVorlagen.ResumeLayout(false);
							this.gbVorlagen.PerformLayout();
							this.tlpMain.ResumeLayout(false);
							this.tlpMain.PerformLayout();
							this.gbFaxEinstellungen.ResumeLayout(false);
							this.gbFaxEinstellungen.PerformLayout();
							this.tableLayoutPanel1.ResumeLayout(false);
							this.tableLayoutPanel1.PerformLayout();
							this.ResumeLayout(false);
							this.PerformLayout();
						}
			
		#endregion
		
	private global::System.Windows.Forms.GroupBox gbDruckerEinstellungen;
	private global::System.Windows.Forms.Label lblDrucker1;
	private global::System.Windows.Forms.Label lblDrucker2;
	private global::System.Windows.Forms.Label lblDrucker1AnzahlExemplare;
	private global::System.Windows.Forms.Label lblDrucker2AnzahlExemplare;
	private global::System.Windows.Forms.ComboBox cmbDrucker1;
	private global::System.Windows.Forms.ComboBox cmbDrucker2;
	private global::System.Windows.Forms.NumericUpDown nudDrucker1AnzahlExemplare;
	private global::System.Windows.Forms.NumericUpDown nudDrucker2AnzahlExemplare;
	private global::System.Windows.Forms.GroupBox gbVorlagen;
	private global::System.Windows.Forms.TableLayoutPanel tlpMain;
	private global::melveFen.Ausgabe.Vorlagenverwaltung.Forms.VorlagenverwaltungVorlagenListControl ctrlVorlagen;
	private global::System.Windows.Forms.GroupBox gbFaxEinstellungen;
	private global::System.Windows.Forms.Label lblFaxDrucker1;
	private global::System.Windows.Forms.ComboBox cmbFaxDrucker1;
	private global::System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
	private global::System.Windows.Forms.TableLayoutPanel tlpDruckerEinstellungen;
	}
}
