/*
 * Collects optional lower and upper bounds for six values and hands them back as Range objects.
 * The constructor resets all twelve boxes to the placeholder text and lists preset names from
 * MainForm.settings.config.pickUpPresets. The combo's items and that list are kept parallel, so
 * item i is preset i. TextChanged keeps each box at the placeholder, "", "-" or a parsable number,
 * and enables OK once any box differs from the placeholder. OK fills pickRanges and markOnly
 * before setting DialogResult, so the caller reads them only after an OK result. Presets are saved
 * with sentinel bounds and the gravity type, and loading converts the X, Y, Z and R bounds to the
 * current gravity type.
 */
using System.Windows.Forms;
using System;
using GTrace.Properties;

namespace GTrace
{
    /// <summary>
    /// Collects a lower and upper limit for each of six values and manages named presets stored in
    /// the shared settings.
    /// </summary>
    public class PickUpDialog : Form
    {
        private System.ComponentModel.IContainer components;
        private Button button_cancel;
        private Button button_ok;
        /// <summary>
        /// Indices 0 to 5 are x, y, z, r, t, h. They are filled only when OK is clicked, for the
        /// caller to read after DialogResult.OK.
        /// </summary>
        public Range[] pickRanges = new Range[6];
        /// <summary>
        /// Copied from checkBox_markOnly in button_ok_Click. Like pickRanges, it is meaningful only
        /// after DialogResult.OK.
        /// </summary>
        public Boolean markOnly;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private Button button_del;
        private Button button_add;
        private ComboBox comboBox_preset;
        private TextBox textBox_xLess;
        private TextBox textBox_rLess;
        private TextBox textBox_zLess;
        private TextBox textBox_yLess;
        private TextBox textBox_hLess;
        private TextBox textBox_tLess;
        private Button button_clear;
        private TextBox textBox_hMore;
        private TextBox textBox_tMore;
        private TextBox textBox_rMore;
        private TextBox textBox_zMore;
        private TextBox textBox_yMore;
        private TextBox textBox_xMore;
        /// <summary>
        /// One flag shared by all twelve boxes. textBox_Enter sets it and textBox_MouseClick clears
        /// it, so it only ever refers to the box that most recently gained focus.
        /// </summary>
        private Boolean first;
        private CheckBox checkBox_markOnly;

        /// <summary>
        /// InitializeComponent must run first, so the boxes exist and their TextChanged handlers
        /// are attached before the reset assigns the placeholder to each box.
        /// </summary>
        public PickUpDialog()
        {
            this.InitializeComponent();
            // Its sender and EventArgs are unused, so passing null is harmless.
            button_clear_Click(null, null);
            // TextChanged fires only when the text actually changes, so the last check() may have
            // run before every field was reset. OK is disabled here explicitly.
            button_ok.Enabled = false;
            // Names are added in list order, which sets up the index alignment that delete and
            // load rely on.
            foreach (Settings.PickUpPreset preset in MainForm.settings.config.pickUpPresets)
            {
                comboBox_preset.Items.Add(preset.name);
            }
        }

        /// <summary>
        /// Each Less box becomes the upper bound (max) and each More box the lower bound (min). For
        /// example, xLess "5" and xMore "-2" give pickRanges[0] with max 5 and min -2. A box left
        /// as "" or "-" fails the parse and leaves that bound as new Range() made it. Fresh Range
        /// objects mean bounds from an earlier OK don't carry over.
        /// </summary>
        private void button_ok_Click(object sender, EventArgs e)
        {
            // Only bounds whose text parses as a number are set. The others keep what new Range()
            // gives them.
            pickRanges[0] = new Range();
            Double d;
            if (Double.TryParse(textBox_xLess.Text, out d))
            {
                pickRanges[0].max = d;
            }
            if (Double.TryParse(textBox_xMore.Text, out d))
            {
                pickRanges[0].min = d;
            }

            pickRanges[1] = new Range();
            if (Double.TryParse(textBox_yLess.Text, out d))
            {
                pickRanges[1].max = d;
            }
            if (Double.TryParse(textBox_yMore.Text, out d))
            {
                pickRanges[1].min = d;
            }

            pickRanges[2] = new Range();
            if (Double.TryParse(textBox_zLess.Text, out d))
            {
                pickRanges[2].max = d;
            }
            if (Double.TryParse(textBox_zMore.Text, out d))
            {
                pickRanges[2].min = d;
            }

            pickRanges[3] = new Range();
            if (Double.TryParse(textBox_rLess.Text, out d))
            {
                pickRanges[3].max = d;
            }
            if (Double.TryParse(textBox_rMore.Text, out d))
            {
                pickRanges[3].min = d;
            }

            pickRanges[4] = new Range();
            if (Double.TryParse(textBox_tLess.Text, out d))
            {
                pickRanges[4].max = d;
            }
            if (Double.TryParse(textBox_tMore.Text, out d))
            {
                pickRanges[4].min = d;
            }

            pickRanges[5] = new Range();
            if (Double.TryParse(textBox_hLess.Text, out d))
            {
                pickRanges[5].max = d;
            }
            if (Double.TryParse(textBox_hMore.Text, out d))
            {
                pickRanges[5].min = d;
            }
            markOnly = checkBox_markOnly.Checked;
            // button_ok has no DialogResult of its own, so the dialog closes only here, after the
            // ranges are filled.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The designer also gives this button DialogResult.Cancel and makes it the form's
        /// CancelButton, so Escape closes the dialog the same way.
        /// </summary>
        private void button_cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Attached to all twelve boxes. It acts only when the box shows the placeholder, so a
        /// number already entered is kept on re-entry.
        /// </summary>
        private void textBox_Enter(object sender, EventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            // Armed on focus and consumed by the next mouse click, so only the first left click
            // after entering selects all.
            first = true;
            // Swaps the placeholder for a starting value. The choice depends on the designer Name
            // prefix, so renaming a box changes which value it gets.
            if (textBox.Text==Resources.str_PickUpDialog_NotSpecified)
            {
                // IndexOf(...) == 0 is a prefix test on the control's Name, so both tLess and
                // tMore match here.
                if (textBox.Name.IndexOf("textBox_t") == 0)
                {
                    textBox.Text = "0.0";
                }
                else if (textBox.Name.IndexOf("textBox_h") == 0)
                {
                    textBox.Text = "0";
                }
                else
                {
                    // The x, y, z and r boxes start with the entry of Compatible.gTypeFormatList
                    // chosen by the current gravity type. Loading presets uses the same index into
                    // gTypeFactorList.
                    textBox.Text = Compatible.gTypeFormatList[(Int32)MainForm.settings.config.gravityType];
                }
            }
        }

        /// <summary>
        /// Setting Text here raises TextChanged. The placeholder passes its filter, and check() is
        /// re-evaluated.
        /// </summary>
        private void textBox_Leave(object sender, EventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            // Restores the placeholder that check() and Enter compare against.
            if (textBox.Text == "")
            {
                textBox.Text = Resources.str_PickUpDialog_NotSpecified;
            }
        }

        /// <summary>
        /// Attached to all twelve boxes. Every path that changes a box, whether typing, clearing,
        /// Leave or preset loading, goes through this filter.
        /// </summary>
        private void textBox_TextChanged(object sender, EventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            // Fields 'h' take only non-negative values, so a leading minus clears the box. Setting
            // Text re-enters this handler with "", which runs check(), so returning is enough.
            if (textBox == textBox_hLess || textBox == textBox_hMore)
            {
                if (textBox.Text.Length > 0 && textBox.Text[0] == '-')
                {
                    textBox.Text = "";
                    return;
                }
            }

            // "-" and "" are let through as intermediate states while typing. Any other unparsable
            // text clears the whole box, not just the last character.
            if (textBox.Text != "-" && textBox.Text != "" && textBox.Text != Resources.str_PickUpDialog_NotSpecified)
            {
                // TryParse uses the current culture, the same culture ToString uses when presets
                // are loaded into the boxes. So loaded values parse back to the same numbers.
                Double num = 0;
                if (!Double.TryParse(textBox.Text, out num))
                {
                    textBox.Text = "";
                    return;
                }
            }
            // check() compares only against the placeholder, so a box holding "" or "-" also
            // enables OK, while on OK that box leaves its bound unset.
            button_ok.Enabled = check();
        }

        /// <summary>
        /// True when at least one of the twelve fields holds anything other than the placeholder.
        /// </summary>
        private Boolean check()
        {
            if (textBox_xLess.Text == Resources.str_PickUpDialog_NotSpecified
                && textBox_xMore.Text == Resources.str_PickUpDialog_NotSpecified
                && textBox_yMore.Text == Resources.str_PickUpDialog_NotSpecified
                && textBox_yLess.Text == Resources.str_PickUpDialog_NotSpecified
                && textBox_zMore.Text == Resources.str_PickUpDialog_NotSpecified
                && textBox_zLess.Text == Resources.str_PickUpDialog_NotSpecified
                && textBox_rMore.Text == Resources.str_PickUpDialog_NotSpecified
                && textBox_rLess.Text == Resources.str_PickUpDialog_NotSpecified
                && textBox_tMore.Text == Resources.str_PickUpDialog_NotSpecified
                && textBox_tLess.Text == Resources.str_PickUpDialog_NotSpecified
                && textBox_hMore.Text == Resources.str_PickUpDialog_NotSpecified
                && textBox_hLess.Text == Resources.str_PickUpDialog_NotSpecified)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// When a box gains focus, Enter has already armed first, so the first left click selects
        /// the whole entry instead of placing the caret.
        /// </summary>
        private void textBox_MouseClick(object sender, MouseEventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            if (e.Button == MouseButtons.Left)
            {
                if (first)
                    textBox.SelectAll();
            }
            // Cleared after any button, so a right click also ends the select-all chance.
            first = false;
        }

        /// <summary>
        /// Each assignment raises TextChanged. The placeholder passes the filter and every box's
        /// call updates button_ok.Enabled. The check box and combo selection are left untouched.
        /// </summary>
        private void button_clear_Click(object sender, EventArgs e)
        {
            textBox_xLess.Text = Resources.str_PickUpDialog_NotSpecified;
            textBox_xMore.Text = Resources.str_PickUpDialog_NotSpecified;
            textBox_yMore.Text = Resources.str_PickUpDialog_NotSpecified;
            textBox_yLess.Text = Resources.str_PickUpDialog_NotSpecified;
            textBox_zMore.Text = Resources.str_PickUpDialog_NotSpecified;
            textBox_zLess.Text = Resources.str_PickUpDialog_NotSpecified;
            textBox_rMore.Text = Resources.str_PickUpDialog_NotSpecified;
            textBox_rLess.Text = Resources.str_PickUpDialog_NotSpecified;
            textBox_tMore.Text = Resources.str_PickUpDialog_NotSpecified;
            textBox_tLess.Text = Resources.str_PickUpDialog_NotSpecified;
            textBox_hMore.Text = Resources.str_PickUpDialog_NotSpecified;
            textBox_hLess.Text = Resources.str_PickUpDialog_NotSpecified;
        }

        /// <summary>
        /// Saves the current boxes as a new preset. Example: xLess "5" with xMore still the
        /// placeholder gives add(0, Double.MinValue, 5), so the lower bound reads as unspecified
        /// when loaded.
        /// </summary>
        private void button_add_Click(object sender, EventArgs e)
        {
            Settings.PickUpPreset preset = new Settings.PickUpPreset();
            Double less, more;
            // A missing bound is saved as Double.MaxValue (upper) or Double.MinValue (lower, the
            // most negative double). Loading tests for these exact values to leave the field
            // unspecified.
            if (!Double.TryParse(textBox_xLess.Text, out less))
                less = Double.MaxValue;
            if (!Double.TryParse(textBox_xMore.Text, out more))
                more = Double.MinValue;
            // Arguments are index, lower bound, upper bound.
            preset.add(0, more, less);

            if (!Double.TryParse(textBox_yLess.Text, out less))
                less = Double.MaxValue;
            if (!Double.TryParse(textBox_yMore.Text, out more))
                more = Double.MinValue;
            preset.add(1, more, less);

            if (!Double.TryParse(textBox_zLess.Text, out less))
                less = Double.MaxValue;
            if (!Double.TryParse(textBox_zMore.Text, out more))
                more = Double.MinValue;
            preset.add(2, more, less);

            if (!Double.TryParse(textBox_rLess.Text, out less))
                less = Double.MaxValue;
            if (!Double.TryParse(textBox_rMore.Text, out more))
                more = Double.MinValue;
            preset.add(3, more, less);

            if (!Double.TryParse(textBox_tLess.Text, out less))
                less = Double.MaxValue;
            if (!Double.TryParse(textBox_tMore.Text, out more))
                more = Double.MinValue;
            preset.add(4, more, less);

            if (!Double.TryParse(textBox_hLess.Text, out less))
                less = Double.MaxValue;
            if (!Double.TryParse(textBox_hMore.Text, out more))
                more = Double.MinValue;
            preset.add(5, more, less);

            // Uses the combo's edit text, so a name typed into the combo becomes the preset's
            // name.
            preset.name = comboBox_preset.Text;
            // Stores the unit type in effect when saving, so loading can convert to whatever type
            // is active then.
            preset.gType = MainForm.settings.config.gravityType;
            // List.Add appends at the end, as Items.Add does below, which keeps the two lists
            // aligned index for index.
            MainForm.settings.config.pickUpPresets.Add(preset);
            // Setting SelectedIndex raises SelectedIndexChanged, which reloads the fields from the
            // new preset, already rounded to 3 places. Names are not checked, so an empty or
            // duplicate name is added as a new entry.
            Int32 index = comboBox_preset.Items.Add(preset.name);
            comboBox_preset.SelectedIndex = index;
        }

        /// <summary>
        /// Without a selection there is no index to remove, so nothing changes. The boxes keep
        /// their values after a delete.
        /// </summary>
        private void button_del_Click(object sender, EventArgs e)
        {
            if (comboBox_preset.SelectedItem == null)
                return;
            // Combo items and pickUpPresets are parallel lists. The settings entry must go first,
            // because removing the combo item changes SelectedIndex.
            MainForm.settings.config.pickUpPresets.RemoveAt(comboBox_preset.SelectedIndex);
            comboBox_preset.Items.RemoveAt(comboBox_preset.SelectedIndex);
        }

        /// <summary>
        /// Fills the boxes from the selected preset. It also runs when button_add_Click selects the
        /// new entry.
        /// </summary>
        private void comboBox_preset_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox_preset.SelectedItem == null)
                return;
            // Resetting first makes every bound the preset does not set show the placeholder, not
            // a value left from an earlier preset.
            button_clear_Click(null, null);
            // Relies on the same index alignment the constructor builds.
            Settings.PickUpPreset preset = MainForm.settings.config.pickUpPresets[comboBox_preset.SelectedIndex];
            // Indices 0 to 5 are matched to the GraphColumn constants in the switch. The test i <=
            // GraphColumn.RESULTANT treats every index up to RESULTANT as an acceleration bound.
            for (Int32 i = 0; i < 6; i++)
            {
                // A null entry means that index holds no range and its fields stay unspecified.
                if (preset[i] != null)
                {
                    // Converts each saved acceleration bound (X, Y, Z, R) from the preset's units
                    // to the current ones: divide by the preset's factor, multiply by the current
                    // factor, round to 3 places. For example, 2 saved with factor 4 and shown with
                    // factor 10 becomes 2 / 4 * 10 = 5. Temperature and humidity keep their values.
                    // The MaxValue/MinValue sentinels are skipped so they still mean "no bound".
                    Range r = new Range(preset[i]);
                    if (i <= GraphColumn.RESULTANT && r.max != Double.MaxValue)
                    {
                        r.max /= Compatible.gTypeFactorList[(Int32)preset.gType];
                        r.max *= Compatible.gTypeFactorList[(Int32)MainForm.settings.config.gravityType];
                        r.max = Math.Round(r.max, 3);
                    }
                    if (i <= GraphColumn.RESULTANT && r.min != Double.MinValue)
                    {
                        r.min /= Compatible.gTypeFactorList[(Int32)preset.gType];
                        r.min *= Compatible.gTypeFactorList[(Int32)MainForm.settings.config.gravityType];
                        r.min = Math.Round(r.min, 3);
                    }

                    // Each Text assignment passes through textBox_TextChanged, so values written
                    // here are filtered like typed ones. A negative loaded into an h box is
                    // cleared there.
                    switch (i)
                    {
                        case GraphColumn.X:
                            if (r.max != Double.MaxValue)
                                textBox_xLess.Text = r.max.ToString();
                            if(r.min != Double.MinValue)
                                textBox_xMore.Text = r.min.ToString();
                            break;
                        case GraphColumn.Y:
                            if (r.max != Double.MaxValue)
                                textBox_yLess.Text = r.max.ToString();
                            if (r.min != Double.MinValue)
                                textBox_yMore.Text = r.min.ToString();
                            break;
                        case GraphColumn.Z:
                            if (r.max != Double.MaxValue)
                                textBox_zLess.Text = r.max.ToString();
                            if (r.min != Double.MinValue)
                                textBox_zMore.Text = r.min.ToString();
                            break;
                        case GraphColumn.RESULTANT:
                            if (r.max != Double.MaxValue)
                                textBox_rLess.Text = r.max.ToString();
                            if (r.min != Double.MinValue)
                                textBox_rMore.Text = r.min.ToString();
                            break;
                        case GraphColumn.TEMP:
                            if (r.max != Double.MaxValue)
                                textBox_tLess.Text = r.max.ToString();
                            if (r.min != Double.MinValue)
                                textBox_tMore.Text = r.min.ToString();
                            break;
                        case GraphColumn.HUMIDITY:
                            if (r.max != Double.MaxValue)
                                textBox_hLess.Text = r.max.ToString();
                            if (r.min != Double.MinValue)
                                textBox_hMore.Text = r.min.ToString();
                            break;
                        // An index matching no GraphColumn constant writes nothing, and its boxes
                        // keep the placeholder.
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Disposes the designer container if one was created, then lets Form release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows

        /// <summary>
        /// Designer layout. Label text and positions come from the form's resource file through
        /// ApplyResources. The twelve boxes share the same TextChanged, Leave, MouseClick and Enter
        /// handlers, which tell boxes apart by sender. The form is a fixed dialog with OK as
        /// AcceptButton and Cancel as CancelButton.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.Label label1;
            System.Windows.Forms.Label label2;
            System.Windows.Forms.Label label4;
            System.Windows.Forms.Label label6;
            System.Windows.Forms.Label label8;
            System.Windows.Forms.Label label10;
            System.Windows.Forms.Label label12;
            System.Windows.Forms.Label label18;
            System.Windows.Forms.Label label3;
            System.Windows.Forms.Label label5;
            System.Windows.Forms.Label label7;
            System.Windows.Forms.Label label9;
            System.Windows.Forms.Label label11;
            System.Windows.Forms.Label label13;
            System.Windows.Forms.Label label14;
            System.Windows.Forms.Label label15;
            System.Windows.Forms.Label label16;
            System.Windows.Forms.Label label17;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PickUpDialog));
            this.button_cancel = new System.Windows.Forms.Button();
            this.button_ok = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.button_del = new System.Windows.Forms.Button();
            this.button_add = new System.Windows.Forms.Button();
            this.comboBox_preset = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.checkBox_markOnly = new System.Windows.Forms.CheckBox();
            this.textBox_hMore = new System.Windows.Forms.TextBox();
            this.textBox_tMore = new System.Windows.Forms.TextBox();
            this.textBox_rMore = new System.Windows.Forms.TextBox();
            this.textBox_zMore = new System.Windows.Forms.TextBox();
            this.textBox_yMore = new System.Windows.Forms.TextBox();
            this.textBox_xMore = new System.Windows.Forms.TextBox();
            this.button_clear = new System.Windows.Forms.Button();
            this.textBox_hLess = new System.Windows.Forms.TextBox();
            this.textBox_tLess = new System.Windows.Forms.TextBox();
            this.textBox_rLess = new System.Windows.Forms.TextBox();
            this.textBox_zLess = new System.Windows.Forms.TextBox();
            this.textBox_yLess = new System.Windows.Forms.TextBox();
            this.textBox_xLess = new System.Windows.Forms.TextBox();
            label1 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            label8 = new System.Windows.Forms.Label();
            label10 = new System.Windows.Forms.Label();
            label12 = new System.Windows.Forms.Label();
            label18 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            label7 = new System.Windows.Forms.Label();
            label9 = new System.Windows.Forms.Label();
            label11 = new System.Windows.Forms.Label();
            label13 = new System.Windows.Forms.Label();
            label14 = new System.Windows.Forms.Label();
            label15 = new System.Windows.Forms.Label();
            label16 = new System.Windows.Forms.Label();
            label17 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(label2, "label2");
            label2.Name = "label2";
            // 
            // label4
            // 
            resources.ApplyResources(label4, "label4");
            label4.Name = "label4";
            // 
            // label6
            // 
            resources.ApplyResources(label6, "label6");
            label6.Name = "label6";
            // 
            // label8
            // 
            resources.ApplyResources(label8, "label8");
            label8.Name = "label8";
            // 
            // label10
            // 
            resources.ApplyResources(label10, "label10");
            label10.Name = "label10";
            // 
            // label12
            // 
            resources.ApplyResources(label12, "label12");
            label12.Name = "label12";
            // 
            // label18
            // 
            resources.ApplyResources(label18, "label18");
            label18.Name = "label18";
            // 
            // label3
            // 
            resources.ApplyResources(label3, "label3");
            label3.Name = "label3";
            // 
            // label5
            // 
            resources.ApplyResources(label5, "label5");
            label5.Name = "label5";
            // 
            // label7
            // 
            resources.ApplyResources(label7, "label7");
            label7.Name = "label7";
            // 
            // label9
            // 
            resources.ApplyResources(label9, "label9");
            label9.Name = "label9";
            // 
            // label11
            // 
            resources.ApplyResources(label11, "label11");
            label11.Name = "label11";
            // 
            // label13
            // 
            resources.ApplyResources(label13, "label13");
            label13.Name = "label13";
            // 
            // label14
            // 
            resources.ApplyResources(label14, "label14");
            label14.Name = "label14";
            // 
            // label15
            // 
            resources.ApplyResources(label15, "label15");
            label15.Name = "label15";
            // 
            // label16
            // 
            resources.ApplyResources(label16, "label16");
            label16.Name = "label16";
            // 
            // label17
            // 
            resources.ApplyResources(label17, "label17");
            label17.Name = "label17";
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
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.button_del);
            this.groupBox1.Controls.Add(this.button_add);
            this.groupBox1.Controls.Add(this.comboBox_preset);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // button_del
            // 
            resources.ApplyResources(this.button_del, "button_del");
            this.button_del.Name = "button_del";
            this.button_del.UseVisualStyleBackColor = true;
            this.button_del.Click += new System.EventHandler(this.button_del_Click);
            // 
            // button_add
            // 
            resources.ApplyResources(this.button_add, "button_add");
            this.button_add.Name = "button_add";
            this.button_add.UseVisualStyleBackColor = true;
            this.button_add.Click += new System.EventHandler(this.button_add_Click);
            // 
            // comboBox_preset
            // 
            resources.ApplyResources(this.comboBox_preset, "comboBox_preset");
            this.comboBox_preset.FormattingEnabled = true;
            this.comboBox_preset.Name = "comboBox_preset";
            this.comboBox_preset.SelectedIndexChanged += new System.EventHandler(this.comboBox_preset_SelectedIndexChanged);
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(label16);
            this.groupBox2.Controls.Add(label17);
            this.groupBox2.Controls.Add(label14);
            this.groupBox2.Controls.Add(label15);
            this.groupBox2.Controls.Add(label11);
            this.groupBox2.Controls.Add(label13);
            this.groupBox2.Controls.Add(label7);
            this.groupBox2.Controls.Add(label9);
            this.groupBox2.Controls.Add(label3);
            this.groupBox2.Controls.Add(label5);
            this.groupBox2.Controls.Add(this.checkBox_markOnly);
            this.groupBox2.Controls.Add(label18);
            this.groupBox2.Controls.Add(this.textBox_hMore);
            this.groupBox2.Controls.Add(this.textBox_tMore);
            this.groupBox2.Controls.Add(this.textBox_rMore);
            this.groupBox2.Controls.Add(this.textBox_zMore);
            this.groupBox2.Controls.Add(this.textBox_yMore);
            this.groupBox2.Controls.Add(this.textBox_xMore);
            this.groupBox2.Controls.Add(this.button_clear);
            this.groupBox2.Controls.Add(this.textBox_hLess);
            this.groupBox2.Controls.Add(label12);
            this.groupBox2.Controls.Add(this.textBox_tLess);
            this.groupBox2.Controls.Add(label10);
            this.groupBox2.Controls.Add(this.textBox_rLess);
            this.groupBox2.Controls.Add(label8);
            this.groupBox2.Controls.Add(this.textBox_zLess);
            this.groupBox2.Controls.Add(label6);
            this.groupBox2.Controls.Add(this.textBox_yLess);
            this.groupBox2.Controls.Add(label4);
            this.groupBox2.Controls.Add(label2);
            this.groupBox2.Controls.Add(this.textBox_xLess);
            this.groupBox2.Controls.Add(label1);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // checkBox_markOnly
            // 
            resources.ApplyResources(this.checkBox_markOnly, "checkBox_markOnly");
            this.checkBox_markOnly.Name = "checkBox_markOnly";
            this.checkBox_markOnly.UseVisualStyleBackColor = true;
            // 
            // textBox_hMore
            // 
            resources.ApplyResources(this.textBox_hMore, "textBox_hMore");
            this.textBox_hMore.Name = "textBox_hMore";
            this.textBox_hMore.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBox_hMore.Leave += new System.EventHandler(this.textBox_Leave);
            this.textBox_hMore.MouseClick += new System.Windows.Forms.MouseEventHandler(this.textBox_MouseClick);
            this.textBox_hMore.Enter += new System.EventHandler(this.textBox_Enter);
            // 
            // textBox_tMore
            // 
            resources.ApplyResources(this.textBox_tMore, "textBox_tMore");
            this.textBox_tMore.Name = "textBox_tMore";
            this.textBox_tMore.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBox_tMore.Leave += new System.EventHandler(this.textBox_Leave);
            this.textBox_tMore.MouseClick += new System.Windows.Forms.MouseEventHandler(this.textBox_MouseClick);
            this.textBox_tMore.Enter += new System.EventHandler(this.textBox_Enter);
            // 
            // textBox_rMore
            // 
            resources.ApplyResources(this.textBox_rMore, "textBox_rMore");
            this.textBox_rMore.Name = "textBox_rMore";
            this.textBox_rMore.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBox_rMore.Leave += new System.EventHandler(this.textBox_Leave);
            this.textBox_rMore.MouseClick += new System.Windows.Forms.MouseEventHandler(this.textBox_MouseClick);
            this.textBox_rMore.Enter += new System.EventHandler(this.textBox_Enter);
            // 
            // textBox_zMore
            // 
            resources.ApplyResources(this.textBox_zMore, "textBox_zMore");
            this.textBox_zMore.Name = "textBox_zMore";
            this.textBox_zMore.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBox_zMore.Leave += new System.EventHandler(this.textBox_Leave);
            this.textBox_zMore.MouseClick += new System.Windows.Forms.MouseEventHandler(this.textBox_MouseClick);
            this.textBox_zMore.Enter += new System.EventHandler(this.textBox_Enter);
            // 
            // textBox_yMore
            // 
            resources.ApplyResources(this.textBox_yMore, "textBox_yMore");
            this.textBox_yMore.Name = "textBox_yMore";
            this.textBox_yMore.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBox_yMore.Leave += new System.EventHandler(this.textBox_Leave);
            this.textBox_yMore.MouseClick += new System.Windows.Forms.MouseEventHandler(this.textBox_MouseClick);
            this.textBox_yMore.Enter += new System.EventHandler(this.textBox_Enter);
            // 
            // textBox_xMore
            // 
            resources.ApplyResources(this.textBox_xMore, "textBox_xMore");
            this.textBox_xMore.Name = "textBox_xMore";
            this.textBox_xMore.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBox_xMore.Leave += new System.EventHandler(this.textBox_Leave);
            this.textBox_xMore.MouseClick += new System.Windows.Forms.MouseEventHandler(this.textBox_MouseClick);
            this.textBox_xMore.Enter += new System.EventHandler(this.textBox_Enter);
            // 
            // button_clear
            // 
            resources.ApplyResources(this.button_clear, "button_clear");
            this.button_clear.Name = "button_clear";
            this.button_clear.UseVisualStyleBackColor = true;
            this.button_clear.Click += new System.EventHandler(this.button_clear_Click);
            // 
            // textBox_hLess
            // 
            resources.ApplyResources(this.textBox_hLess, "textBox_hLess");
            this.textBox_hLess.Name = "textBox_hLess";
            this.textBox_hLess.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBox_hLess.Leave += new System.EventHandler(this.textBox_Leave);
            this.textBox_hLess.MouseClick += new System.Windows.Forms.MouseEventHandler(this.textBox_MouseClick);
            this.textBox_hLess.Enter += new System.EventHandler(this.textBox_Enter);
            // 
            // textBox_tLess
            // 
            resources.ApplyResources(this.textBox_tLess, "textBox_tLess");
            this.textBox_tLess.Name = "textBox_tLess";
            this.textBox_tLess.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBox_tLess.Leave += new System.EventHandler(this.textBox_Leave);
            this.textBox_tLess.MouseClick += new System.Windows.Forms.MouseEventHandler(this.textBox_MouseClick);
            this.textBox_tLess.Enter += new System.EventHandler(this.textBox_Enter);
            // 
            // textBox_rLess
            // 
            resources.ApplyResources(this.textBox_rLess, "textBox_rLess");
            this.textBox_rLess.Name = "textBox_rLess";
            this.textBox_rLess.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBox_rLess.Leave += new System.EventHandler(this.textBox_Leave);
            this.textBox_rLess.MouseClick += new System.Windows.Forms.MouseEventHandler(this.textBox_MouseClick);
            this.textBox_rLess.Enter += new System.EventHandler(this.textBox_Enter);
            // 
            // textBox_zLess
            // 
            resources.ApplyResources(this.textBox_zLess, "textBox_zLess");
            this.textBox_zLess.Name = "textBox_zLess";
            this.textBox_zLess.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBox_zLess.Leave += new System.EventHandler(this.textBox_Leave);
            this.textBox_zLess.MouseClick += new System.Windows.Forms.MouseEventHandler(this.textBox_MouseClick);
            this.textBox_zLess.Enter += new System.EventHandler(this.textBox_Enter);
            // 
            // textBox_yLess
            // 
            resources.ApplyResources(this.textBox_yLess, "textBox_yLess");
            this.textBox_yLess.Name = "textBox_yLess";
            this.textBox_yLess.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBox_yLess.Leave += new System.EventHandler(this.textBox_Leave);
            this.textBox_yLess.MouseClick += new System.Windows.Forms.MouseEventHandler(this.textBox_MouseClick);
            this.textBox_yLess.Enter += new System.EventHandler(this.textBox_Enter);
            // 
            // textBox_xLess
            // 
            resources.ApplyResources(this.textBox_xLess, "textBox_xLess");
            this.textBox_xLess.Name = "textBox_xLess";
            this.textBox_xLess.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBox_xLess.Leave += new System.EventHandler(this.textBox_Leave);
            this.textBox_xLess.MouseClick += new System.Windows.Forms.MouseEventHandler(this.textBox_MouseClick);
            this.textBox_xLess.Enter += new System.EventHandler(this.textBox_Enter);
            // 
            // PickUpDialog
            // 
            this.AcceptButton = this.button_ok;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_cancel;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.button_cancel);
            this.Controls.Add(this.button_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PickUpDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
