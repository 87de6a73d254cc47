/*
 * Builds a tiered price entry grid inside a docked group box: a header row of four labels, five
 * rows of four text boxes with a unit label in a fifth column, and a note label spanning four
 * columns beneath. The control only arranges its child controls and holds no logic.
 */
using System.Drawing;
using System.Windows.Forms;

namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Preise
{
    public class ArtikelStaffelpreiseControl : privaNix.cylatroUserControl
    {
        private System.ComponentModel.IContainer components;

        private GroupBox groupBoxStaffelpreise;
        private TableLayoutPanel tableLayoutPanelStaffelpreise;
        private Label labelSpalte1;
        private Label labelSpalte2;
        private Label labelSpalte3;
        private Label labelSpalte4;
        /// <summary>
        /// Each StaffelNSpalteM box sits in table column M-1, row N; tab indexes run row by row
        /// from 1 to 20.
        /// </summary>
        private TextBox textBoxStaffel1Spalte1;
        private TextBox textBoxStaffel1Spalte2;
        private TextBox textBoxStaffel1Spalte3;
        private TextBox textBoxStaffel1Spalte4;
        private TextBox textBoxStaffel2Spalte1;
        private TextBox textBoxStaffel2Spalte2;
        private TextBox textBoxStaffel2Spalte3;
        private TextBox textBoxStaffel2Spalte4;
        private TextBox textBoxStaffel3Spalte1;
        private TextBox textBoxStaffel3Spalte2;
        private TextBox textBoxStaffel3Spalte3;
        private TextBox textBoxStaffel3Spalte4;
        private TextBox textBoxStaffel4Spalte1;
        private TextBox textBoxStaffel4Spalte2;
        private TextBox textBoxStaffel4Spalte3;
        private TextBox textBoxStaffel4Spalte4;
        private TextBox textBoxStaffel5Spalte1;
        private TextBox textBoxStaffel5Spalte2;
        private TextBox textBoxStaffel5Spalte3;
        private TextBox textBoxStaffel5Spalte4;
        private Label labelHinweis;
        private Label labelEinheit1;
        private Label labelEinheit2;
        private Label labelEinheit3;
        private Label labelEinheit4;
        private Label labelEinheit5;

        public ArtikelStaffelpreiseControl()
        {
            InitializeComponent();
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
        /// Layout is suspended before any child is configured so the table arranges its cells once
        /// on resume; the two 50% columns share leftover width equally.
        /// </summary>
        private void InitializeComponent()
        {
            groupBoxStaffelpreise = new GroupBox();
            tableLayoutPanelStaffelpreise = new TableLayoutPanel();
            labelSpalte1 = new Label();
            labelSpalte2 = new Label();
            labelSpalte3 = new Label();
            labelSpalte4 = new Label();
            textBoxStaffel1Spalte1 = new TextBox();
            textBoxStaffel1Spalte2 = new TextBox();
            textBoxStaffel1Spalte3 = new TextBox();
            textBoxStaffel1Spalte4 = new TextBox();
            textBoxStaffel2Spalte1 = new TextBox();
            textBoxStaffel2Spalte2 = new TextBox();
            textBoxStaffel2Spalte3 = new TextBox();
            textBoxStaffel2Spalte4 = new TextBox();
            textBoxStaffel3Spalte1 = new TextBox();
            textBoxStaffel3Spalte2 = new TextBox();
            textBoxStaffel3Spalte3 = new TextBox();
            textBoxStaffel3Spalte4 = new TextBox();
            textBoxStaffel4Spalte1 = new TextBox();
            textBoxStaffel4Spalte2 = new TextBox();
            textBoxStaffel4Spalte3 = new TextBox();
            textBoxStaffel4Spalte4 = new TextBox();
            textBoxStaffel5Spalte1 = new TextBox();
            textBoxStaffel5Spalte2 = new TextBox();
            textBoxStaffel5Spalte3 = new TextBox();
            textBoxStaffel5Spalte4 = new TextBox();
            labelHinweis = new Label();
            labelEinheit1 = new Label();
            labelEinheit2 = new Label();
            labelEinheit3 = new Label();
            labelEinheit4 = new Label();
            labelEinheit5 = new Label();
            groupBoxStaffelpreise.SuspendLayout();
            tableLayoutPanelStaffelpreise.SuspendLayout();
            SuspendLayout();

            groupBoxStaffelpreise.Controls.Add(tableLayoutPanelStaffelpreise);
            groupBoxStaffelpreise.Dock = DockStyle.Fill;
            groupBoxStaffelpreise.Location = new Point(0, 0);
            groupBoxStaffelpreise.Name = "";
            groupBoxStaffelpreise.Size = new Size(388, 205);
            groupBoxStaffelpreise.TabIndex = 0;
            groupBoxStaffelpreise.TabStop = false;
            groupBoxStaffelpreise.Text = "";

            tableLayoutPanelStaffelpreise.ColumnCount = 5;
            tableLayoutPanelStaffelpreise.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanelStaffelpreise.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            tableLayoutPanelStaffelpreise.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            tableLayoutPanelStaffelpreise.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanelStaffelpreise.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanelStaffelpreise.Controls.Add(labelSpalte1, 0, 0);
            tableLayoutPanelStaffelpreise.Controls.Add(labelSpalte2, 1, 0);
            tableLayoutPanelStaffelpreise.Controls.Add(labelSpalte3, 2, 0);
            tableLayoutPanelStaffelpreise.Controls.Add(labelSpalte4, 3, 0);
            tableLayoutPanelStaffelpreise.Controls.Add(textBoxStaffel1Spalte1, 0, 1);
            tableLayoutPanelStaffelpreise.Controls.Add(textBoxStaffel1Spalte2, 1, 1);
            tableLayoutPanelStaffelpreise.Controls.Add(textBoxStaffel1Spalte3, 2, 1);
            tableLayoutPanelStaffelpreise.Controls.Add(textBoxStaffel1Spalte4, 3, 1);
            tableLayoutPanelStaffelpreise.Controls.Add(textBoxStaffel2Spalte1, 0, 2);
            tableLayoutPanelStaffelpreise.Controls.Add(textBoxStaffel2Spalte2, 1, 2);
            tableLayoutPanelStaffelpreise.Controls.Add(textBoxStaffel2Spalte3, 2, 2);
            tableLayoutPanelStaffelpreise.Controls.Add(textBoxStaffel2Spalte4, 3, 2);
            tableLayoutPanelStaffelpreise.Controls.Add(textBoxStaffel3Spalte1, 0, 3);
            tableLayoutPanelStaffelpreise.Controls.Add(textBoxStaffel3Spalte2, 1, 3);
            tableLayoutPanelStaffelpreise.Controls.Add(textBoxStaffel3Spalte3, 2, 3);
            tableLayoutPanelStaffelpreise.Controls.Add(textBoxStaffel3Spalte4, 3, 3);
            tableLayoutPanelStaffelpreise.Controls.Add(textBoxStaffel4Spalte1, 0, 4);
            tableLayoutPanelStaffelpreise.Controls.Add(textBoxStaffel4Spalte2, 1, 4);
            tableLayoutPanelStaffelpreise.Controls.Add(textBoxStaffel4Spalte3, 2, 4);
            tableLayoutPanelStaffelpreise.Controls.Add(textBoxStaffel4Spalte4, 3, 4);
            tableLayoutPanelStaffelpreise.Controls.Add(textBoxStaffel5Spalte1, 0, 5);
            tableLayoutPanelStaffelpreise.Controls.Add(textBoxStaffel5Spalte2, 1, 5);
            tableLayoutPanelStaffelpreise.Controls.Add(textBoxStaffel5Spalte3, 2, 5);
            tableLayoutPanelStaffelpreise.Controls.Add(textBoxStaffel5Spalte4, 3, 5);
            tableLayoutPanelStaffelpreise.Controls.Add(labelHinweis, 0, 6);
            tableLayoutPanelStaffelpreise.Controls.Add(labelEinheit1, 4, 1);
            tableLayoutPanelStaffelpreise.Controls.Add(labelEinheit2, 4, 2);
            tableLayoutPanelStaffelpreise.Controls.Add(labelEinheit3, 4, 3);
            tableLayoutPanelStaffelpreise.Controls.Add(labelEinheit4, 4, 4);
            tableLayoutPanelStaffelpreise.Controls.Add(labelEinheit5, 4, 5);
            tableLayoutPanelStaffelpreise.Dock = DockStyle.Fill;
            tableLayoutPanelStaffelpreise.Location = new Point(3, 16);
            tableLayoutPanelStaffelpreise.Name = "";
            tableLayoutPanelStaffelpreise.RowCount = 8;
            tableLayoutPanelStaffelpreise.RowStyles.Add(new RowStyle());
            tableLayoutPanelStaffelpreise.RowStyles.Add(new RowStyle());
            tableLayoutPanelStaffelpreise.RowStyles.Add(new RowStyle());
            tableLayoutPanelStaffelpreise.RowStyles.Add(new RowStyle());
            tableLayoutPanelStaffelpreise.RowStyles.Add(new RowStyle());
            tableLayoutPanelStaffelpreise.RowStyles.Add(new RowStyle());
            tableLayoutPanelStaffelpreise.RowStyles.Add(new RowStyle());
            tableLayoutPanelStaffelpreise.RowStyles.Add(new RowStyle());
            tableLayoutPanelStaffelpreise.Size = new Size(382, 186);
            tableLayoutPanelStaffelpreise.TabIndex = 0;

            labelSpalte1.AutoSize = true;
            labelSpalte1.Dock = DockStyle.Fill;
            labelSpalte1.Location = new Point(3, 0);
            labelSpalte1.Name = "";
            labelSpalte1.Size = new Size(67, 13);
            labelSpalte1.TabIndex = 0;
            labelSpalte1.Text = "";

            labelSpalte2.AutoSize = true;
            labelSpalte2.Dock = DockStyle.Fill;
            labelSpalte2.Location = new Point(76, 0);
            labelSpalte2.Name = "";
            labelSpalte2.Size = new Size(105, 13);
            labelSpalte2.TabIndex = 1;
            labelSpalte2.Text = "";

            labelSpalte3.AutoSize = true;
            labelSpalte3.Dock = DockStyle.Fill;
            labelSpalte3.Location = new Point(187, 0);
            labelSpalte3.Name = "";
            labelSpalte3.Size = new Size(105, 13);
            labelSpalte3.TabIndex = 2;
            labelSpalte3.Text = "";

            labelSpalte4.AutoSize = true;
            labelSpalte4.Dock = DockStyle.Fill;
            labelSpalte4.Location = new Point(298, 0);
            labelSpalte4.Name = "";
            labelSpalte4.Size = new Size(60, 13);
            labelSpalte4.TabIndex = 3;
            labelSpalte4.Text = "";

            textBoxStaffel1Spalte1.Dock = DockStyle.Fill;
            textBoxStaffel1Spalte1.Location = new Point(3, 16);
            textBoxStaffel1Spalte1.Margin = new Padding(3, 3, 5, 3);
            textBoxStaffel1Spalte1.Name = "";
            textBoxStaffel1Spalte1.Size = new Size(65, 20);
            textBoxStaffel1Spalte1.TabIndex = 1;

            textBoxStaffel1Spalte2.Dock = DockStyle.Fill;
            textBoxStaffel1Spalte2.Location = new Point(76, 16);
            textBoxStaffel1Spalte2.Margin = new Padding(3, 3, 5, 3);
            textBoxStaffel1Spalte2.Name = "";
            textBoxStaffel1Spalte2.Size = new Size(103, 20);
            textBoxStaffel1Spalte2.TabIndex = 2;

            textBoxStaffel1Spalte3.Dock = DockStyle.Fill;
            textBoxStaffel1Spalte3.Location = new Point(187, 16);
            textBoxStaffel1Spalte3.Margin = new Padding(3, 3, 5, 3);
            textBoxStaffel1Spalte3.Name = "";
            textBoxStaffel1Spalte3.Size = new Size(103, 20);
            textBoxStaffel1Spalte3.TabIndex = 3;

            textBoxStaffel1Spalte4.Dock = DockStyle.Fill;
            textBoxStaffel1Spalte4.Location = new Point(298, 16);
            textBoxStaffel1Spalte4.Name = "";
            textBoxStaffel1Spalte4.Size = new Size(60, 20);
            textBoxStaffel1Spalte4.TabIndex = 4;

            textBoxStaffel2Spalte1.Dock = DockStyle.Fill;
            textBoxStaffel2Spalte1.Location = new Point(3, 42);
            textBoxStaffel2Spalte1.Margin = new Padding(3, 3, 5, 3);
            textBoxStaffel2Spalte1.Name = "";
            textBoxStaffel2Spalte1.Size = new Size(65, 20);
            textBoxStaffel2Spalte1.TabIndex = 5;

            textBoxStaffel2Spalte2.Dock = DockStyle.Fill;
            textBoxStaffel2Spalte2.Location = new Point(76, 42);
            textBoxStaffel2Spalte2.Margin = new Padding(3, 3, 5, 3);
            textBoxStaffel2Spalte2.Name = "";
            textBoxStaffel2Spalte2.Size = new Size(103, 20);
            textBoxStaffel2Spalte2.TabIndex = 6;

            textBoxStaffel2Spalte3.Dock = DockStyle.Fill;
            textBoxStaffel2Spalte3.Location = new Point(187, 42);
            textBoxStaffel2Spalte3.Margin = new Padding(3, 3, 5, 3);
            textBoxStaffel2Spalte3.Name = "";
            textBoxStaffel2Spalte3.Size = new Size(103, 20);
            textBoxStaffel2Spalte3.TabIndex = 7;

            textBoxStaffel2Spalte4.Dock = DockStyle.Fill;
            textBoxStaffel2Spalte4.Location = new Point(298, 42);
            textBoxStaffel2Spalte4.Name = "";
            textBoxStaffel2Spalte4.Size = new Size(60, 20);
            textBoxStaffel2Spalte4.TabIndex = 8;

            textBoxStaffel3Spalte1.Dock = DockStyle.Fill;
            textBoxStaffel3Spalte1.Location = new Point(3, 68);
            textBoxStaffel3Spalte1.Margin = new Padding(3, 3, 5, 3);
            textBoxStaffel3Spalte1.Name = "";
            textBoxStaffel3Spalte1.Size = new Size(65, 20);
            textBoxStaffel3Spalte1.TabIndex = 9;

            textBoxStaffel3Spalte2.Dock = DockStyle.Fill;
            textBoxStaffel3Spalte2.Location = new Point(76, 68);
            textBoxStaffel3Spalte2.Margin = new Padding(3, 3, 5, 3);
            textBoxStaffel3Spalte2.Name = "";
            textBoxStaffel3Spalte2.Size = new Size(103, 20);
            textBoxStaffel3Spalte2.TabIndex = 10;

            textBoxStaffel3Spalte3.Dock = DockStyle.Fill;
            textBoxStaffel3Spalte3.Location = new Point(187, 68);
            textBoxStaffel3Spalte3.Margin = new Padding(3, 3, 5, 3);
            textBoxStaffel3Spalte3.Name = "";
            textBoxStaffel3Spalte3.Size = new Size(103, 20);
            textBoxStaffel3Spalte3.TabIndex = 11;

            textBoxStaffel3Spalte4.Dock = DockStyle.Fill;
            textBoxStaffel3Spalte4.Location = new Point(298, 68);
            textBoxStaffel3Spalte4.Name = "";
            textBoxStaffel3Spalte4.Size = new Size(60, 20);
            textBoxStaffel3Spalte4.TabIndex = 12;

            textBoxStaffel4Spalte1.Dock = DockStyle.Fill;
            textBoxStaffel4Spalte1.Location = new Point(3, 94);
            textBoxStaffel4Spalte1.Margin = new Padding(3, 3, 5, 3);
            textBoxStaffel4Spalte1.Name = "";
            textBoxStaffel4Spalte1.Size = new Size(65, 20);
            textBoxStaffel4Spalte1.TabIndex = 13;

            textBoxStaffel4Spalte2.Dock = DockStyle.Fill;
            textBoxStaffel4Spalte2.Location = new Point(76, 94);
            textBoxStaffel4Spalte2.Margin = new Padding(3, 3, 5, 3);
            textBoxStaffel4Spalte2.Name = "";
            textBoxStaffel4Spalte2.Size = new Size(103, 20);
            textBoxStaffel4Spalte2.TabIndex = 14;

            textBoxStaffel4Spalte3.Dock = DockStyle.Fill;
            textBoxStaffel4Spalte3.Location = new Point(187, 94);
            textBoxStaffel4Spalte3.Margin = new Padding(3, 3, 5, 3);
            textBoxStaffel4Spalte3.Name = "";
            textBoxStaffel4Spalte3.Size = new Size(103, 20);
            textBoxStaffel4Spalte3.TabIndex = 15;

            textBoxStaffel4Spalte4.Dock = DockStyle.Fill;
            textBoxStaffel4Spalte4.Location = new Point(298, 94);
            textBoxStaffel4Spalte4.Name = "";
            textBoxStaffel4Spalte4.Size = new Size(60, 20);
            textBoxStaffel4Spalte4.TabIndex = 16;

            textBoxStaffel5Spalte1.Dock = DockStyle.Fill;
            textBoxStaffel5Spalte1.Location = new Point(3, 120);
            textBoxStaffel5Spalte1.Margin = new Padding(3, 3, 5, 3);
            textBoxStaffel5Spalte1.Name = "";
            textBoxStaffel5Spalte1.Size = new Size(65, 20);
            textBoxStaffel5Spalte1.TabIndex = 17;

            textBoxStaffel5Spalte2.Dock = DockStyle.Fill;
            textBoxStaffel5Spalte2.Location = new Point(76, 120);
            textBoxStaffel5Spalte2.Margin = new Padding(3, 3, 5, 3);
            textBoxStaffel5Spalte2.Name = "";
            textBoxStaffel5Spalte2.Size = new Size(103, 20);
            textBoxStaffel5Spalte2.TabIndex = 18;

            textBoxStaffel5Spalte3.Dock = DockStyle.Fill;
            textBoxStaffel5Spalte3.Location = new Point(187, 120);
            textBoxStaffel5Spalte3.Margin = new Padding(3, 3, 5, 3);
            textBoxStaffel5Spalte3.Name = "";
            textBoxStaffel5Spalte3.Size = new Size(103, 20);
            textBoxStaffel5Spalte3.TabIndex = 19;

            textBoxStaffel5Spalte4.Dock = DockStyle.Fill;
            textBoxStaffel5Spalte4.Location = new Point(298, 120);
            textBoxStaffel5Spalte4.Name = "";
            textBoxStaffel5Spalte4.Size = new Size(60, 20);
            textBoxStaffel5Spalte4.TabIndex = 20;

            labelHinweis.AutoSize = true;
            tableLayoutPanelStaffelpreise.SetColumnSpan(labelHinweis, 4);
            labelHinweis.Dock = DockStyle.Fill;
            labelHinweis.Location = new Point(3, 148);
            labelHinweis.Margin = new Padding(3, 5, 3, 3);
            labelHinweis.Name = "";
            labelHinweis.Size = new Size(355, 26);
            labelHinweis.TabIndex = 24;
            labelHinweis.Text = "";

            labelEinheit1.AutoSize = true;
            labelEinheit1.Dock = DockStyle.Fill;
            labelEinheit1.Location = new Point(364, 13);
            labelEinheit1.Name = "";
            labelEinheit1.Size = new Size(15, 26);
            labelEinheit1.TabIndex = 25;
            labelEinheit1.Text = "";
            labelEinheit1.TextAlign = ContentAlignment.MiddleLeft;

            labelEinheit2.AutoSize = true;
            labelEinheit2.Dock = DockStyle.Fill;
            labelEinheit2.Location = new Point(364, 39);
            labelEinheit2.Name = "";
            labelEinheit2.Size = new Size(15, 26);
            labelEinheit2.TabIndex = 26;
            labelEinheit2.Text = "";
            labelEinheit2.TextAlign = ContentAlignment.MiddleLeft;

            labelEinheit3.AutoSize = true;
            labelEinheit3.Dock = DockStyle.Fill;
            labelEinheit3.Location = new Point(364, 65);
            labelEinheit3.Name = "";
            labelEinheit3.Size = new Size(15, 26);
            labelEinheit3.TabIndex = 27;
            labelEinheit3.Text = "";
            labelEinheit3.TextAlign = ContentAlignment.MiddleLeft;

            labelEinheit4.AutoSize = true;
            labelEinheit4.Dock = DockStyle.Fill;
            labelEinheit4.Location = new Point(364, 91);
            labelEinheit4.Name = "";
            labelEinheit4.Size = new Size(15, 26);
            labelEinheit4.TabIndex = 28;
            labelEinheit4.Text = "";
            labelEinheit4.TextAlign = ContentAlignment.MiddleLeft;

            labelEinheit5.AutoSize = true;
            labelEinheit5.Dock = DockStyle.Fill;
            labelEinheit5.Location = new Point(364, 117);
            labelEinheit5.Name = "";
            labelEinheit5.Size = new Size(15, 26);
            labelEinheit5.TabIndex = 29;
            labelEinheit5.Text = "";
            labelEinheit5.TextAlign = ContentAlignment.MiddleLeft;

            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(groupBoxStaffelpreise);
            Name = "";
            Size = new Size(388, 205);
            groupBoxStaffelpreise.ResumeLayout(false);
            tableLayoutPanelStaffelpreise.ResumeLayout(false);
            tableLayoutPanelStaffelpreise.PerformLayout();
            ResumeLayout(false);
        }
    }
}
