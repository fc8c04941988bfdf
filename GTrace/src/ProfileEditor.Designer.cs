namespace GTrace
{
    partial class ProfileEditor
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProfileEditor));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.listView_profiles = new System.Windows.Forms.ListView();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader20 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader17 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader18 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader19 = new System.Windows.Forms.ColumnHeader();
            this.button_delete = new System.Windows.Forms.Button();
            this.panel11 = new System.Windows.Forms.Panel();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.panel12 = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.listView_templetes = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.button_cancel = new System.Windows.Forms.Button();
            this.button_ok = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.button_sampling = new System.Windows.Forms.Button();
            this.button_interval = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox_help = new System.Windows.Forms.TextBox();
            this.checkBox_detect = new System.Windows.Forms.CheckBox();
            this.checkBox_endless = new System.Windows.Forms.CheckBox();
            this.numericUpDown_hazard = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_threshold = new System.Windows.Forms.NumericUpDown();
            this.domainUpDown_interval = new System.Windows.Forms.DomainUpDown();
            this.domainUpDown_sampling = new System.Windows.Forms.DomainUpDown();
            this.numericUpDown_no = new System.Windows.Forms.NumericUpDown();
            this.label10 = new System.Windows.Forms.Label();
            this.numericUpDown_option = new System.Windows.Forms.NumericUpDown();
            this.button_option = new System.Windows.Forms.Button();
            this.button_getGmenSettings = new System.Windows.Forms.Button();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.button_changeMaxGravity = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.domainUpDown_frequency = new System.Windows.Forms.DomainUpDown();
            this.comboBox_lcdOption = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.button_add = new System.Windows.Forms.Button();
            this.button_selectFromProfile = new System.Windows.Forms.Button();
            this.textBox_name = new HintableTextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.button_changeGravityOffset = new System.Windows.Forms.Button();
            this.label_nowGravityMode = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panel10 = new System.Windows.Forms.Panel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.label14 = new System.Windows.Forms.Label();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel11.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.panel12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_hazard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_threshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_no)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_option)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel5.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel9.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.BackColor = System.Drawing.Color.FromArgb(122, 122, 122);
            this.splitContainer1.Panel1.Controls.Add(this.tableLayoutPanel2);
            this.splitContainer1.Panel2.BackColor = System.Drawing.Color.FromArgb(122, 122, 122);
            this.splitContainer1.Panel2.Controls.Add(this.tableLayoutPanel3);
            this.tableLayoutPanel1.SetRowSpan(this.splitContainer1, 3);
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.listView_profiles, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.button_delete, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.panel11, 0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // listView_profiles
            // 
            this.listView_profiles.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader9,
            this.columnHeader11,
            this.columnHeader12,
            this.columnHeader20,
            this.columnHeader13,
            this.columnHeader14,
            this.columnHeader15,
            this.columnHeader16,
            this.columnHeader17,
            this.columnHeader18,
            this.columnHeader19});
            resources.ApplyResources(this.listView_profiles, "listView_profiles");
            this.listView_profiles.FullRowSelect = true;
            this.listView_profiles.GridLines = true;
            this.listView_profiles.HideSelection = false;
            this.listView_profiles.MultiSelect = false;
            this.listView_profiles.Name = "listView_profiles";
            this.listView_profiles.UseCompatibleStateImageBehavior = false;
            this.listView_profiles.View = System.Windows.Forms.View.Details;
            this.listView_profiles.SelectedIndexChanged += new System.EventHandler(this.listView_profiles_SelectedIndexChanged);
            resources.ApplyResources(this.columnHeader9, "columnHeader9");
            resources.ApplyResources(this.columnHeader11, "columnHeader11");
            resources.ApplyResources(this.columnHeader12, "columnHeader12");
            resources.ApplyResources(this.columnHeader20, "columnHeader20");
            resources.ApplyResources(this.columnHeader13, "columnHeader13");
            resources.ApplyResources(this.columnHeader14, "columnHeader14");
            resources.ApplyResources(this.columnHeader15, "columnHeader15");
            resources.ApplyResources(this.columnHeader16, "columnHeader16");
            resources.ApplyResources(this.columnHeader17, "columnHeader17");
            resources.ApplyResources(this.columnHeader18, "columnHeader18");
            resources.ApplyResources(this.columnHeader19, "columnHeader19");
            // 
            // button_delete
            // 
            resources.ApplyResources(this.button_delete, "button_delete");
            this.button_delete.Name = "button_delete";
            this.button_delete.UseVisualStyleBackColor = true;
            this.button_delete.Click += new System.EventHandler(this.button_delete_Click);
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.label13);
            this.panel11.Controls.Add(this.label12);
            resources.ApplyResources(this.panel11, "panel11");
            this.panel11.Name = "panel11";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.ForeColor = System.Drawing.Color.White;
            this.label13.Name = "label13";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.ForeColor = System.Drawing.Color.White;
            this.label12.Name = "label12";
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.panel12, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.listView_templetes, 0, 1);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.label8);
            this.panel12.Controls.Add(this.label11);
            resources.ApplyResources(this.panel12, "panel12");
            this.panel12.Name = "panel12";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.ForeColor = System.Drawing.Color.White;
            this.label8.Name = "label8";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.ForeColor = System.Drawing.Color.White;
            this.label11.Name = "label11";
            // 
            // listView_templetes
            // 
            this.listView_templetes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader10});
            resources.ApplyResources(this.listView_templetes, "listView_templetes");
            this.listView_templetes.FullRowSelect = true;
            this.listView_templetes.GridLines = true;
            this.listView_templetes.HideSelection = false;
            this.listView_templetes.MultiSelect = false;
            this.listView_templetes.Name = "listView_templetes";
            this.listView_templetes.UseCompatibleStateImageBehavior = false;
            this.listView_templetes.View = System.Windows.Forms.View.Details;
            this.listView_templetes.SelectedIndexChanged += new System.EventHandler(this.listView_templetes_SelectedIndexChanged);
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            resources.ApplyResources(this.columnHeader3, "columnHeader3");
            resources.ApplyResources(this.columnHeader4, "columnHeader4");
            resources.ApplyResources(this.columnHeader5, "columnHeader5");
            resources.ApplyResources(this.columnHeader6, "columnHeader6");
            resources.ApplyResources(this.columnHeader7, "columnHeader7");
            resources.ApplyResources(this.columnHeader8, "columnHeader8");
            resources.ApplyResources(this.columnHeader10, "columnHeader10");
            // 
            // button_cancel
            // 
            resources.ApplyResources(this.button_cancel, "button_cancel");
            this.button_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.UseVisualStyleBackColor = true;
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            // 
            // button_ok
            // 
            resources.ApplyResources(this.button_ok, "button_ok");
            this.button_ok.Name = "button_ok";
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            this.label6.MouseMove += new System.Windows.Forms.MouseEventHandler(this.mouseMove);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            this.label5.MouseMove += new System.Windows.Forms.MouseEventHandler(this.mouseMove);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            this.label3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.mouseMove);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            this.label9.MouseMove += new System.Windows.Forms.MouseEventHandler(this.mouseMove);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.label2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.mouseMove);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            this.label7.MouseMove += new System.Windows.Forms.MouseEventHandler(this.mouseMove);
            // 
            // button_sampling
            // 
            resources.ApplyResources(this.button_sampling, "button_sampling");
            this.button_sampling.Name = "button_sampling";
            this.button_sampling.UseVisualStyleBackColor = true;
            this.button_sampling.Click += new System.EventHandler(this.button_sampling_Click);
            // 
            // button_interval
            // 
            resources.ApplyResources(this.button_interval, "button_interval");
            this.button_interval.Name = "button_interval";
            this.button_interval.UseVisualStyleBackColor = true;
            this.button_interval.Click += new System.EventHandler(this.button_interval_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Name = "label1";
            this.label1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.mouseMove);
            // 
            // textBox_help
            // 
            this.textBox_help.BackColor = System.Drawing.Color.Gainsboro;
            this.textBox_help.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.textBox_help, "textBox_help");
            this.textBox_help.Name = "textBox_help";
            this.textBox_help.ReadOnly = true;
            // 
            // checkBox_detect
            // 
            resources.ApplyResources(this.checkBox_detect, "checkBox_detect");
            this.checkBox_detect.Name = "checkBox_detect";
            this.checkBox_detect.UseVisualStyleBackColor = true;
            this.checkBox_detect.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // checkBox_endless
            // 
            resources.ApplyResources(this.checkBox_endless, "checkBox_endless");
            this.checkBox_endless.Name = "checkBox_endless";
            this.checkBox_endless.UseVisualStyleBackColor = true;
            this.checkBox_endless.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // numericUpDown_hazard
            // 
            this.numericUpDown_hazard.DecimalPlaces = 1;
            this.numericUpDown_hazard.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.numericUpDown_hazard, "numericUpDown_hazard");
            this.numericUpDown_hazard.Maximum = new decimal(new int[] {
            990,
            0,
            0,
            65536});
            this.numericUpDown_hazard.Name = "numericUpDown_hazard";
            this.numericUpDown_hazard.Leave += new System.EventHandler(this.limitableEditControl_QuitEditing);
            this.numericUpDown_hazard.KeyUp += new System.Windows.Forms.KeyEventHandler(this.limitableEditControl_KeyUp);
            // 
            // numericUpDown_threshold
            // 
            this.numericUpDown_threshold.DecimalPlaces = 1;
            this.numericUpDown_threshold.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.numericUpDown_threshold, "numericUpDown_threshold");
            this.numericUpDown_threshold.Maximum = new decimal(new int[] {
            990,
            0,
            0,
            65536});
            this.numericUpDown_threshold.Name = "numericUpDown_threshold";
            this.numericUpDown_threshold.Leave += new System.EventHandler(this.limitableEditControl_QuitEditing);
            this.numericUpDown_threshold.KeyUp += new System.Windows.Forms.KeyEventHandler(this.limitableEditControl_KeyUp);
            // 
            // domainUpDown_interval
            // 
            this.domainUpDown_interval.Items.Add(resources.GetString("domainUpDown_interval.Items"));
            this.domainUpDown_interval.Items.Add(resources.GetString("domainUpDown_interval.Items1"));
            this.domainUpDown_interval.Items.Add(resources.GetString("domainUpDown_interval.Items2"));
            this.domainUpDown_interval.Items.Add(resources.GetString("domainUpDown_interval.Items3"));
            this.domainUpDown_interval.Items.Add(resources.GetString("domainUpDown_interval.Items4"));
            this.domainUpDown_interval.Items.Add(resources.GetString("domainUpDown_interval.Items5"));
            this.domainUpDown_interval.Items.Add(resources.GetString("domainUpDown_interval.Items6"));
            this.domainUpDown_interval.Items.Add(resources.GetString("domainUpDown_interval.Items7"));
            this.domainUpDown_interval.Items.Add(resources.GetString("domainUpDown_interval.Items8"));
            this.domainUpDown_interval.Items.Add(resources.GetString("domainUpDown_interval.Items9"));
            this.domainUpDown_interval.Items.Add(resources.GetString("domainUpDown_interval.Items10"));
            this.domainUpDown_interval.Items.Add(resources.GetString("domainUpDown_interval.Items11"));
            this.domainUpDown_interval.Items.Add(resources.GetString("domainUpDown_interval.Items12"));
            this.domainUpDown_interval.Items.Add(resources.GetString("domainUpDown_interval.Items13"));
            this.domainUpDown_interval.Items.Add(resources.GetString("domainUpDown_interval.Items14"));
            resources.ApplyResources(this.domainUpDown_interval, "domainUpDown_interval");
            this.domainUpDown_interval.Name = "domainUpDown_interval";
            this.domainUpDown_interval.ReadOnly = true;
            // 
            // domainUpDown_sampling
            // 
            this.domainUpDown_sampling.Items.Add(resources.GetString("domainUpDown_sampling.Items"));
            this.domainUpDown_sampling.Items.Add(resources.GetString("domainUpDown_sampling.Items1"));
            this.domainUpDown_sampling.Items.Add(resources.GetString("domainUpDown_sampling.Items2"));
            this.domainUpDown_sampling.Items.Add(resources.GetString("domainUpDown_sampling.Items3"));
            this.domainUpDown_sampling.Items.Add(resources.GetString("domainUpDown_sampling.Items4"));
            this.domainUpDown_sampling.Items.Add(resources.GetString("domainUpDown_sampling.Items5"));
            this.domainUpDown_sampling.Items.Add(resources.GetString("domainUpDown_sampling.Items6"));
            this.domainUpDown_sampling.Items.Add(resources.GetString("domainUpDown_sampling.Items7"));
            this.domainUpDown_sampling.Items.Add(resources.GetString("domainUpDown_sampling.Items8"));
            this.domainUpDown_sampling.Items.Add(resources.GetString("domainUpDown_sampling.Items9"));
            this.domainUpDown_sampling.Items.Add(resources.GetString("domainUpDown_sampling.Items10"));
            this.domainUpDown_sampling.Items.Add(resources.GetString("domainUpDown_sampling.Items11"));
            this.domainUpDown_sampling.Items.Add(resources.GetString("domainUpDown_sampling.Items12"));
            this.domainUpDown_sampling.Items.Add(resources.GetString("domainUpDown_sampling.Items13"));
            resources.ApplyResources(this.domainUpDown_sampling, "domainUpDown_sampling");
            this.domainUpDown_sampling.Name = "domainUpDown_sampling";
            this.domainUpDown_sampling.ReadOnly = true;
            this.domainUpDown_sampling.SelectedItemChanged += new System.EventHandler(this.domainUpDown_sampling_SelectedItemChanged);
            // 
            // numericUpDown_no
            // 
            resources.ApplyResources(this.numericUpDown_no, "numericUpDown_no");
            this.numericUpDown_no.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_no.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_no.Name = "numericUpDown_no";
            this.numericUpDown_no.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_no.Leave += new System.EventHandler(this.limitableEditControl_QuitEditing);
            this.numericUpDown_no.KeyUp += new System.Windows.Forms.KeyEventHandler(this.limitableEditControl_KeyUp);
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            this.label10.MouseMove += new System.Windows.Forms.MouseEventHandler(this.mouseMove);
            // 
            // numericUpDown_option
            // 
            resources.ApplyResources(this.numericUpDown_option, "numericUpDown_option");
            this.numericUpDown_option.Maximum = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.numericUpDown_option.Name = "numericUpDown_option";
            this.numericUpDown_option.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDown_option.Leave += new System.EventHandler(this.limitableEditControl_QuitEditing);
            this.numericUpDown_option.KeyUp += new System.Windows.Forms.KeyEventHandler(this.limitableEditControl_KeyUp);
            // 
            // button_option
            // 
            resources.ApplyResources(this.button_option, "button_option");
            this.button_option.Name = "button_option";
            this.button_option.UseVisualStyleBackColor = true;
            this.button_option.Click += new System.EventHandler(this.button_option_Click);
            // 
            // button_getGmenSettings
            // 
            resources.ApplyResources(this.button_getGmenSettings, "button_getGmenSettings");
            this.button_getGmenSettings.Name = "button_getGmenSettings";
            this.button_getGmenSettings.UseVisualStyleBackColor = true;
            this.button_getGmenSettings.Click += new System.EventHandler(this.button_getGmenSettings_Click);
            // 
            // timer
            // 
            this.timer.Enabled = true;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // button_changeMaxGravity
            // 
            resources.ApplyResources(this.button_changeMaxGravity, "button_changeMaxGravity");
            this.button_changeMaxGravity.Name = "button_changeMaxGravity";
            this.button_changeMaxGravity.UseVisualStyleBackColor = true;
            this.button_changeMaxGravity.Click += new System.EventHandler(this.button_changeMaxGravity_Click);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.splitContainer1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel4, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel8);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.panel5);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // panel8
            // 
            resources.ApplyResources(this.panel8, "panel8");
            this.panel8.BackColor = System.Drawing.Color.Gainsboro;
            this.panel8.Controls.Add(this.domainUpDown_frequency);
            this.panel8.Controls.Add(this.comboBox_lcdOption);
            this.panel8.Controls.Add(this.label16);
            this.panel8.Controls.Add(this.label15);
            this.panel8.Controls.Add(this.label2);
            this.panel8.Controls.Add(this.label10);
            this.panel8.Controls.Add(this.button_sampling);
            this.panel8.Controls.Add(this.label6);
            this.panel8.Controls.Add(this.button_interval);
            this.panel8.Controls.Add(this.numericUpDown_threshold);
            this.panel8.Controls.Add(this.numericUpDown_no);
            this.panel8.Controls.Add(this.label5);
            this.panel8.Controls.Add(this.label7);
            this.panel8.Controls.Add(this.domainUpDown_interval);
            this.panel8.Controls.Add(this.domainUpDown_sampling);
            this.panel8.Controls.Add(this.label4);
            this.panel8.Controls.Add(this.checkBox_detect);
            this.panel8.Controls.Add(this.numericUpDown_hazard);
            this.panel8.Controls.Add(this.button_option);
            this.panel8.Controls.Add(this.label3);
            this.panel8.Controls.Add(this.checkBox_endless);
            this.panel8.Controls.Add(this.numericUpDown_option);
            this.panel8.Controls.Add(this.label17);
            this.panel8.Controls.Add(this.label9);
            this.panel8.Name = "panel8";
            // 
            // domainUpDown_frequency
            // 
            this.domainUpDown_frequency.Items.Add(resources.GetString("domainUpDown_frequency.Items"));
            this.domainUpDown_frequency.Items.Add(resources.GetString("domainUpDown_frequency.Items1"));
            this.domainUpDown_frequency.Items.Add(resources.GetString("domainUpDown_frequency.Items2"));
            this.domainUpDown_frequency.Items.Add(resources.GetString("domainUpDown_frequency.Items3"));
            this.domainUpDown_frequency.Items.Add(resources.GetString("domainUpDown_frequency.Items4"));
            this.domainUpDown_frequency.Items.Add(resources.GetString("domainUpDown_frequency.Items5"));
            this.domainUpDown_frequency.Items.Add(resources.GetString("domainUpDown_frequency.Items6"));
            this.domainUpDown_frequency.Items.Add(resources.GetString("domainUpDown_frequency.Items7"));
            this.domainUpDown_frequency.Items.Add(resources.GetString("domainUpDown_frequency.Items8"));
            this.domainUpDown_frequency.Items.Add(resources.GetString("domainUpDown_frequency.Items9"));
            this.domainUpDown_frequency.Items.Add(resources.GetString("domainUpDown_frequency.Items10"));
            this.domainUpDown_frequency.Items.Add(resources.GetString("domainUpDown_frequency.Items11"));
            this.domainUpDown_frequency.Items.Add(resources.GetString("domainUpDown_frequency.Items12"));
            this.domainUpDown_frequency.Items.Add(resources.GetString("domainUpDown_frequency.Items13"));
            resources.ApplyResources(this.domainUpDown_frequency, "domainUpDown_frequency");
            this.domainUpDown_frequency.Name = "domainUpDown_frequency";
            this.domainUpDown_frequency.ReadOnly = true;
            // 
            // comboBox_lcdOption
            // 
            this.comboBox_lcdOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_lcdOption.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox_lcdOption, "comboBox_lcdOption");
            this.comboBox_lcdOption.Name = "comboBox_lcdOption";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            this.label16.MouseMove += new System.Windows.Forms.MouseEventHandler(this.mouseMove);
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            this.label4.MouseMove += new System.Windows.Forms.MouseEventHandler(this.mouseMove);
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            this.label17.MouseMove += new System.Windows.Forms.MouseEventHandler(this.mouseMove);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::GTrace.Properties.Resources.add_arrow;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.panel5.Controls.Add(this.button_add);
            this.panel5.Controls.Add(this.button_selectFromProfile);
            this.panel5.Controls.Add(this.label1);
            this.panel5.Controls.Add(this.textBox_name);
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Name = "panel5";
            // 
            // button_add
            // 
            resources.ApplyResources(this.button_add, "button_add");
            this.button_add.Name = "button_add";
            this.button_add.UseVisualStyleBackColor = true;
            this.button_add.Click += new System.EventHandler(this.button_add_Click);
            // 
            // button_selectFromProfile
            // 
            resources.ApplyResources(this.button_selectFromProfile, "button_selectFromProfile");
            this.button_selectFromProfile.Name = "button_selectFromProfile";
            this.button_selectFromProfile.UseVisualStyleBackColor = true;
            this.button_selectFromProfile.Click += new System.EventHandler(this.button_selectFromProfile_Click);
            // 
            // textBox_name
            // 
            this.textBox_name.ForeColor = System.Drawing.Color.DarkGray;
            resources.ApplyResources(this.textBox_name, "textBox_name");
            this.textBox_name.Name = "textBox_name";
            this.textBox_name.WatermarkText = "入力して 追加 で登録";
            this.textBox_name.WatermarkTextEn = "Enter and click \"Add\".";
            this.textBox_name.TextChanged += new System.EventHandler(this.textBox_name_TextChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel6);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // panel6
            // 
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.BackColor = System.Drawing.Color.Gainsboro;
            this.panel6.Controls.Add(this.button_changeGravityOffset);
            this.panel6.Controls.Add(this.label_nowGravityMode);
            this.panel6.Controls.Add(this.button_getGmenSettings);
            this.panel6.Controls.Add(this.button_changeMaxGravity);
            this.panel6.Name = "panel6";
            // 
            // button_changeGravityOffset
            // 
            resources.ApplyResources(this.button_changeGravityOffset, "button_changeGravityOffset");
            this.button_changeGravityOffset.Name = "button_changeGravityOffset";
            this.button_changeGravityOffset.UseVisualStyleBackColor = true;
            this.button_changeGravityOffset.Click += new System.EventHandler(this.button_changeGravityOffset_Click);
            // 
            // label_nowGravityMode
            // 
            resources.ApplyResources(this.label_nowGravityMode, "label_nowGravityMode");
            this.label_nowGravityMode.MinimumSize = new System.Drawing.Size(16, 0);
            this.label_nowGravityMode.Name = "label_nowGravityMode";
            // 
            // panel3
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.panel3, 2);
            this.panel3.Controls.Add(this.button_cancel);
            this.panel3.Controls.Add(this.button_ok);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.panel7);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // panel7
            // 
            resources.ApplyResources(this.panel7, "panel7");
            this.panel7.BackColor = System.Drawing.Color.Gainsboro;
            this.panel7.Controls.Add(this.panel10);
            this.panel7.Controls.Add(this.panel9);
            this.panel7.Name = "panel7";
            // 
            // panel10
            // 
            resources.ApplyResources(this.panel10, "panel10");
            this.panel10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel10.Controls.Add(this.textBox_help);
            this.panel10.Name = "panel10";
            // 
            // panel9
            // 
            this.panel9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel9.Controls.Add(this.label14);
            resources.ApplyResources(this.panel9, "panel9");
            this.panel9.Name = "panel9";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // ProfileEditor
            // 
            this.AcceptButton = this.button_ok;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_cancel;
            this.Controls.Add(this.tableLayoutPanel1);
            this.MinimizeBox = false;
            this.Name = "ProfileEditor";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Shown += new System.EventHandler(this.ProfileEditor_Shown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ProfileEditor_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProfileEditor_FormClosing);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_hazard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_threshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_no)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_option)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button button_cancel;
        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button button_sampling;
        private System.Windows.Forms.Button button_interval;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox_help;
        private HintableTextBox textBox_name;
        private System.Windows.Forms.CheckBox checkBox_detect;
        private System.Windows.Forms.NumericUpDown numericUpDown_hazard;
        private System.Windows.Forms.NumericUpDown numericUpDown_threshold;
        private System.Windows.Forms.DomainUpDown domainUpDown_interval;
        private System.Windows.Forms.DomainUpDown domainUpDown_sampling;
        private System.Windows.Forms.NumericUpDown numericUpDown_no;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.NumericUpDown numericUpDown_option;
        private System.Windows.Forms.Button button_option;
        private System.Windows.Forms.Button button_getGmenSettings;
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.CheckBox checkBox_endless;
        private System.Windows.Forms.Button button_changeMaxGravity;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ListView listView_templetes;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Button button_delete;
        private System.Windows.Forms.ListView listView_profiles;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.ColumnHeader columnHeader13;
        private System.Windows.Forms.ColumnHeader columnHeader14;
        private System.Windows.Forms.ColumnHeader columnHeader15;
        private System.Windows.Forms.ColumnHeader columnHeader16;
        private System.Windows.Forms.ColumnHeader columnHeader17;
        private System.Windows.Forms.ColumnHeader columnHeader18;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Button button_add;
        private System.Windows.Forms.Button button_selectFromProfile;
        private System.Windows.Forms.Label label_nowGravityMode;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ComboBox comboBox_lcdOption;
        private System.Windows.Forms.ColumnHeader columnHeader19;
        private System.Windows.Forms.Button button_changeGravityOffset;
        private System.Windows.Forms.DomainUpDown domainUpDown_frequency;
        private System.Windows.Forms.ColumnHeader columnHeader20;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label4;
    }
}
