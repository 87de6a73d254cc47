namespace melveFen.Forms.Marktplatzverwaltung.AmazonForms
{
    public partial class AmazonAngeboteDetails : global::talteNor.cylatroForm.cylatroForm, global::CYLATRO.Wawi.Contracts.ILocalizable
    {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.components = new global::System.ComponentModel.Container();
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(global::melveFen.Forms.Marktplatzverwaltung.AmazonForms.AmazonAngeboteDetails));
            this.tableLayoutPanel1 = new global::System.Windows.Forms.TableLayoutPanel();
            this.label1 = new global::System.Windows.Forms.Label();
            this.label2 = new global::System.Windows.Forms.Label();
            this.label3 = new global::System.Windows.Forms.Label();
            this.label4 = new global::System.Windows.Forms.Label();
            this.label5 = new global::System.Windows.Forms.Label();
            this.label6 = new global::System.Windows.Forms.Label();
            this.label7 = new global::System.Windows.Forms.Label();
            this.textBox1 = new global::System.Windows.Forms.TextBox();
            this.tableLayoutPanel2 = new global::System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel3 = new global::System.Windows.Forms.TableLayoutPanel();
            this.label8 = new global::System.Windows.Forms.Label();
            this.tableLayoutPanel4 = new global::System.Windows.Forms.TableLayoutPanel();
            this.checkBox1 = new global::System.Windows.Forms.CheckBox();
            this.checkBox2 = new global::System.Windows.Forms.CheckBox();
            this.checkBox3 = new global::System.Windows.Forms.CheckBox();
            this.checkBox4 = new global::System.Windows.Forms.CheckBox();
            this.checkBox5 = new global::System.Windows.Forms.CheckBox();
            this.checkBox6 = new global::System.Windows.Forms.CheckBox();
            this.checkBox7 = new global::System.Windows.Forms.CheckBox();
            this.textBox2 = new global::System.Windows.Forms.TextBox();
            this.cylatroListViewExFilterComboBox1 = new global::talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
            this.label9 = new global::System.Windows.Forms.Label();
            this.label10 = new global::System.Windows.Forms.Label();
            this.label11 = new global::System.Windows.Forms.Label();
            this.textBox3 = new global::System.Windows.Forms.TextBox();
            this.cylatroListViewExFilterComboBox2 = new global::talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
            this.label12 = new global::System.Windows.Forms.Label();
            this.textBox4 = new global::System.Windows.Forms.TextBox();
            this.cylatroLabel1 = new global::privaNix.cylatroLabel();
            this.cylatroLabel2 = new global::privaNix.cylatroLabel();
            this.button1 = new global::System.Windows.Forms.Button();
            this.cylatroDialogFooter1 = new global::privaNix.cylatroDialogFooter();
            this.cylatroDialogHeader1 = new global::privaNix.cylatroDialogHeader();
            this.tableLayoutPanel5 = new global::System.Windows.Forms.TableLayoutPanel();
            this.groupBox1 = new global::System.Windows.Forms.GroupBox();
            this.tableLayoutPanel6 = new global::System.Windows.Forms.TableLayoutPanel();
            this.textBox5 = new global::System.Windows.Forms.TextBox();
            this.linkLabel1 = new global::System.Windows.Forms.LinkLabel();
            this.textBox6 = new global::System.Windows.Forms.TextBox();
            this.cylatroLabel3 = new global::privaNix.cylatroLabel();
            this.textBox7 = new global::System.Windows.Forms.TextBox();
            this.textBox8 = new global::System.Windows.Forms.TextBox();
            this.cylatroLabel4 = new global::privaNix.cylatroLabel();
            this.textBox9 = new global::System.Windows.Forms.TextBox();
            this.cylatroLabel5 = new global::privaNix.cylatroLabel();
            this.textBox10 = new global::System.Windows.Forms.TextBox();
            this.cylatroLabel6 = new global::privaNix.cylatroLabel();
            this.textBox11 = new global::System.Windows.Forms.TextBox();
            this.cylatroLabel7 = new global::privaNix.cylatroLabel();
            this.textBox12 = new global::System.Windows.Forms.TextBox();
            this.textBox13 = new global::System.Windows.Forms.TextBox();
            this.cylatroLabel8 = new global::privaNix.cylatroLabel();
            this.textBox14 = new global::System.Windows.Forms.TextBox();
            this.cylatroLabel9 = new global::privaNix.cylatroLabel();
            this.cylatroLabel10 = new global::privaNix.cylatroLabel();
            this.cylatroLabel11 = new global::privaNix.cylatroLabel();
            this.cylatroLabel12 = new global::privaNix.cylatroLabel();
            this.groupBox2 = new global::System.Windows.Forms.GroupBox();
            this.tableLayoutPanel7 = new global::System.Windows.Forms.TableLayoutPanel();
            this.cylatroListViewEx1 = new global::talteNor.cylatroListViewEx.cylatroListViewEx();
            this.flowLayoutPanel1 = new global::System.Windows.Forms.FlowLayoutPanel();
            this.cylatroComboBoxAmazon1 = new global::talteNor.cylatroComboBoxAmazon();
            this.cylatroListViewExFilterComboBox3 = new global::talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
            this.cylatroIconButton1 = new global::privaNix.cylatroIconButton();
            this.groupBox3 = new global::System.Windows.Forms.GroupBox();
            this.cylatroGroupBox1 = new global::privaNix.cylatroGroupBox();
            this.tableLayoutPanel8 = new global::System.Windows.Forms.TableLayoutPanel();
            this.comboBox1 = new global::System.Windows.Forms.ComboBox();
            this.comboBox2 = new global::System.Windows.Forms.ComboBox();
            this.comboBox3 = new global::System.Windows.Forms.ComboBox();
            this.label13 = new global::System.Windows.Forms.Label();
            this.label14 = new global::System.Windows.Forms.Label();
            this.label15 = new global::System.Windows.Forms.Label();
            this.label16 = new global::System.Windows.Forms.Label();
            this.label17 = new global::System.Windows.Forms.Label();
            this.label18 = new global::System.Windows.Forms.Label();
            this.label19 = new global::System.Windows.Forms.Label();
            this.label20 = new global::System.Windows.Forms.Label();
            this.label21 = new global::System.Windows.Forms.Label();
            this.label22 = new global::System.Windows.Forms.Label();
            this.label23 = new global::System.Windows.Forms.Label();
            this.label24 = new global::System.Windows.Forms.Label();
            this.label25 = new global::System.Windows.Forms.Label();
            this.label26 = new global::System.Windows.Forms.Label();
            this.label27 = new global::System.Windows.Forms.Label();
            this.label28 = new global::System.Windows.Forms.Label();
            this.label29 = new global::System.Windows.Forms.Label();
            this.label30 = new global::System.Windows.Forms.Label();
            this.label31 = new global::System.Windows.Forms.Label();
            this.groupBox4 = new global::System.Windows.Forms.GroupBox();
            this.textBox15 = new global::System.Windows.Forms.TextBox();
            this.groupBox5 = new global::System.Windows.Forms.GroupBox();
            this.groupBox6 = new global::System.Windows.Forms.GroupBox();
            this.tableLayoutPanel9 = new global::System.Windows.Forms.TableLayoutPanel();
            this.dateTimePicker1 = new global::System.Windows.Forms.DateTimePicker();
            this.label32 = new global::System.Windows.Forms.Label();
            this.checkBox8 = new global::System.Windows.Forms.CheckBox();
            this.textBox16 = new global::System.Windows.Forms.TextBox();
            this.label33 = new global::System.Windows.Forms.Label();
            this.label34 = new global::System.Windows.Forms.Label();
            this.label35 = new global::System.Windows.Forms.Label();
            this.dateTimePicker2 = new global::System.Windows.Forms.DateTimePicker();
            this.groupBox7 = new global::System.Windows.Forms.GroupBox();
            this.tableLayoutPanel10 = new global::System.Windows.Forms.TableLayoutPanel();
            this.dateTimePicker3 = new global::System.Windows.Forms.DateTimePicker();
            this.checkBox9 = new global::System.Windows.Forms.CheckBox();
            this.tableLayoutPanel11 = new global::System.Windows.Forms.TableLayoutPanel();
            this.label36 = new global::System.Windows.Forms.Label();
            this.textBox17 = new global::System.Windows.Forms.TextBox();
            this.label37 = new global::System.Windows.Forms.Label();
            this.label38 = new global::System.Windows.Forms.Label();
            this.label39 = new global::System.Windows.Forms.Label();
            this.label40 = new global::System.Windows.Forms.Label();
            this.cylatroLabel13 = new global::privaNix.cylatroLabel();
            this.numericUpDown1 = new global::System.Windows.Forms.NumericUpDown();
            this.panel1 = new global::System.Windows.Forms.Panel();
            this.panel2 = new global::System.Windows.Forms.Panel();
            this.tableLayoutPanel12 = new global::System.Windows.Forms.TableLayoutPanel();
            this.cylatroLabel14 = new global::privaNix.cylatroLabel();
            this.cylatroLabel15 = new global::privaNix.cylatroLabel();
            this.label41 = new global::System.Windows.Forms.Label();
            this.label42 = new global::System.Windows.Forms.Label();
            this.cylatroLabel16 = new global::privaNix.cylatroLabel();
            this.label43 = new global::System.Windows.Forms.Label();
            this.cylatroLabel17 = new global::privaNix.cylatroLabel();
            this.cylatroLabel18 = new global::privaNix.cylatroLabel();
            this.label44 = new global::System.Windows.Forms.Label();
            this.textBox18 = new global::System.Windows.Forms.TextBox();
            this.cylatroLabel19 = new global::privaNix.cylatroLabel();
            this.label45 = new global::System.Windows.Forms.Label();
            this.label46 = new global::System.Windows.Forms.Label();
            this.cylatroLabel20 = new global::privaNix.cylatroLabel();
            this.label47 = new global::System.Windows.Forms.Label();
            this.label48 = new global::System.Windows.Forms.Label();
            this.cylatroGroupBox2 = new global::privaNix.cylatroGroupBox();
            this.tableLayoutPanel13 = new global::System.Windows.Forms.TableLayoutPanel();
            this.checkBox10 = new global::System.Windows.Forms.CheckBox();
            this.textBox19 = new global::System.Windows.Forms.TextBox();
            this.cylatroLabel21 = new global::privaNix.cylatroLabel();
            this.label49 = new global::System.Windows.Forms.Label();
            this.label50 = new global::System.Windows.Forms.Label();
            this.cylatroLabel22 = new global::privaNix.cylatroLabel();
            this.cylatroLabel23 = new global::privaNix.cylatroLabel();
            this.label51 = new global::System.Windows.Forms.Label();
            this.cylatroLabel24 = new global::privaNix.cylatroLabel();
            this.cylatroLabel25 = new global::privaNix.cylatroLabel();
            this.label52 = new global::System.Windows.Forms.Label();
            this.cylatroGroupBox3 = new global::privaNix.cylatroGroupBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.cylatroGroupBox1.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.tableLayoutPanel9.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.tableLayoutPanel10.SuspendLayout();
            this.tableLayoutPanel11.SuspendLayout();
            this.numericUpDown1.BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tableLayoutPanel12.SuspendLayout();
            this.cylatroGroupBox2.SuspendLayout();
            this.tableLayoutPanel13.SuspendLayout();
            this.cylatroGroupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(tableLayoutPanel1, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1545954));
            tableLayoutPanel1.Controls.Add(label1, 1, 0);
            tableLayoutPanel1.Controls.Add(label2, 1, 1);
            tableLayoutPanel1.Controls.Add(label3, 1, 2);
            tableLayoutPanel1.Controls.Add(label4, 0, 0);
            tableLayoutPanel1.Controls.Add(label5, 0, 1);
            tableLayoutPanel1.Controls.Add(label6, 0, 2);
            tableLayoutPanel1.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1545954);
            // 
            // label1
            // 
            resources.ApplyResources(label1, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1545994));
            label1.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1545994);
            // 
            // label2
            // 
            resources.ApplyResources(label2, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1546024));
            label2.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1546024);
            // 
            // label3
            // 
            resources.ApplyResources(label3, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1546058));
            label3.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1546058);
            // 
            // label4
            // 
            resources.ApplyResources(label4, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(592338));
            label4.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(592338);
            // 
            // label5
            // 
            resources.ApplyResources(label5, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(689334));
            label5.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(689334);
            // 
            // label6
            // 
            resources.ApplyResources(label6, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(657186));
            label6.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(657186);
            // 
            // label7
            // 
            resources.ApplyResources(label7, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1546086));
            label7.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1546086);
            // 
            // textBox1
            // 
            textBox1.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(textBox1, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1546120));
            textBox1.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1546120);
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(tableLayoutPanel2, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1274648));
            tableLayoutPanel2.Controls.Add(tableLayoutPanel3, 0, 4);
            tableLayoutPanel2.Controls.Add(label8, 0, 0);
            tableLayoutPanel2.Controls.Add(tableLayoutPanel4, 0, 6);
            tableLayoutPanel2.Controls.Add(textBox2, 1, 0);
            tableLayoutPanel2.Controls.Add(cylatroListViewExFilterComboBox1, 2, 0);
            tableLayoutPanel2.Controls.Add(label9, 0, 5);
            tableLayoutPanel2.Controls.Add(label10, 0, 3);
            tableLayoutPanel2.Controls.Add(label11, 0, 1);
            tableLayoutPanel2.Controls.Add(textBox3, 1, 1);
            tableLayoutPanel2.Controls.Add(cylatroListViewExFilterComboBox2, 2, 1);
            tableLayoutPanel2.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1274648);
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(tableLayoutPanel3, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1546152));
            tableLayoutPanel2.SetColumnSpan(tableLayoutPanel3, 4);
            tableLayoutPanel3.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1546152);
            // 
            // label8
            // 
            resources.ApplyResources(label8, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1546192));
            label8.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1546192);
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(tableLayoutPanel4, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1546226));
            tableLayoutPanel2.SetColumnSpan(tableLayoutPanel4, 4);
            tableLayoutPanel4.Controls.Add(checkBox1, 0, 0);
            tableLayoutPanel4.Controls.Add(checkBox2, 0, 1);
            tableLayoutPanel4.Controls.Add(checkBox3, 5, 0);
            tableLayoutPanel4.Controls.Add(checkBox4, 4, 0);
            tableLayoutPanel4.Controls.Add(checkBox5, 3, 0);
            tableLayoutPanel4.Controls.Add(checkBox6, 2, 0);
            tableLayoutPanel4.Controls.Add(checkBox7, 1, 0);
            tableLayoutPanel4.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1546226);
            // 
            // checkBox1
            // 
            resources.ApplyResources(checkBox1, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1546266));
            checkBox1.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1546266);
            checkBox1.UseVisualStyleBackColor = true;
            // 
            // checkBox2
            // 
            resources.ApplyResources(checkBox2, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1546314));
            checkBox2.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1546314);
            checkBox2.UseVisualStyleBackColor = true;
            // 
            // checkBox3
            // 
            resources.ApplyResources(checkBox3, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1546336));
            checkBox3.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1546336);
            checkBox3.UseVisualStyleBackColor = true;
            // 
            // checkBox4
            // 
            resources.ApplyResources(checkBox4, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1546358));
            checkBox4.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1546358);
            checkBox4.UseVisualStyleBackColor = true;
            // 
            // checkBox5
            // 
            resources.ApplyResources(checkBox5, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1546380));
            checkBox5.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1546380);
            checkBox5.UseVisualStyleBackColor = true;
            // 
            // checkBox6
            // 
            resources.ApplyResources(checkBox6, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1546402));
            checkBox6.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1546402);
            checkBox6.UseVisualStyleBackColor = true;
            // 
            // checkBox7
            // 
            resources.ApplyResources(checkBox7, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1546424));
            checkBox7.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1546424);
            checkBox7.UseVisualStyleBackColor = true;
            // 
            // textBox2
            // 
            textBox2.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(textBox2, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1546446));
            textBox2.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1546446);
            // 
            // cylatroListViewExFilterComboBox1
            // 
            resources.ApplyResources(cylatroListViewExFilterComboBox1, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1546478));
            cylatroListViewExFilterComboBox1.DrawMode = global::System.Windows.Forms.DrawMode.OwnerDrawFixed;
            cylatroListViewExFilterComboBox1.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            cylatroListViewExFilterComboBox1.FormattingEnabled = true;
            cylatroListViewExFilterComboBox1.ListViewEx = null;
            cylatroListViewExFilterComboBox1.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1546478);
            // 
            // label9
            // 
            resources.ApplyResources(label9, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1546510));
            tableLayoutPanel2.SetColumnSpan(label9, 4);
            label9.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1546510);
            // 
            // label10
            // 
            resources.ApplyResources(label10, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(689350));
            tableLayoutPanel2.SetColumnSpan(label10, 4);
            label10.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(689350);
            // 
            // label11
            // 
            resources.ApplyResources(label11, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(689368));
            label11.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(689368);
            // 
            // textBox3
            // 
            textBox3.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(textBox3, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1546528));
            textBox3.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1546528);
            // 
            // cylatroListViewExFilterComboBox2
            // 
            resources.ApplyResources(cylatroListViewExFilterComboBox2, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1546566));
            cylatroListViewExFilterComboBox2.DrawMode = global::System.Windows.Forms.DrawMode.OwnerDrawFixed;
            cylatroListViewExFilterComboBox2.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            cylatroListViewExFilterComboBox2.FormattingEnabled = true;
            cylatroListViewExFilterComboBox2.ListViewEx = null;
            cylatroListViewExFilterComboBox2.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1546566);
            // 
            // label12
            // 
            resources.ApplyResources(label12, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1546604));
            label12.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1546604);
            // 
            // textBox4
            // 
            textBox4.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(textBox4, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1546638));
            textBox4.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1546638);
            // 
            // cylatroLabel1
            // 
            resources.ApplyResources(cylatroLabel1, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1546670));
            this.cylatroLabel1.BorderColor = global::System.Drawing.Color.Transparent;
            this.cylatroLabel1.BorderWidth = 0;
            this.cylatroLabel1.ForeColor = global::System.Drawing.Color.Black;
            this.cylatroLabel1.FromColor = global::System.Drawing.Color.Transparent;
            this.cylatroLabel1.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1546670);
            this.cylatroLabel1.OrangeBox = false;
            this.cylatroLabel1.ToColor = global::System.Drawing.Color.Transparent;
            // 
            // cylatroLabel2
            // 
            resources.ApplyResources(cylatroLabel2, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1546702));
            this.cylatroLabel2.BorderColor = global::System.Drawing.Color.Transparent;
            this.cylatroLabel2.BorderWidth = 0;
            this.cylatroLabel2.ForeColor = global::System.Drawing.Color.Black;
            this.cylatroLabel2.FromColor = global::System.Drawing.Color.Transparent;
            this.cylatroLabel2.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1546702);
            this.cylatroLabel2.OrangeBox = false;
            this.cylatroLabel2.ToColor = global::System.Drawing.Color.Transparent;
            // 
            // button1
            // 
            this.button1.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(button1, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(99758));
            this.button1.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(99758);
            this.button1.UseVisualStyleBackColor = true;
            // 
            // cylatroDialogFooter1
            // 
            ((global::System.Windows.Forms.Control)cylatroDialogFooter1).BackColor = global::System.Drawing.SystemColors.Control;
            cylatroDialogFooter1.Buttons.Add((global::privaNix.cylatroFooterItem)resources.GetObject(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(62940)));
            cylatroDialogFooter1.Buttons.Add((global::privaNix.cylatroFooterItem)resources.GetObject(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(62992)));
            cylatroDialogFooter1.Buttons.Add((global::privaNix.cylatroFooterItem)resources.GetObject(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(589488)));
            cylatroDialogFooter1.Buttons.Add((global::privaNix.cylatroFooterItem)resources.GetObject(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(589542)));
            resources.ApplyResources(cylatroDialogFooter1, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(61752));
            ((global::System.Windows.Forms.Control)cylatroDialogFooter1).Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(61752);
            // 
            // cylatroDialogHeader1
            // 
            ((global::System.Windows.Forms.Control)cylatroDialogHeader1).BackColor = global::System.Drawing.Color.White;
            cylatroDialogHeader1.Description = "";
            resources.ApplyResources(cylatroDialogHeader1, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(63158));
            cylatroDialogHeader1.HelpText = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(63128);
            cylatroDialogHeader1.HelpUrl = "";
            ((global::System.Windows.Forms.Control)cylatroDialogHeader1).Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(63158);
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(tableLayoutPanel5, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1546734));
            tableLayoutPanel5.Controls.Add(groupBox1, 0, 0);
            tableLayoutPanel5.Controls.Add(groupBox2, 1, 0);
            tableLayoutPanel5.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1546734);
            // 
            // groupBox1
            // 
            resources.ApplyResources(groupBox1, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1546802));
            groupBox1.Controls.Add(tableLayoutPanel6);
            groupBox1.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1546802);
            groupBox1.TabStop = false;
            // 
            // tableLayoutPanel6
            // 
            resources.ApplyResources(tableLayoutPanel6, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1546826));
            tableLayoutPanel6.Controls.Add(textBox5, 3, 5);
            tableLayoutPanel6.Controls.Add(linkLabel1, 3, 1);
            tableLayoutPanel6.Controls.Add(textBox6, 3, 4);
            tableLayoutPanel6.Controls.Add(cylatroLabel3, 0, 0);
            tableLayoutPanel6.Controls.Add(textBox7, 3, 3);
            tableLayoutPanel6.Controls.Add(textBox8, 1, 0);
            tableLayoutPanel6.Controls.Add(cylatroLabel4, 2, 5);
            tableLayoutPanel6.Controls.Add(textBox9, 1, 5);
            tableLayoutPanel6.Controls.Add(cylatroLabel5, 2, 4);
            tableLayoutPanel6.Controls.Add(textBox10, 3, 2);
            tableLayoutPanel6.Controls.Add(cylatroLabel6, 2, 3);
            tableLayoutPanel6.Controls.Add(textBox11, 1, 4);
            tableLayoutPanel6.Controls.Add(cylatroLabel7, 0, 1);
            tableLayoutPanel6.Controls.Add(textBox12, 1, 3);
            tableLayoutPanel6.Controls.Add(textBox13, 1, 1);
            tableLayoutPanel6.Controls.Add(cylatroLabel8, 0, 2);
            tableLayoutPanel6.Controls.Add(textBox14, 1, 2);
            tableLayoutPanel6.Controls.Add(cylatroLabel9, 2, 2);
            tableLayoutPanel6.Controls.Add(cylatroLabel10, 0, 5);
            tableLayoutPanel6.Controls.Add(cylatroLabel11, 0, 3);
            tableLayoutPanel6.Controls.Add(cylatroLabel12, 0, 4);
            tableLayoutPanel6.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1546826);
            // 
            // textBox5
            // 
            textBox5.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(textBox5, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1546866));
            textBox5.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1546866);
            textBox5.ReadOnly = true;
            // 
            // linkLabel1
            // 
            resources.ApplyResources(linkLabel1, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1546892));
            linkLabel1.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1546892);
            linkLabel1.TabStop = true;
            // 
            // textBox6
            // 
            textBox6.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(textBox6, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1546934));
            textBox6.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1546934);
            textBox6.ReadOnly = true;
            // 
            // cylatroLabel3
            // 
            resources.ApplyResources(cylatroLabel3, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1546978));
            this.cylatroLabel3.BorderColor = global::System.Drawing.Color.Transparent;
            this.cylatroLabel3.BorderWidth = 0;
            this.cylatroLabel3.ForeColor = global::System.Drawing.Color.Black;
            this.cylatroLabel3.FromColor = global::System.Drawing.Color.Transparent;
            this.cylatroLabel3.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1546978);
            this.cylatroLabel3.OrangeBox = false;
            this.cylatroLabel3.ToColor = global::System.Drawing.Color.Transparent;
            // 
            // textBox7
            // 
            textBox7.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(textBox7, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1547004));
            textBox7.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1547004);
            textBox7.ReadOnly = true;
            // 
            // textBox8
            // 
            textBox8.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            tableLayoutPanel6.SetColumnSpan(textBox8, 3);
            resources.ApplyResources(textBox8, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1547046));
            textBox8.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1547046);
            textBox8.ReadOnly = true;
            // 
            // cylatroLabel4
            // 
            resources.ApplyResources(cylatroLabel4, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1547070));
            this.cylatroLabel4.BorderColor = global::System.Drawing.Color.Transparent;
            this.cylatroLabel4.BorderWidth = 0;
            this.cylatroLabel4.ForeColor = global::System.Drawing.Color.Black;
            this.cylatroLabel4.FromColor = global::System.Drawing.Color.Transparent;
            this.cylatroLabel4.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1547070);
            this.cylatroLabel4.OrangeBox = false;
            this.cylatroLabel4.ToColor = global::System.Drawing.Color.Transparent;
            // 
            // textBox9
            // 
            textBox9.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(textBox9, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1547098));
            textBox9.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1547098);
            textBox9.ReadOnly = true;
            // 
            // cylatroLabel5
            // 
            resources.ApplyResources(cylatroLabel5, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1547140));
            this.cylatroLabel5.BorderColor = global::System.Drawing.Color.Transparent;
            this.cylatroLabel5.BorderWidth = 0;
            this.cylatroLabel5.ForeColor = global::System.Drawing.Color.Black;
            this.cylatroLabel5.FromColor = global::System.Drawing.Color.Transparent;
            this.cylatroLabel5.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1547140);
            this.cylatroLabel5.OrangeBox = false;
            this.cylatroLabel5.ToColor = global::System.Drawing.Color.Transparent;
            // 
            // textBox10
            // 
            textBox10.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(textBox10, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1547186));
            textBox10.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1547186);
            textBox10.ReadOnly = true;
            // 
            // cylatroLabel6
            // 
            resources.ApplyResources(cylatroLabel6, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1547228));
            this.cylatroLabel6.BorderColor = global::System.Drawing.Color.Transparent;
            this.cylatroLabel6.BorderWidth = 0;
            this.cylatroLabel6.ForeColor = global::System.Drawing.Color.Black;
            this.cylatroLabel6.FromColor = global::System.Drawing.Color.Transparent;
            this.cylatroLabel6.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1547228);
            this.cylatroLabel6.OrangeBox = false;
            this.cylatroLabel6.ToColor = global::System.Drawing.Color.Transparent;
            // 
            // textBox11
            // 
            textBox11.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(textBox11, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1547272));
            textBox11.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1547272);
            textBox11.ReadOnly = true;
            // 
            // cylatroLabel7
            // 
            resources.ApplyResources(cylatroLabel7, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1547306));
            this.cylatroLabel7.BorderColor = global::System.Drawing.Color.Transparent;
            this.cylatroLabel7.BorderWidth = 0;
            this.cylatroLabel7.ForeColor = global::System.Drawing.Color.Black;
            this.cylatroLabel7.FromColor = global::System.Drawing.Color.Transparent;
            this.cylatroLabel7.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1547306);
            this.cylatroLabel7.OrangeBox = false;
            this.cylatroLabel7.ToColor = global::System.Drawing.Color.Transparent;
            // 
            // textBox12
            // 
            textBox12.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(textBox12, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1547336));
            textBox12.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1547336);
            textBox12.ReadOnly = true;
            // 
            // textBox13
            // 
            textBox13.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            tableLayoutPanel6.SetColumnSpan(textBox13, 2);
            resources.ApplyResources(textBox13, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1547366));
            textBox13.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1547366);
            textBox13.ReadOnly = true;
            // 
            // cylatroLabel8
            // 
            resources.ApplyResources(cylatroLabel8, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1547394));
            this.cylatroLabel8.BorderColor = global::System.Drawing.Color.Transparent;
            this.cylatroLabel8.BorderWidth = 0;
            this.cylatroLabel8.ForeColor = global::System.Drawing.Color.Black;
            this.cylatroLabel8.FromColor = global::System.Drawing.Color.Transparent;
            this.cylatroLabel8.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1547394);
            this.cylatroLabel8.OrangeBox = false;
            this.cylatroLabel8.ToColor = global::System.Drawing.Color.Transparent;
            // 
            // textBox14
            // 
            textBox14.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(textBox14, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1547430));
            textBox14.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1547430);
            textBox14.ReadOnly = true;
            // 
            // cylatroLabel9
            // 
            resources.ApplyResources(cylatroLabel9, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1547464));
            this.cylatroLabel9.BorderColor = global::System.Drawing.Color.Transparent;
            this.cylatroLabel9.BorderWidth = 0;
            this.cylatroLabel9.ForeColor = global::System.Drawing.Color.Black;
            this.cylatroLabel9.FromColor = global::System.Drawing.Color.Transparent;
            this.cylatroLabel9.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1547464);
            this.cylatroLabel9.OrangeBox = false;
            this.cylatroLabel9.ToColor = global::System.Drawing.Color.Transparent;
            // 
            // cylatroLabel10
            // 
            resources.ApplyResources(cylatroLabel10, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1547508));
            this.cylatroLabel10.BorderColor = global::System.Drawing.Color.Transparent;
            this.cylatroLabel10.BorderWidth = 0;
            this.cylatroLabel10.ForeColor = global::System.Drawing.Color.Black;
            this.cylatroLabel10.FromColor = global::System.Drawing.Color.Transparent;
            this.cylatroLabel10.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1547508);
            this.cylatroLabel10.OrangeBox = false;
            this.cylatroLabel10.ToColor = global::System.Drawing.Color.Transparent;
            // 
            // cylatroLabel11
            // 
            resources.ApplyResources(cylatroLabel11, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1547552));
            this.cylatroLabel11.BorderColor = global::System.Drawing.Color.Transparent;
            this.cylatroLabel11.BorderWidth = 0;
            this.cylatroLabel11.ForeColor = global::System.Drawing.Color.Black;
            this.cylatroLabel11.FromColor = global::System.Drawing.Color.Transparent;
            this.cylatroLabel11.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1547552);
            this.cylatroLabel11.OrangeBox = false;
            this.cylatroLabel11.ToColor = global::System.Drawing.Color.Transparent;
            // 
            // cylatroLabel12
            // 
            resources.ApplyResources(cylatroLabel12, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1547584));
            this.cylatroLabel12.BorderColor = global::System.Drawing.Color.Transparent;
            this.cylatroLabel12.BorderWidth = 0;
            this.cylatroLabel12.ForeColor = global::System.Drawing.Color.Black;
            this.cylatroLabel12.FromColor = global::System.Drawing.Color.Transparent;
            this.cylatroLabel12.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1547584);
            this.cylatroLabel12.OrangeBox = false;
            this.cylatroLabel12.ToColor = global::System.Drawing.Color.Transparent;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.tableLayoutPanel7);
            resources.ApplyResources(groupBox2, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1547620));
            this.groupBox2.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1547620);
            this.groupBox2.TabStop = false;
            // 
            // tableLayoutPanel7
            // 
            resources.ApplyResources(tableLayoutPanel7, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1547656));
            this.tableLayoutPanel7.Controls.Add(this.cylatroListViewEx1, 0, 1);
            this.tableLayoutPanel7.Controls.Add(this.flowLayoutPanel1, 0, 0);
            this.tableLayoutPanel7.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1547656);
            // 
            // cylatroListViewEx1
            // 
            this.cylatroListViewEx1.AllowColumnReorder = true;
            resources.ApplyResources(cylatroListViewEx1, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1547696));
            this.cylatroListViewEx1.AutoEvents = true;
            this.cylatroListViewEx1.AutoResizeLastColumn = false;
            this.cylatroListViewEx1.DataCountSummary = "";
            this.cylatroListViewEx1.DontMoveEditControl = false;
            this.cylatroListViewEx1.DontUseNotEditableRows = false;
            this.cylatroListViewEx1.EditableCellColor = global::System.Drawing.Color.LightPink;
            this.cylatroListViewEx1.FilterVerunden = true;
            this.cylatroListViewEx1.FullRowSelect = true;
            this.cylatroListViewEx1.GridLines = true;
            this.cylatroListViewEx1.HeaderImageWidth = 16;
            this.cylatroListViewEx1.HelpButton = null;
            this.cylatroListViewEx1.HelpURL = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1547734);
            this.cylatroListViewEx1.HelpURLMulti = null;
            this.cylatroListViewEx1.HideSelection = false;
            this.cylatroListViewEx1.InitalCheckedStatus = true;
            this.cylatroListViewEx1.ItemHeight = 16;
            this.cylatroListViewEx1.CYLATROCheckBoxes = false;
            this.cylatroListViewEx1.cylatroListViewItems = new global::System.Windows.Forms.ListViewItem[0];
            this.cylatroListViewEx1.cylatroObjectType = null;
            this.cylatroListViewEx1.ListViewID = 0;
            this.cylatroListViewEx1.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1547696);
            this.cylatroListViewEx1.NotEditableRows = (global::System.Collections.Generic.List<int>)resources.GetObject(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1547870));
            this.cylatroListViewEx1.OptSQL = (global::System.Collections.Generic.List<string>)resources.GetObject(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1547940));
            this.cylatroListViewEx1.RefreshAllowed = true;
            this.cylatroListViewEx1.SaveButton = null;
            this.cylatroListViewEx1.SettingsColumnAvailable = global::mellaRel.StructsAndEnums.SettingsColumn.None;
            this.cylatroListViewEx1.ShowEditToolTip = false;
            this.cylatroListViewEx1.ShowEditToolTipDuration = 2000;
            this.cylatroListViewEx1.SQLFrame = null;
            this.cylatroListViewEx1.SQLOverFill = (global::System.Collections.Generic.List<string>)resources.GetObject(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1547992));
            this.cylatroListViewEx1.SummaryControl = null;
            this.cylatroListViewEx1.ToggleWhiteAndGray = false;
            this.cylatroListViewEx1.TopConstraintForSqlMode = 0;
            this.cylatroListViewEx1.UseCompatibleStateImageBehavior = false;
            this.cylatroListViewEx1.View = global::System.Windows.Forms.View.Details;
            this.cylatroListViewEx1.VirtualMode = true;
            this.cylatroListViewEx1.VisibleRows = 60;
            // 
            // flowLayoutPanel1
            // 
            resources.ApplyResources(flowLayoutPanel1, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(587704));
            this.flowLayoutPanel1.Controls.Add(this.cylatroComboBoxAmazon1);
            this.flowLayoutPanel1.Controls.Add(this.cylatroListViewExFilterComboBox3);
            this.flowLayoutPanel1.Controls.Add(this.cylatroIconButton1);
            this.flowLayoutPanel1.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(587704);
            // 
            // cylatroComboBoxAmazon1
            // 
            resources.ApplyResources(cylatroComboBoxAmazon1, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1548054));
            this.cylatroComboBoxAmazon1.DrawMode = global::System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cylatroComboBoxAmazon1.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cylatroComboBoxAmazon1.Filter = null;
            this.cylatroComboBoxAmazon1.FormattingEnabled = true;
            this.cylatroComboBoxAmazon1.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1548054);
            // 
            // cylatroListViewExFilterComboBox3
            // 
            this.cylatroListViewExFilterComboBox3.DrawMode = global::System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cylatroListViewExFilterComboBox3.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cylatroListViewExFilterComboBox3.FormattingEnabled = true;
            resources.ApplyResources(cylatroListViewExFilterComboBox3, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1548076));
            this.cylatroListViewExFilterComboBox3.ListViewEx = null;
            this.cylatroListViewExFilterComboBox3.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1548076);
            // 
            // cylatroIconButton1
            // 
            resources.ApplyResources(cylatroIconButton1, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1379522));
            this.cylatroIconButton1.FlatAppearance.BorderSize = 0;
            this.cylatroIconButton1.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1379522);
            this.cylatroIconButton1.ToolTip = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1548100);
            this.cylatroIconButton1.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            resources.ApplyResources(groupBox3, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1548128));
            this.groupBox3.Controls.Add(this.cylatroGroupBox1);
            this.groupBox3.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1548128);
            this.groupBox3.TabStop = false;
            // 
            // cylatroGroupBox1
            // 
            resources.ApplyResources(cylatroGroupBox1, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1548166));
            this.cylatroGroupBox1.Controls.Add(this.tableLayoutPanel8);
            this.cylatroGroupBox1.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1548166);
            this.cylatroGroupBox1.OverlayBackColor = global::System.Drawing.Color.Black;
            this.cylatroGroupBox1.OverlayOpacity = 50;
            this.cylatroGroupBox1.OverlayVisible = false;
            this.cylatroGroupBox1.TabStop = false;
            // 
            // tableLayoutPanel8
            // 
            resources.ApplyResources(tableLayoutPanel8, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1548216));
            this.tableLayoutPanel8.Controls.Add(this.comboBox1, 1, 6);
            this.tableLayoutPanel8.Controls.Add(this.comboBox2, 3, 5);
            this.tableLayoutPanel8.Controls.Add(this.comboBox3, 1, 5);
            this.tableLayoutPanel8.Controls.Add(this.label13, 3, 4);
            this.tableLayoutPanel8.Controls.Add(this.label14, 3, 2);
            this.tableLayoutPanel8.Controls.Add(this.label15, 3, 3);
            this.tableLayoutPanel8.Controls.Add(this.label16, 2, 2);
            this.tableLayoutPanel8.Controls.Add(this.label17, 2, 5);
            this.tableLayoutPanel8.Controls.Add(this.label18, 1, 4);
            this.tableLayoutPanel8.Controls.Add(this.label19, 2, 4);
            this.tableLayoutPanel8.Controls.Add(this.label20, 2, 3);
            this.tableLayoutPanel8.Controls.Add(this.label21, 0, 6);
            this.tableLayoutPanel8.Controls.Add(this.label22, 1, 3);
            this.tableLayoutPanel8.Controls.Add(this.label23, 0, 5);
            this.tableLayoutPanel8.Controls.Add(this.label24, 1, 2);
            this.tableLayoutPanel8.Controls.Add(this.label25, 0, 4);
            this.tableLayoutPanel8.Controls.Add(this.label26, 0, 0);
            this.tableLayoutPanel8.Controls.Add(this.label27, 0, 1);
            this.tableLayoutPanel8.Controls.Add(this.label28, 1, 0);
            this.tableLayoutPanel8.Controls.Add(this.label29, 1, 1);
            this.tableLayoutPanel8.Controls.Add(this.label30, 0, 2);
            this.tableLayoutPanel8.Controls.Add(this.label31, 0, 3);
            this.tableLayoutPanel8.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1548216);
            // 
            // comboBox1
            // 
            resources.ApplyResources(comboBox1, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1548246));
            this.comboBox1.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1548246);
            // 
            // comboBox2
            // 
            resources.ApplyResources(comboBox2, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1548280));
            this.comboBox2.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1548280);
            // 
            // comboBox3
            // 
            resources.ApplyResources(comboBox3, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1548312));
            this.comboBox3.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox3.FormattingEnabled = true;
            this.comboBox3.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1548312);
            // 
            // label13
            // 
            resources.ApplyResources(label13, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1548342));
            this.label13.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1548342);
            // 
            // label14
            // 
            resources.ApplyResources(label14, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1548364));
            this.label14.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1548364);
            // 
            // label15
            // 
            resources.ApplyResources(label15, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1548406));
            this.label15.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1548406);
            // 
            // label16
            // 
            resources.ApplyResources(label16, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1548430));
            this.label16.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1548430);
            // 
            // label17
            // 
            resources.ApplyResources(label17, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1548470));
            this.label17.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1548470);
            // 
            // label18
            // 
            resources.ApplyResources(label18, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1548492));
            this.label18.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1548492);
            // 
            // label19
            // 
            resources.ApplyResources(label19, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1548518));
            this.label19.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1548518);
            // 
            // label20
            // 
            resources.ApplyResources(label20, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1548538));
            this.label20.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1548538);
            // 
            // label21
            // 
            resources.ApplyResources(label21, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1548560));
            this.label21.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1548560);
            // 
            // label22
            // 
            resources.ApplyResources(label22, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1548596));
            this.label22.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1548596);
            // 
            // label23
            // 
            resources.ApplyResources(label23, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1548632));
            this.label23.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1548632);
            // 
            // label24
            // 
            resources.ApplyResources(label24, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1548662));
            this.label24.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1548662);
            // 
            // label25
            // 
            resources.ApplyResources(label25, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1548692));
            this.label25.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1548692);
            // 
            // label26
            // 
            resources.ApplyResources(label26, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1548716));
            this.label26.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1548716);
            // 
            // label27
            // 
            resources.ApplyResources(label27, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1548738));
            this.label27.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1548738);
            // 
            // label28
            // 
            this.label28.AutoEllipsis = true;
            tableLayoutPanel8.SetColumnSpan(label28, 3);
            resources.ApplyResources(label28, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1548768));
            this.label28.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1548768);
            // 
            // label29
            // 
            this.label29.AutoEllipsis = true;
            tableLayoutPanel8.SetColumnSpan(label29, 3);
            resources.ApplyResources(label29, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1548792));
            this.label29.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1548792);
            // 
            // label30
            // 
            resources.ApplyResources(label30, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1548824));
            this.label30.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1548824);
            // 
            // label31
            // 
            resources.ApplyResources(label31, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(689386));
            this.label31.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(689386);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.textBox15);
            resources.ApplyResources(groupBox4, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1548852));
            this.groupBox4.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1548852);
            this.groupBox4.TabStop = false;
            // 
            // textBox15
            // 
            resources.ApplyResources(textBox15, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1548884));
            this.textBox15.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1548884);
            // 
            // groupBox5
            // 
            resources.ApplyResources(groupBox5, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(930376));
            this.groupBox5.Controls.Add(this.tableLayoutPanel11);
            this.groupBox5.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(930376);
            this.groupBox5.TabStop = false;
            // 
            // groupBox6
            // 
            resources.ApplyResources(groupBox6, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1548918));
            this.groupBox6.Controls.Add(this.tableLayoutPanel9);
            this.groupBox6.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1548918);
            this.groupBox6.TabStop = false;
            // 
            // tableLayoutPanel9
            // 
            resources.ApplyResources(tableLayoutPanel9, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1548964));
            this.tableLayoutPanel9.Controls.Add(this.dateTimePicker1, 4, 1);
            this.tableLayoutPanel9.Controls.Add(this.label32, 2, 0);
            this.tableLayoutPanel9.Controls.Add(this.checkBox8, 0, 0);
            this.tableLayoutPanel9.Controls.Add(this.textBox16, 4, 0);
            this.tableLayoutPanel9.Controls.Add(this.label33, 5, 0);
            this.tableLayoutPanel9.Controls.Add(this.label34, 0, 1);
            this.tableLayoutPanel9.Controls.Add(this.label35, 3, 1);
            this.tableLayoutPanel9.Controls.Add(this.dateTimePicker2, 1, 1);
            this.tableLayoutPanel9.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1548964);
            // 
            // dateTimePicker1
            // 
            this.tableLayoutPanel9.SetColumnSpan(dateTimePicker1, 2);
            resources.ApplyResources(dateTimePicker1, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1549012));
            this.dateTimePicker1.Format = global::System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker1.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1549012);
            // 
            // label32
            // 
            resources.ApplyResources(label32, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(636814));
            this.tableLayoutPanel9.SetColumnSpan(label32, 2);
            this.label32.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(636814);
            // 
            // checkBox8
            // 
            resources.ApplyResources(checkBox8, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1549052));
            this.tableLayoutPanel9.SetColumnSpan(checkBox8, 2);
            this.checkBox8.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1549052);
            this.checkBox8.UseVisualStyleBackColor = true;
            // 
            // textBox16
            // 
            resources.ApplyResources(textBox16, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1549102));
            this.textBox16.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1549102);
            // 
            // label33
            // 
            resources.ApplyResources(label33, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1549132));
            this.label33.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1549132);
            // 
            // label34
            // 
            resources.ApplyResources(label34, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1549180));
            this.label34.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1549180);
            // 
            // label35
            // 
            resources.ApplyResources(label35, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1549218));
            this.label35.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1549218);
            // 
            // dateTimePicker2
            // 
            this.tableLayoutPanel9.SetColumnSpan(dateTimePicker2, 2);
            resources.ApplyResources(dateTimePicker2, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1549256));
            this.dateTimePicker2.Format = global::System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker2.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1549256);
            // 
            // groupBox7
            // 
            resources.ApplyResources(groupBox7, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1549298));
            this.groupBox7.Controls.Add(this.tableLayoutPanel10);
            this.groupBox7.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1549298);
            this.groupBox7.TabStop = false;
            // 
            // tableLayoutPanel10
            // 
            resources.ApplyResources(tableLayoutPanel10, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1549346));
            this.tableLayoutPanel10.Controls.Add(this.dateTimePicker3, 1, 0);
            this.tableLayoutPanel10.Controls.Add(this.checkBox9, 0, 0);
            this.tableLayoutPanel10.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1549346);
            // 
            // dateTimePicker3
            // 
            resources.ApplyResources(dateTimePicker3, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1549396));
            this.dateTimePicker3.Format = global::System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker3.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1549396);
            // 
            // checkBox9
            // 
            resources.ApplyResources(checkBox9, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1549420));
            this.checkBox9.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1549420);
            this.checkBox9.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel11
            // 
            resources.ApplyResources(tableLayoutPanel11, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(948650));
            this.tableLayoutPanel11.Controls.Add(this.label36, 0, 3);
            this.tableLayoutPanel11.Controls.Add(this.textBox17, 1, 2);
            this.tableLayoutPanel11.Controls.Add(this.label37, 0, 0);
            this.tableLayoutPanel11.Controls.Add(this.label38, 1, 0);
            this.tableLayoutPanel11.Controls.Add(this.label39, 1, 1);
            this.tableLayoutPanel11.Controls.Add(this.label40, 0, 1);
            this.tableLayoutPanel11.Controls.Add(this.cylatroLabel13, 0, 2);
            this.tableLayoutPanel11.Controls.Add(this.numericUpDown1, 1, 3);
            this.tableLayoutPanel11.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(948650);
            // 
            // label36
            // 
            resources.ApplyResources(label36, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(100038));
            this.label36.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(100038);
            // 
            // textBox17
            // 
            textBox17.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(textBox17, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1549478));
            textBox17.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1549478);
            // 
            // label37
            // 
            resources.ApplyResources(label37, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1549506));
            this.label37.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1549506);
            // 
            // label38
            // 
            resources.ApplyResources(label38, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1549534));
            this.label38.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1549534);
            // 
            // label39
            // 
            resources.ApplyResources(label39, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1549564));
            this.label39.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1549564);
            // 
            // label40
            // 
            resources.ApplyResources(label40, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1549594));
            this.label40.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1549594);
            // 
            // cylatroLabel13
            // 
            resources.ApplyResources(cylatroLabel13, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1549622));
            this.cylatroLabel13.BorderColor = global::System.Drawing.Color.Transparent;
            this.cylatroLabel13.BorderWidth = 0;
            this.cylatroLabel13.ForeColor = global::System.Drawing.Color.Black;
            this.cylatroLabel13.FromColor = global::System.Drawing.Color.Transparent;
            this.cylatroLabel13.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1549622);
            this.cylatroLabel13.OrangeBox = false;
            this.cylatroLabel13.ToColor = global::System.Drawing.Color.Transparent;
            // 
            // numericUpDown1
            // 
            resources.ApplyResources(numericUpDown1, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1549652));
            this.numericUpDown1.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1549652);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox4);
            this.panel1.Controls.Add(this.cylatroGroupBox2);
            this.panel1.Controls.Add(this.cylatroGroupBox3);
            resources.ApplyResources(panel1, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1549714));
            this.panel1.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1549714);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.groupBox6);
            this.panel2.Controls.Add(this.groupBox7);
            this.panel2.Controls.Add(this.groupBox5);
            resources.ApplyResources(panel2, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(670428));
            this.panel2.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(670428);
            // 
            // tableLayoutPanel12
            // 
            resources.ApplyResources(tableLayoutPanel12, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1549800));
            this.tableLayoutPanel12.Controls.Add(this.label48, 0, 0);
            this.tableLayoutPanel12.Controls.Add(this.label47, 3, 1);
            this.tableLayoutPanel12.Controls.Add(this.cylatroLabel20, 3, 3);
            this.tableLayoutPanel12.Controls.Add(this.label46, 3, 2);
            this.tableLayoutPanel12.Controls.Add(this.label45, 2, 2);
            this.tableLayoutPanel12.Controls.Add(this.cylatroLabel19, 2, 3);
            this.tableLayoutPanel12.Controls.Add(this.textBox18, 3, 0);
            this.tableLayoutPanel12.Controls.Add(this.label44, 2, 1);
            this.tableLayoutPanel12.Controls.Add(this.cylatroLabel18, 1, 2);
            this.tableLayoutPanel12.Controls.Add(this.cylatroLabel17, 2, 0);
            this.tableLayoutPanel12.Controls.Add(this.label43, 1, 0);
            this.tableLayoutPanel12.Controls.Add(this.cylatroLabel16, 0, 2);
            this.tableLayoutPanel12.Controls.Add(this.label42, 0, 1);
            this.tableLayoutPanel12.Controls.Add(this.label41, 1, 1);
            this.tableLayoutPanel12.Controls.Add(this.cylatroLabel15, 1, 3);
            this.tableLayoutPanel12.Controls.Add(this.cylatroLabel14, 0, 3);
            this.tableLayoutPanel12.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1549800);
            // 
            // cylatroLabel14
            // 
            resources.ApplyResources(cylatroLabel14, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1549834));
            this.cylatroLabel14.BorderColor = global::System.Drawing.Color.Transparent;
            this.cylatroLabel14.BorderWidth = 0;
            this.cylatroLabel14.ForeColor = global::System.Drawing.Color.Black;
            this.cylatroLabel14.FromColor = global::System.Drawing.Color.Transparent;
            this.cylatroLabel14.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1549834);
            this.cylatroLabel14.OrangeBox = false;
            this.cylatroLabel14.ToColor = global::System.Drawing.Color.Transparent;
            // 
            // cylatroLabel15
            // 
            resources.ApplyResources(cylatroLabel15, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1549856));
            this.cylatroLabel15.BorderColor = global::System.Drawing.Color.Transparent;
            this.cylatroLabel15.BorderWidth = 0;
            this.cylatroLabel15.ForeColor = global::System.Drawing.Color.Black;
            this.cylatroLabel15.FromColor = global::System.Drawing.Color.Transparent;
            this.cylatroLabel15.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1549856);
            this.cylatroLabel15.OrangeBox = false;
            this.cylatroLabel15.ToColor = global::System.Drawing.Color.Transparent;
            // 
            // label41
            // 
            resources.ApplyResources(label41, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1549888));
            this.label41.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1549888);
            // 
            // label42
            // 
            resources.ApplyResources(label42, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1549930));
            this.label42.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1549930);
            // 
            // cylatroLabel16
            // 
            resources.ApplyResources(cylatroLabel16, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1549972));
            this.cylatroLabel16.BorderColor = global::System.Drawing.Color.Transparent;
            this.cylatroLabel16.BorderWidth = 0;
            this.cylatroLabel16.ForeColor = global::System.Drawing.Color.Black;
            this.cylatroLabel16.FromColor = global::System.Drawing.Color.Transparent;
            this.cylatroLabel16.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1549972);
            this.cylatroLabel16.OrangeBox = false;
            this.cylatroLabel16.ToColor = global::System.Drawing.Color.Transparent;
            // 
            // label43
            // 
            resources.ApplyResources(label43, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1550010));
            this.label43.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1550010);
            // 
            // cylatroLabel17
            // 
            resources.ApplyResources(cylatroLabel17, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1550052));
            this.cylatroLabel17.BorderColor = global::System.Drawing.Color.Transparent;
            this.cylatroLabel17.BorderWidth = 0;
            this.cylatroLabel17.ForeColor = global::System.Drawing.Color.Black;
            this.cylatroLabel17.FromColor = global::System.Drawing.Color.Transparent;
            this.cylatroLabel17.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1550052);
            this.cylatroLabel17.OrangeBox = false;
            this.cylatroLabel17.ToColor = global::System.Drawing.Color.Transparent;
            // 
            // cylatroLabel18
            // 
            resources.ApplyResources(cylatroLabel18, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1550082));
            this.cylatroLabel18.BorderColor = global::System.Drawing.Color.Transparent;
            this.cylatroLabel18.BorderWidth = 0;
            this.cylatroLabel18.ForeColor = global::System.Drawing.Color.Black;
            this.cylatroLabel18.FromColor = global::System.Drawing.Color.Transparent;
            this.cylatroLabel18.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1550082);
            this.cylatroLabel18.OrangeBox = false;
            this.cylatroLabel18.ToColor = global::System.Drawing.Color.Transparent;
            // 
            // label44
            // 
            resources.ApplyResources(label44, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1550130));
            this.label44.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1550130);
            // 
            // textBox18
            // 
            textBox18.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(textBox18, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1550172));
            textBox18.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1550172);
            // 
            // cylatroLabel19
            // 
            resources.ApplyResources(cylatroLabel19, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1550206));
            this.cylatroLabel19.BorderColor = global::System.Drawing.Color.Transparent;
            this.cylatroLabel19.BorderWidth = 0;
            this.cylatroLabel19.ForeColor = global::System.Drawing.Color.Black;
            this.cylatroLabel19.FromColor = global::System.Drawing.Color.Transparent;
            this.cylatroLabel19.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1550206);
            this.cylatroLabel19.OrangeBox = false;
            this.cylatroLabel19.ToColor = global::System.Drawing.Color.Transparent;
            // 
            // label45
            // 
            resources.ApplyResources(label45, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1550228));
            this.label45.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1550228);
            // 
            // label46
            // 
            resources.ApplyResources(label46, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1550262));
            this.label46.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1550262);
            // 
            // cylatroLabel20
            // 
            resources.ApplyResources(cylatroLabel20, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1550298));
            this.cylatroLabel20.BorderColor = global::System.Drawing.Color.Transparent;
            this.cylatroLabel20.BorderWidth = 0;
            this.cylatroLabel20.ForeColor = global::System.Drawing.Color.Black;
            this.cylatroLabel20.FromColor = global::System.Drawing.Color.Transparent;
            this.cylatroLabel20.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1550298);
            this.cylatroLabel20.OrangeBox = false;
            this.cylatroLabel20.ToColor = global::System.Drawing.Color.Transparent;
            // 
            // label47
            // 
            resources.ApplyResources(label47, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1550330));
            this.label47.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1550330);
            // 
            // label48
            // 
            resources.ApplyResources(label48, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1550374));
            this.label48.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1550374);
            // 
            // cylatroGroupBox2
            // 
            resources.ApplyResources(cylatroGroupBox2, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1550414));
            this.cylatroGroupBox2.Controls.Add(this.tableLayoutPanel12);
            this.cylatroGroupBox2.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1550414);
            this.cylatroGroupBox2.OverlayBackColor = global::System.Drawing.Color.Black;
            this.cylatroGroupBox2.OverlayOpacity = 50;
            this.cylatroGroupBox2.OverlayVisible = false;
            this.cylatroGroupBox2.TabStop = false;
            // 
            // tableLayoutPanel13
            // 
            resources.ApplyResources(tableLayoutPanel13, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1550440));
            this.tableLayoutPanel13.Controls.Add(this.label52, 0, 0);
            this.tableLayoutPanel13.Controls.Add(this.cylatroLabel25, 0, 1);
            this.tableLayoutPanel13.Controls.Add(this.cylatroLabel24, 1, 2);
            this.tableLayoutPanel13.Controls.Add(this.label51, 1, 0);
            this.tableLayoutPanel13.Controls.Add(this.cylatroLabel23, 0, 2);
            this.tableLayoutPanel13.Controls.Add(this.cylatroLabel22, 1, 1);
            this.tableLayoutPanel13.Controls.Add(this.label50, 2, 0);
            this.tableLayoutPanel13.Controls.Add(this.label49, 3, 0);
            this.tableLayoutPanel13.Controls.Add(this.cylatroLabel21, 2, 1);
            this.tableLayoutPanel13.Controls.Add(this.textBox19, 3, 1);
            this.tableLayoutPanel13.Controls.Add(this.checkBox10, 2, 2);
            this.tableLayoutPanel13.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1550440);
            // 
            // checkBox10
            // 
            resources.ApplyResources(checkBox10, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1550474));
            this.tableLayoutPanel13.SetColumnSpan(checkBox10, 2);
            this.checkBox10.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1550474);
            this.checkBox10.UseVisualStyleBackColor = true;
            // 
            // textBox19
            // 
            textBox19.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(textBox19, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1550512));
            textBox19.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1550512);
            // 
            // cylatroLabel21
            // 
            resources.ApplyResources(cylatroLabel21, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1550536));
            this.cylatroLabel21.BorderColor = global::System.Drawing.Color.Transparent;
            this.cylatroLabel21.BorderWidth = 0;
            this.cylatroLabel21.ForeColor = global::System.Drawing.Color.Black;
            this.cylatroLabel21.FromColor = global::System.Drawing.Color.Transparent;
            this.cylatroLabel21.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1550536);
            this.cylatroLabel21.OrangeBox = false;
            this.cylatroLabel21.ToColor = global::System.Drawing.Color.Transparent;
            // 
            // label49
            // 
            resources.ApplyResources(label49, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1550562));
            this.label49.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1550562);
            // 
            // label50
            // 
            resources.ApplyResources(label50, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1550588));
            this.label50.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1550588);
            // 
            // cylatroLabel22
            // 
            resources.ApplyResources(cylatroLabel22, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1550612));
            this.cylatroLabel22.BorderColor = global::System.Drawing.Color.Transparent;
            this.cylatroLabel22.BorderWidth = 0;
            this.cylatroLabel22.ForeColor = global::System.Drawing.Color.Black;
            this.cylatroLabel22.FromColor = global::System.Drawing.Color.Transparent;
            this.cylatroLabel22.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1550612);
            this.cylatroLabel22.OrangeBox = false;
            this.cylatroLabel22.ToColor = global::System.Drawing.Color.Transparent;
            // 
            // cylatroLabel23
            // 
            resources.ApplyResources(cylatroLabel23, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1550636));
            this.cylatroLabel23.BorderColor = global::System.Drawing.Color.Transparent;
            this.cylatroLabel23.BorderWidth = 0;
            this.cylatroLabel23.ForeColor = global::System.Drawing.Color.Black;
            this.cylatroLabel23.FromColor = global::System.Drawing.Color.Transparent;
            this.cylatroLabel23.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1550636);
            this.cylatroLabel23.OrangeBox = false;
            this.cylatroLabel23.ToColor = global::System.Drawing.Color.Transparent;
            // 
            // label51
            // 
            resources.ApplyResources(label51, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1550652));
            this.label51.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1550652);
            // 
            // cylatroLabel24
            // 
            resources.ApplyResources(cylatroLabel24, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1550690));
            this.cylatroLabel24.BorderColor = global::System.Drawing.Color.Transparent;
            this.cylatroLabel24.BorderWidth = 0;
            this.cylatroLabel24.ForeColor = global::System.Drawing.Color.Black;
            this.cylatroLabel24.FromColor = global::System.Drawing.Color.Transparent;
            this.cylatroLabel24.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1550690);
            this.cylatroLabel24.OrangeBox = false;
            this.cylatroLabel24.ToColor = global::System.Drawing.Color.Transparent;
            // 
            // cylatroLabel25
            // 
            resources.ApplyResources(cylatroLabel25, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(832758));
            this.cylatroLabel25.BorderColor = global::System.Drawing.Color.Transparent;
            this.cylatroLabel25.BorderWidth = 0;
            this.cylatroLabel25.ForeColor = global::System.Drawing.Color.Black;
            this.cylatroLabel25.FromColor = global::System.Drawing.Color.Transparent;
            this.cylatroLabel25.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(832758);
            this.cylatroLabel25.OrangeBox = false;
            this.cylatroLabel25.ToColor = global::System.Drawing.Color.Transparent;
            // 
            // label52
            // 
            resources.ApplyResources(label52, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1550716));
            this.label52.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1550716);
            // 
            // cylatroGroupBox3
            // 
            resources.ApplyResources(cylatroGroupBox3, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1550752));
            this.cylatroGroupBox3.Controls.Add(this.tableLayoutPanel13);
            this.cylatroGroupBox3.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1550752);
            this.cylatroGroupBox3.OverlayBackColor = global::System.Drawing.Color.Black;
            this.cylatroGroupBox3.OverlayOpacity = 50;
            this.cylatroGroupBox3.OverlayVisible = false;
            this.cylatroGroupBox3.TabStop = false;
            // 
            // AmazonAngeboteDetails
            // 
            resources.ApplyResources(this, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(7590));
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.tableLayoutPanel5);
            this.Controls.Add(this.cylatroDialogHeader1);
            this.Controls.Add(this.cylatroDialogFooter1);
            this.MinimizeBox = false;
            this.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1550772);
            this.ShowIcon = false;
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel7.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.cylatroGroupBox1.ResumeLayout(false);
            this.cylatroGroupBox1.PerformLayout();
            this.tableLayoutPanel8.ResumeLayout(false);
            this.tableLayoutPanel8.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.tableLayoutPanel9.ResumeLayout(false);
            this.tableLayoutPanel9.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.tableLayoutPanel10.ResumeLayout(false);
            this.tableLayoutPanel10.PerformLayout();
            this.tableLayoutPanel11.ResumeLayout(false);
            this.tableLayoutPanel11.PerformLayout();
            this.numericUpDown1.EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.tableLayoutPanel12.ResumeLayout(false);
            this.tableLayoutPanel12.PerformLayout();
            this.cylatroGroupBox2.ResumeLayout(false);
            this.cylatroGroupBox2.PerformLayout();
            this.tableLayoutPanel13.ResumeLayout(false);
            this.tableLayoutPanel13.PerformLayout();
            this.cylatroGroupBox3.ResumeLayout(false);
            this.cylatroGroupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }

}
