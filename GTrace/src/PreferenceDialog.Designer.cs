namespace GTrace
{
    partial class PreferenceDialog
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PreferenceDialog));
            this.groupBox_fontSize = new System.Windows.Forms.GroupBox();
            this.radioButton_large = new System.Windows.Forms.RadioButton();
            this.radioButton_medium = new System.Windows.Forms.RadioButton();
            this.radioButton_small = new System.Windows.Forms.RadioButton();
            this.button_cancel = new System.Windows.Forms.Button();
            this.button_ok = new System.Windows.Forms.Button();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPage_general = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBox_easyMode = new System.Windows.Forms.CheckBox();
            this.groupBox_startMenu = new System.Windows.Forms.GroupBox();
            this.colorSelecterControl6 = new GTrace.ColorSelecterControl();
            this.colorSelecterControl5 = new GTrace.ColorSelecterControl();
            this.colorSelecterControl4 = new GTrace.ColorSelecterControl();
            this.colorSelecterControl3 = new GTrace.ColorSelecterControl();
            this.colorSelecterControl2 = new GTrace.ColorSelecterControl();
            this.colorSelecterControl1 = new GTrace.ColorSelecterControl();
            this.button_defaultColor = new System.Windows.Forms.Button();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tabPage_gmen = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.button_play = new System.Windows.Forms.Button();
            this.button_browseSound = new System.Windows.Forms.Button();
            this.textBox_soundPath = new System.Windows.Forms.TextBox();
            this.radioButton_customSound = new System.Windows.Forms.RadioButton();
            this.radioButton_defaultSound = new System.Windows.Forms.RadioButton();
            this.checkBox_playSound = new System.Windows.Forms.CheckBox();
            this.tabPage_csv = new System.Windows.Forms.TabPage();
            this.groupBox_putColumns = new System.Windows.Forms.GroupBox();
            this.checkBox_dateTime = new System.Windows.Forms.CheckBox();
            this.checkBox_temp = new System.Windows.Forms.CheckBox();
            this.checkBox_humidity = new System.Windows.Forms.CheckBox();
            this.checkBox_resultant = new System.Windows.Forms.CheckBox();
            this.groupBox_gType = new System.Windows.Forms.GroupBox();
            this.radioButton_gType_Gal = new System.Windows.Forms.RadioButton();
            this.radioButton_gType_MS2 = new System.Windows.Forms.RadioButton();
            this.radioButton_gType_G = new System.Windows.Forms.RadioButton();
            this.tabPage_file = new System.Windows.Forms.TabPage();
            this.checkBox_unsaveWarn = new System.Windows.Forms.CheckBox();
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.tabPage_showResultant = new System.Windows.Forms.TabPage();
            this.checkBox_showResultant = new System.Windows.Forms.CheckBox();
            this.groupBox_fontSize.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabPage_general.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox_startMenu.SuspendLayout();
            this.tabPage_gmen.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabPage_csv.SuspendLayout();
            this.groupBox_putColumns.SuspendLayout();
            this.groupBox_gType.SuspendLayout();
            this.tabPage_file.SuspendLayout();
            this.tabPage_showResultant.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_fontSize
            // 
            this.groupBox_fontSize.AccessibleDescription = null;
            this.groupBox_fontSize.AccessibleName = null;
            resources.ApplyResources(this.groupBox_fontSize, "groupBox_fontSize");
            this.groupBox_fontSize.BackgroundImage = null;
            this.groupBox_fontSize.Controls.Add(this.radioButton_large);
            this.groupBox_fontSize.Controls.Add(this.radioButton_medium);
            this.groupBox_fontSize.Controls.Add(this.radioButton_small);
            this.groupBox_fontSize.Font = null;
            this.groupBox_fontSize.Name = "groupBox_fontSize";
            this.groupBox_fontSize.TabStop = false;
            this.toolTip.SetToolTip(this.groupBox_fontSize, resources.GetString("groupBox_fontSize.ToolTip"));
            // 
            // radioButton_large
            // 
            this.radioButton_large.AccessibleDescription = null;
            this.radioButton_large.AccessibleName = null;
            resources.ApplyResources(this.radioButton_large, "radioButton_large");
            this.radioButton_large.BackgroundImage = null;
            this.radioButton_large.Font = null;
            this.radioButton_large.Name = "radioButton_large";
            this.radioButton_large.TabStop = true;
            this.toolTip.SetToolTip(this.radioButton_large, resources.GetString("radioButton_large.ToolTip"));
            this.radioButton_large.UseVisualStyleBackColor = true;
            // 
            // radioButton_medium
            // 
            this.radioButton_medium.AccessibleDescription = null;
            this.radioButton_medium.AccessibleName = null;
            resources.ApplyResources(this.radioButton_medium, "radioButton_medium");
            this.radioButton_medium.BackgroundImage = null;
            this.radioButton_medium.Font = null;
            this.radioButton_medium.Name = "radioButton_medium";
            this.radioButton_medium.TabStop = true;
            this.toolTip.SetToolTip(this.radioButton_medium, resources.GetString("radioButton_medium.ToolTip"));
            this.radioButton_medium.UseVisualStyleBackColor = true;
            // 
            // radioButton_small
            // 
            this.radioButton_small.AccessibleDescription = null;
            this.radioButton_small.AccessibleName = null;
            resources.ApplyResources(this.radioButton_small, "radioButton_small");
            this.radioButton_small.BackgroundImage = null;
            this.radioButton_small.Font = null;
            this.radioButton_small.Name = "radioButton_small";
            this.radioButton_small.TabStop = true;
            this.toolTip.SetToolTip(this.radioButton_small, resources.GetString("radioButton_small.ToolTip"));
            this.radioButton_small.UseVisualStyleBackColor = true;
            // 
            // button_cancel
            // 
            this.button_cancel.AccessibleDescription = null;
            this.button_cancel.AccessibleName = null;
            resources.ApplyResources(this.button_cancel, "button_cancel");
            this.button_cancel.BackgroundImage = null;
            this.button_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_cancel.Font = null;
            this.button_cancel.Name = "button_cancel";
            this.toolTip.SetToolTip(this.button_cancel, resources.GetString("button_cancel.ToolTip"));
            this.button_cancel.UseVisualStyleBackColor = true;
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            // 
            // button_ok
            // 
            this.button_ok.AccessibleDescription = null;
            this.button_ok.AccessibleName = null;
            resources.ApplyResources(this.button_ok, "button_ok");
            this.button_ok.BackgroundImage = null;
            this.button_ok.Font = null;
            this.button_ok.Name = "button_ok";
            this.toolTip.SetToolTip(this.button_ok, resources.GetString("button_ok.ToolTip"));
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            // 
            // tabControl
            // 
            this.tabControl.AccessibleDescription = null;
            this.tabControl.AccessibleName = null;
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.BackgroundImage = null;
            this.tabControl.Controls.Add(this.tabPage_general);
            this.tabControl.Controls.Add(this.tabPage_gmen);
            this.tabControl.Controls.Add(this.tabPage_csv);
            this.tabControl.Controls.Add(this.tabPage_showResultant);
            this.tabControl.Controls.Add(this.tabPage_file);
            this.tabControl.Font = null;
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.toolTip.SetToolTip(this.tabControl, resources.GetString("tabControl.ToolTip"));
            // 
            // tabPage_general
            // 
            this.tabPage_general.AccessibleDescription = null;
            this.tabPage_general.AccessibleName = null;
            resources.ApplyResources(this.tabPage_general, "tabPage_general");
            this.tabPage_general.BackgroundImage = null;
            this.tabPage_general.Controls.Add(this.groupBox1);
            this.tabPage_general.Controls.Add(this.groupBox_startMenu);
            this.tabPage_general.Controls.Add(this.groupBox_fontSize);
            this.tabPage_general.Font = null;
            this.tabPage_general.Name = "tabPage_general";
            this.toolTip.SetToolTip(this.tabPage_general, resources.GetString("tabPage_general.ToolTip"));
            this.tabPage_general.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.checkBox_easyMode);
            this.groupBox1.Font = null;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            this.toolTip.SetToolTip(this.groupBox1, resources.GetString("groupBox1.ToolTip"));
            // 
            // checkBox_easyMode
            // 
            this.checkBox_easyMode.AccessibleDescription = null;
            this.checkBox_easyMode.AccessibleName = null;
            resources.ApplyResources(this.checkBox_easyMode, "checkBox_easyMode");
            this.checkBox_easyMode.BackgroundImage = null;
            this.checkBox_easyMode.Font = null;
            this.checkBox_easyMode.Name = "checkBox_easyMode";
            this.toolTip.SetToolTip(this.checkBox_easyMode, resources.GetString("checkBox_easyMode.ToolTip"));
            this.checkBox_easyMode.UseVisualStyleBackColor = true;
            // 
            // groupBox_startMenu
            // 
            this.groupBox_startMenu.AccessibleDescription = null;
            this.groupBox_startMenu.AccessibleName = null;
            resources.ApplyResources(this.groupBox_startMenu, "groupBox_startMenu");
            this.groupBox_startMenu.BackgroundImage = null;
            this.groupBox_startMenu.Controls.Add(this.colorSelecterControl6);
            this.groupBox_startMenu.Controls.Add(this.colorSelecterControl5);
            this.groupBox_startMenu.Controls.Add(this.colorSelecterControl4);
            this.groupBox_startMenu.Controls.Add(this.colorSelecterControl3);
            this.groupBox_startMenu.Controls.Add(this.colorSelecterControl2);
            this.groupBox_startMenu.Controls.Add(this.colorSelecterControl1);
            this.groupBox_startMenu.Controls.Add(this.button_defaultColor);
            this.groupBox_startMenu.Controls.Add(this.checkBox1);
            this.groupBox_startMenu.Controls.Add(this.label6);
            this.groupBox_startMenu.Controls.Add(this.label5);
            this.groupBox_startMenu.Controls.Add(this.label4);
            this.groupBox_startMenu.Controls.Add(this.label3);
            this.groupBox_startMenu.Controls.Add(this.label2);
            this.groupBox_startMenu.Controls.Add(this.label1);
            this.groupBox_startMenu.Font = null;
            this.groupBox_startMenu.Name = "groupBox_startMenu";
            this.groupBox_startMenu.TabStop = false;
            this.toolTip.SetToolTip(this.groupBox_startMenu, resources.GetString("groupBox_startMenu.ToolTip"));
            // 
            // colorSelecterControl6
            // 
            this.colorSelecterControl6.AccessibleDescription = null;
            this.colorSelecterControl6.AccessibleName = null;
            resources.ApplyResources(this.colorSelecterControl6, "colorSelecterControl6");
            this.colorSelecterControl6.BackgroundImage = null;
            this.colorSelecterControl6.Font = null;
            this.colorSelecterControl6.Name = "colorSelecterControl6";
            this.toolTip.SetToolTip(this.colorSelecterControl6, resources.GetString("colorSelecterControl6.ToolTip"));
            // 
            // colorSelecterControl5
            // 
            this.colorSelecterControl5.AccessibleDescription = null;
            this.colorSelecterControl5.AccessibleName = null;
            resources.ApplyResources(this.colorSelecterControl5, "colorSelecterControl5");
            this.colorSelecterControl5.BackgroundImage = null;
            this.colorSelecterControl5.Font = null;
            this.colorSelecterControl5.Name = "colorSelecterControl5";
            this.toolTip.SetToolTip(this.colorSelecterControl5, resources.GetString("colorSelecterControl5.ToolTip"));
            // 
            // colorSelecterControl4
            // 
            this.colorSelecterControl4.AccessibleDescription = null;
            this.colorSelecterControl4.AccessibleName = null;
            resources.ApplyResources(this.colorSelecterControl4, "colorSelecterControl4");
            this.colorSelecterControl4.BackgroundImage = null;
            this.colorSelecterControl4.Font = null;
            this.colorSelecterControl4.Name = "colorSelecterControl4";
            this.toolTip.SetToolTip(this.colorSelecterControl4, resources.GetString("colorSelecterControl4.ToolTip"));
            // 
            // colorSelecterControl3
            // 
            this.colorSelecterControl3.AccessibleDescription = null;
            this.colorSelecterControl3.AccessibleName = null;
            resources.ApplyResources(this.colorSelecterControl3, "colorSelecterControl3");
            this.colorSelecterControl3.BackgroundImage = null;
            this.colorSelecterControl3.Font = null;
            this.colorSelecterControl3.Name = "colorSelecterControl3";
            this.toolTip.SetToolTip(this.colorSelecterControl3, resources.GetString("colorSelecterControl3.ToolTip"));
            // 
            // colorSelecterControl2
            // 
            this.colorSelecterControl2.AccessibleDescription = null;
            this.colorSelecterControl2.AccessibleName = null;
            resources.ApplyResources(this.colorSelecterControl2, "colorSelecterControl2");
            this.colorSelecterControl2.BackgroundImage = null;
            this.colorSelecterControl2.Font = null;
            this.colorSelecterControl2.Name = "colorSelecterControl2";
            this.toolTip.SetToolTip(this.colorSelecterControl2, resources.GetString("colorSelecterControl2.ToolTip"));
            // 
            // colorSelecterControl1
            // 
            this.colorSelecterControl1.AccessibleDescription = null;
            this.colorSelecterControl1.AccessibleName = null;
            resources.ApplyResources(this.colorSelecterControl1, "colorSelecterControl1");
            this.colorSelecterControl1.BackgroundImage = null;
            this.colorSelecterControl1.Font = null;
            this.colorSelecterControl1.Name = "colorSelecterControl1";
            this.toolTip.SetToolTip(this.colorSelecterControl1, resources.GetString("colorSelecterControl1.ToolTip"));
            // 
            // button_defaultColor
            // 
            this.button_defaultColor.AccessibleDescription = null;
            this.button_defaultColor.AccessibleName = null;
            resources.ApplyResources(this.button_defaultColor, "button_defaultColor");
            this.button_defaultColor.BackgroundImage = null;
            this.button_defaultColor.Font = null;
            this.button_defaultColor.Name = "button_defaultColor";
            this.toolTip.SetToolTip(this.button_defaultColor, resources.GetString("button_defaultColor.ToolTip"));
            this.button_defaultColor.UseVisualStyleBackColor = true;
            this.button_defaultColor.Click += new System.EventHandler(this.button_defaultColor_Click);
            // 
            // checkBox1
            // 
            this.checkBox1.AccessibleDescription = null;
            this.checkBox1.AccessibleName = null;
            resources.ApplyResources(this.checkBox1, "checkBox1");
            this.checkBox1.BackgroundImage = null;
            this.checkBox1.Font = null;
            this.checkBox1.Name = "checkBox1";
            this.toolTip.SetToolTip(this.checkBox1, resources.GetString("checkBox1.ToolTip"));
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AccessibleDescription = null;
            this.label6.AccessibleName = null;
            resources.ApplyResources(this.label6, "label6");
            this.label6.Font = null;
            this.label6.Name = "label6";
            this.toolTip.SetToolTip(this.label6, resources.GetString("label6.ToolTip"));
            // 
            // label5
            // 
            this.label5.AccessibleDescription = null;
            this.label5.AccessibleName = null;
            resources.ApplyResources(this.label5, "label5");
            this.label5.Font = null;
            this.label5.Name = "label5";
            this.toolTip.SetToolTip(this.label5, resources.GetString("label5.ToolTip"));
            // 
            // label4
            // 
            this.label4.AccessibleDescription = null;
            this.label4.AccessibleName = null;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Font = null;
            this.label4.Name = "label4";
            this.toolTip.SetToolTip(this.label4, resources.GetString("label4.ToolTip"));
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Font = null;
            this.label3.Name = "label3";
            this.toolTip.SetToolTip(this.label3, resources.GetString("label3.ToolTip"));
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Font = null;
            this.label2.Name = "label2";
            this.toolTip.SetToolTip(this.label2, resources.GetString("label2.ToolTip"));
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            this.toolTip.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
            // 
            // tabPage_gmen
            // 
            this.tabPage_gmen.AccessibleDescription = null;
            this.tabPage_gmen.AccessibleName = null;
            resources.ApplyResources(this.tabPage_gmen, "tabPage_gmen");
            this.tabPage_gmen.BackgroundImage = null;
            this.tabPage_gmen.Controls.Add(this.groupBox2);
            this.tabPage_gmen.Font = null;
            this.tabPage_gmen.Name = "tabPage_gmen";
            this.toolTip.SetToolTip(this.tabPage_gmen, resources.GetString("tabPage_gmen.ToolTip"));
            this.tabPage_gmen.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.AccessibleDescription = null;
            this.groupBox2.AccessibleName = null;
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.BackgroundImage = null;
            this.groupBox2.Controls.Add(this.button_play);
            this.groupBox2.Controls.Add(this.button_browseSound);
            this.groupBox2.Controls.Add(this.textBox_soundPath);
            this.groupBox2.Controls.Add(this.radioButton_customSound);
            this.groupBox2.Controls.Add(this.radioButton_defaultSound);
            this.groupBox2.Controls.Add(this.checkBox_playSound);
            this.groupBox2.Font = null;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            this.toolTip.SetToolTip(this.groupBox2, resources.GetString("groupBox2.ToolTip"));
            // 
            // button_play
            // 
            this.button_play.AccessibleDescription = null;
            this.button_play.AccessibleName = null;
            resources.ApplyResources(this.button_play, "button_play");
            this.button_play.BackgroundImage = null;
            this.button_play.Font = null;
            this.button_play.Image = GTrace.Properties.Resources.AudioHS;
            this.button_play.Name = "button_play";
            this.toolTip.SetToolTip(this.button_play, resources.GetString("button_play.ToolTip"));
            this.button_play.UseVisualStyleBackColor = true;
            this.button_play.Click += new System.EventHandler(this.button_play_Click);
            // 
            // button_browseSound
            // 
            this.button_browseSound.AccessibleDescription = null;
            this.button_browseSound.AccessibleName = null;
            resources.ApplyResources(this.button_browseSound, "button_browseSound");
            this.button_browseSound.BackgroundImage = null;
            this.button_browseSound.Font = null;
            this.button_browseSound.Name = "button_browseSound";
            this.toolTip.SetToolTip(this.button_browseSound, resources.GetString("button_browseSound.ToolTip"));
            this.button_browseSound.UseVisualStyleBackColor = true;
            this.button_browseSound.Click += new System.EventHandler(this.button_browseSound_Click);
            // 
            // textBox_soundPath
            // 
            this.textBox_soundPath.AccessibleDescription = null;
            this.textBox_soundPath.AccessibleName = null;
            resources.ApplyResources(this.textBox_soundPath, "textBox_soundPath");
            this.textBox_soundPath.BackgroundImage = null;
            this.textBox_soundPath.Font = null;
            this.textBox_soundPath.Name = "textBox_soundPath";
            this.toolTip.SetToolTip(this.textBox_soundPath, resources.GetString("textBox_soundPath.ToolTip"));
            // 
            // radioButton_customSound
            // 
            this.radioButton_customSound.AccessibleDescription = null;
            this.radioButton_customSound.AccessibleName = null;
            resources.ApplyResources(this.radioButton_customSound, "radioButton_customSound");
            this.radioButton_customSound.BackgroundImage = null;
            this.radioButton_customSound.Font = null;
            this.radioButton_customSound.Name = "radioButton_customSound";
            this.radioButton_customSound.TabStop = true;
            this.toolTip.SetToolTip(this.radioButton_customSound, resources.GetString("radioButton_customSound.ToolTip"));
            this.radioButton_customSound.UseVisualStyleBackColor = true;
            // 
            // radioButton_defaultSound
            // 
            this.radioButton_defaultSound.AccessibleDescription = null;
            this.radioButton_defaultSound.AccessibleName = null;
            resources.ApplyResources(this.radioButton_defaultSound, "radioButton_defaultSound");
            this.radioButton_defaultSound.BackgroundImage = null;
            this.radioButton_defaultSound.Font = null;
            this.radioButton_defaultSound.Name = "radioButton_defaultSound";
            this.radioButton_defaultSound.TabStop = true;
            this.toolTip.SetToolTip(this.radioButton_defaultSound, resources.GetString("radioButton_defaultSound.ToolTip"));
            this.radioButton_defaultSound.UseVisualStyleBackColor = true;
            // 
            // checkBox_playSound
            // 
            this.checkBox_playSound.AccessibleDescription = null;
            this.checkBox_playSound.AccessibleName = null;
            resources.ApplyResources(this.checkBox_playSound, "checkBox_playSound");
            this.checkBox_playSound.BackgroundImage = null;
            this.checkBox_playSound.Font = null;
            this.checkBox_playSound.Name = "checkBox_playSound";
            this.toolTip.SetToolTip(this.checkBox_playSound, resources.GetString("checkBox_playSound.ToolTip"));
            this.checkBox_playSound.UseVisualStyleBackColor = true;
            // 
            // tabPage_csv
            // 
            this.tabPage_csv.AccessibleDescription = null;
            this.tabPage_csv.AccessibleName = null;
            resources.ApplyResources(this.tabPage_csv, "tabPage_csv");
            this.tabPage_csv.BackgroundImage = null;
            this.tabPage_csv.Controls.Add(this.groupBox_putColumns);
            this.tabPage_csv.Controls.Add(this.groupBox_gType);
            this.tabPage_csv.Font = null;
            this.tabPage_csv.Name = "tabPage_csv";
            this.toolTip.SetToolTip(this.tabPage_csv, resources.GetString("tabPage_csv.ToolTip"));
            this.tabPage_csv.UseVisualStyleBackColor = true;
            // 
            // groupBox_putColumns
            // 
            this.groupBox_putColumns.AccessibleDescription = null;
            this.groupBox_putColumns.AccessibleName = null;
            resources.ApplyResources(this.groupBox_putColumns, "groupBox_putColumns");
            this.groupBox_putColumns.BackgroundImage = null;
            this.groupBox_putColumns.Controls.Add(this.checkBox_dateTime);
            this.groupBox_putColumns.Controls.Add(this.checkBox_temp);
            this.groupBox_putColumns.Controls.Add(this.checkBox_humidity);
            this.groupBox_putColumns.Controls.Add(this.checkBox_resultant);
            this.groupBox_putColumns.Font = null;
            this.groupBox_putColumns.Name = "groupBox_putColumns";
            this.groupBox_putColumns.TabStop = false;
            this.toolTip.SetToolTip(this.groupBox_putColumns, resources.GetString("groupBox_putColumns.ToolTip"));
            // 
            // checkBox_dateTime
            // 
            this.checkBox_dateTime.AccessibleDescription = null;
            this.checkBox_dateTime.AccessibleName = null;
            resources.ApplyResources(this.checkBox_dateTime, "checkBox_dateTime");
            this.checkBox_dateTime.BackgroundImage = null;
            this.checkBox_dateTime.Font = null;
            this.checkBox_dateTime.Name = "checkBox_dateTime";
            this.toolTip.SetToolTip(this.checkBox_dateTime, resources.GetString("checkBox_dateTime.ToolTip"));
            this.checkBox_dateTime.UseVisualStyleBackColor = true;
            // 
            // checkBox_temp
            // 
            this.checkBox_temp.AccessibleDescription = null;
            this.checkBox_temp.AccessibleName = null;
            resources.ApplyResources(this.checkBox_temp, "checkBox_temp");
            this.checkBox_temp.BackgroundImage = null;
            this.checkBox_temp.Font = null;
            this.checkBox_temp.Name = "checkBox_temp";
            this.toolTip.SetToolTip(this.checkBox_temp, resources.GetString("checkBox_temp.ToolTip"));
            this.checkBox_temp.UseVisualStyleBackColor = true;
            // 
            // checkBox_humidity
            // 
            this.checkBox_humidity.AccessibleDescription = null;
            this.checkBox_humidity.AccessibleName = null;
            resources.ApplyResources(this.checkBox_humidity, "checkBox_humidity");
            this.checkBox_humidity.BackgroundImage = null;
            this.checkBox_humidity.Font = null;
            this.checkBox_humidity.Name = "checkBox_humidity";
            this.toolTip.SetToolTip(this.checkBox_humidity, resources.GetString("checkBox_humidity.ToolTip"));
            this.checkBox_humidity.UseVisualStyleBackColor = true;
            // 
            // checkBox_resultant
            // 
            this.checkBox_resultant.AccessibleDescription = null;
            this.checkBox_resultant.AccessibleName = null;
            resources.ApplyResources(this.checkBox_resultant, "checkBox_resultant");
            this.checkBox_resultant.BackgroundImage = null;
            this.checkBox_resultant.Font = null;
            this.checkBox_resultant.Name = "checkBox_resultant";
            this.toolTip.SetToolTip(this.checkBox_resultant, resources.GetString("checkBox_resultant.ToolTip"));
            this.checkBox_resultant.UseVisualStyleBackColor = true;
            // 
            // groupBox_gType
            // 
            this.groupBox_gType.AccessibleDescription = null;
            this.groupBox_gType.AccessibleName = null;
            resources.ApplyResources(this.groupBox_gType, "groupBox_gType");
            this.groupBox_gType.BackgroundImage = null;
            this.groupBox_gType.Controls.Add(this.radioButton_gType_Gal);
            this.groupBox_gType.Controls.Add(this.radioButton_gType_MS2);
            this.groupBox_gType.Controls.Add(this.radioButton_gType_G);
            this.groupBox_gType.Font = null;
            this.groupBox_gType.Name = "groupBox_gType";
            this.groupBox_gType.TabStop = false;
            this.toolTip.SetToolTip(this.groupBox_gType, resources.GetString("groupBox_gType.ToolTip"));
            // 
            // radioButton_gType_Gal
            // 
            this.radioButton_gType_Gal.AccessibleDescription = null;
            this.radioButton_gType_Gal.AccessibleName = null;
            resources.ApplyResources(this.radioButton_gType_Gal, "radioButton_gType_Gal");
            this.radioButton_gType_Gal.BackgroundImage = null;
            this.radioButton_gType_Gal.Font = null;
            this.radioButton_gType_Gal.Name = "radioButton_gType_Gal";
            this.radioButton_gType_Gal.TabStop = true;
            this.toolTip.SetToolTip(this.radioButton_gType_Gal, resources.GetString("radioButton_gType_Gal.ToolTip"));
            this.radioButton_gType_Gal.UseVisualStyleBackColor = true;
            // 
            // radioButton_gType_MS2
            // 
            this.radioButton_gType_MS2.AccessibleDescription = null;
            this.radioButton_gType_MS2.AccessibleName = null;
            resources.ApplyResources(this.radioButton_gType_MS2, "radioButton_gType_MS2");
            this.radioButton_gType_MS2.BackgroundImage = null;
            this.radioButton_gType_MS2.Font = null;
            this.radioButton_gType_MS2.Name = "radioButton_gType_MS2";
            this.radioButton_gType_MS2.TabStop = true;
            this.toolTip.SetToolTip(this.radioButton_gType_MS2, resources.GetString("radioButton_gType_MS2.ToolTip"));
            this.radioButton_gType_MS2.UseVisualStyleBackColor = true;
            // 
            // radioButton_gType_G
            // 
            this.radioButton_gType_G.AccessibleDescription = null;
            this.radioButton_gType_G.AccessibleName = null;
            resources.ApplyResources(this.radioButton_gType_G, "radioButton_gType_G");
            this.radioButton_gType_G.BackgroundImage = null;
            this.radioButton_gType_G.Font = null;
            this.radioButton_gType_G.Name = "radioButton_gType_G";
            this.radioButton_gType_G.TabStop = true;
            this.toolTip.SetToolTip(this.radioButton_gType_G, resources.GetString("radioButton_gType_G.ToolTip"));
            this.radioButton_gType_G.UseVisualStyleBackColor = true;
            // 
            // tabPage_file
            // 
            this.tabPage_file.AccessibleDescription = null;
            this.tabPage_file.AccessibleName = null;
            resources.ApplyResources(this.tabPage_file, "tabPage_file");
            this.tabPage_file.BackgroundImage = null;
            this.tabPage_file.Controls.Add(this.checkBox_unsaveWarn);
            this.tabPage_file.Font = null;
            this.tabPage_file.Name = "tabPage_file";
            this.toolTip.SetToolTip(this.tabPage_file, resources.GetString("tabPage_file.ToolTip"));
            this.tabPage_file.UseVisualStyleBackColor = true;
            // 
            // checkBox_unsaveWarn
            // 
            this.checkBox_unsaveWarn.AccessibleDescription = null;
            this.checkBox_unsaveWarn.AccessibleName = null;
            resources.ApplyResources(this.checkBox_unsaveWarn, "checkBox_unsaveWarn");
            this.checkBox_unsaveWarn.BackgroundImage = null;
            this.checkBox_unsaveWarn.Font = null;
            this.checkBox_unsaveWarn.Name = "checkBox_unsaveWarn";
            this.toolTip.SetToolTip(this.checkBox_unsaveWarn, resources.GetString("checkBox_unsaveWarn.ToolTip"));
            this.checkBox_unsaveWarn.UseVisualStyleBackColor = true;
            // 
            // openFileDialog
            // 
            resources.ApplyResources(this.openFileDialog, "openFileDialog");
            // 
            // tabPage_showResultant
            // 
            resources.ApplyResources(this.tabPage_showResultant, "tabPage_showResultant");
            this.tabPage_showResultant.Controls.Add(this.checkBox_showResultant);
            this.tabPage_showResultant.Name = "tabPage_showResultant";
            this.toolTip.SetToolTip(this.tabPage_showResultant, resources.GetString("tabPage_showResultant.ToolTip"));
            this.tabPage_showResultant.UseVisualStyleBackColor = true;
            // 
            // checkBox_showResultant
            // 
            resources.ApplyResources(this.checkBox_showResultant, "checkBox_showResultant");
            this.checkBox_showResultant.Name = "checkBox_showResultant";
            this.toolTip.SetToolTip(this.checkBox_showResultant, resources.GetString("checkBox_showResultant.ToolTip"));
            this.checkBox_showResultant.UseVisualStyleBackColor = true;
            // 
            // PreferenceDialog
            // 
            this.AcceptButton = this.button_ok;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.CancelButton = this.button_cancel;
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.button_cancel);
            this.Controls.Add(this.button_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PreferenceDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.Shown += new System.EventHandler(this.Preference_Shown);
            this.groupBox_fontSize.ResumeLayout(false);
            this.groupBox_fontSize.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.tabPage_general.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox_startMenu.ResumeLayout(false);
            this.groupBox_startMenu.PerformLayout();
            this.tabPage_gmen.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabPage_csv.ResumeLayout(false);
            this.groupBox_putColumns.ResumeLayout(false);
            this.groupBox_putColumns.PerformLayout();
            this.groupBox_gType.ResumeLayout(false);
            this.groupBox_gType.PerformLayout();
            this.tabPage_file.ResumeLayout(false);
            this.tabPage_file.PerformLayout();
            this.tabPage_showResultant.ResumeLayout(false);
            this.tabPage_showResultant.PerformLayout();
            this.ResumeLayout(false);

        }



        #endregion

        private System.Windows.Forms.GroupBox groupBox_fontSize;
        private System.Windows.Forms.RadioButton radioButton_large;
        private System.Windows.Forms.RadioButton radioButton_medium;
        private System.Windows.Forms.RadioButton radioButton_small;
        private System.Windows.Forms.Button button_cancel;
        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPage_general;
        private System.Windows.Forms.TabPage tabPage_csv;
        private System.Windows.Forms.GroupBox groupBox_gType;
        private System.Windows.Forms.RadioButton radioButton_gType_Gal;
        private System.Windows.Forms.RadioButton radioButton_gType_MS2;
        private System.Windows.Forms.RadioButton radioButton_gType_G;
        private System.Windows.Forms.GroupBox groupBox_putColumns;
        private System.Windows.Forms.CheckBox checkBox_dateTime;
        private System.Windows.Forms.CheckBox checkBox_temp;
        private System.Windows.Forms.CheckBox checkBox_humidity;
        private System.Windows.Forms.CheckBox checkBox_resultant;
        private System.Windows.Forms.GroupBox groupBox_startMenu;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ColorDialog colorDialog;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TabPage tabPage_file;
        private System.Windows.Forms.CheckBox checkBox_unsaveWarn;
        private System.Windows.Forms.CheckBox checkBox_easyMode;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Button button_defaultColor;
        private System.Windows.Forms.TabPage tabPage_gmen;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox checkBox_playSound;
        private System.Windows.Forms.Button button_browseSound;
        private System.Windows.Forms.TextBox textBox_soundPath;
        private System.Windows.Forms.RadioButton radioButton_customSound;
        private System.Windows.Forms.RadioButton radioButton_defaultSound;
        private System.Windows.Forms.Button button_play;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private ColorSelecterControl colorSelecterControl1;
        private ColorSelecterControl colorSelecterControl2;
        private ColorSelecterControl colorSelecterControl6;
        private ColorSelecterControl colorSelecterControl5;
        private ColorSelecterControl colorSelecterControl4;
        private ColorSelecterControl colorSelecterControl3;
        private System.Windows.Forms.TabPage tabPage_showResultant;
        private System.Windows.Forms.CheckBox checkBox_showResultant;
    }
}
