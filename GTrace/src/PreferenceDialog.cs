/*
 * Lets the user view and edit the application settings held in MainForm.settings.config. When the
 * dialog is first displayed, Preference_Shown copies each setting into its control. The OK handler
 * copies every control back into that same config object and sets DialogResult.OK, while Cancel
 * only sets DialogResult.Cancel, so no edits are applied. The default-colour, browse and play
 * buttons act only on the controls, so nothing reaches the config until OK is pressed. No code
 * here saves the settings to storage.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Media;

namespace GTrace
{
    public partial class PreferenceDialog : Form
    {
        /// <summary>
        /// Builds the controls through the designer-generated InitializeComponent; they keep their
        /// designer defaults until the Shown handler fills them.
        /// </summary>
        public PreferenceDialog()
        {
            InitializeComponent();

        }

        //フォームが表示された時
        private void Preference_Shown(object sender, EventArgs e)
        {
            // Check boxes here are only ever set to true, so a false setting leaves the box in the
            // state the designer gave it.
            if (MainForm.settings.config.easyMode)
            {
                checkBox_easyMode.Checked = true;
            }


            // A fontSize value matching none of the three cases leaves all three radio buttons as
            // the designer set them.
            switch (MainForm.settings.config.fontSize)
            {
                case FontSize.SMALL:
                    radioButton_small.Checked = true;
                    break;
                case FontSize.MEDIUM:
                    radioButton_medium.Checked = true;
                    break;
                case FontSize.LARGE:
                    radioButton_large.Checked = true;
                    break;
            }


            //スタートメニュー
            checkBox1.Checked = MainForm.settings.config.animateIcon;

            // At least six entries are expected, one per colour selector; fewer raise
            // IndexOutOfRangeException. Each entry is parsed by ColorTranslator.FromHtml, so
            // "#FF0000" gives red, and a string it cannot parse throws.
            string[] hexes = MainForm.settings.config.startMenuColors;
            colorSelecterControl1.setColor(ColorTranslator.FromHtml(hexes[0]));
            colorSelecterControl2.setColor(ColorTranslator.FromHtml(hexes[1]));
            colorSelecterControl3.setColor(ColorTranslator.FromHtml(hexes[2]));
            colorSelecterControl4.setColor(ColorTranslator.FromHtml(hexes[3]));
            colorSelecterControl5.setColor(ColorTranslator.FromHtml(hexes[4]));
            colorSelecterControl6.setColor(ColorTranslator.FromHtml(hexes[5]));    

            
            checkBox_playSound.Checked = MainForm.settings.config.playConnectionSound;
            // Both radio buttons are set from the one flag, so exactly one of them ends up
            // checked.
            radioButton_defaultSound.Checked = MainForm.settings.config.defaultConnectionSound;
            radioButton_customSound.Checked = !MainForm.settings.config.defaultConnectionSound;
            textBox_soundPath.Text = MainForm.settings.config.connectionSoundPath;

            //CSV
            switch (MainForm.settings.config.csvSettings.gType)
            {
                case GravityType.G:
                    radioButton_gType_G.Checked = true;
                    break;
                case GravityType.GAL:
                    radioButton_gType_Gal.Checked = true;
                    break;
                case GravityType.METER_PER_SECOND_SQUARED:
                    radioButton_gType_MS2.Checked = true;
                    break;
            }

            // Each CSV column flag is loaded the same way: checked only when the setting is true.
            if (MainForm.settings.config.csvSettings.putDateTime)
            {
                checkBox_dateTime.Checked = true;
            }
            if (MainForm.settings.config.csvSettings.putHumidity)
            {
                checkBox_humidity.Checked = true;
            }
            if (MainForm.settings.config.csvSettings.putTemp)
            {
                checkBox_temp.Checked = true;
            }
            if (MainForm.settings.config.csvSettings.putResultant)
            {
                checkBox_resultant.Checked = true;
            }

            //ファイル
            if (MainForm.settings.config.unsaveWarn)
            {
                checkBox_unsaveWarn.Checked = true;
            }        

            if (MainForm.settings.config.showResultant)
            {
                checkBox_showResultant.Checked = true;
            }        
        }

        /// <summary>
        /// Writes every control straight into the shared config object, overwriting the previous
        /// values even if nothing was changed.
        /// </summary>
        private void button_ok_Click(object sender, EventArgs e)
        {
            if (checkBox_easyMode.Checked)
            {
                MainForm.settings.config.easyMode = true;
            }
            else
            {
                MainForm.settings.config.easyMode = false;
            }


            //フォントサイズ
            if (radioButton_small.Checked)
            {
                // Radio buttons in one GroupBox are mutually exclusive, so at most one of these
                // three assignments runs; if none is checked, the previous fontSize is kept.
                MainForm.settings.config.fontSize = FontSize.SMALL;
            }
            if (radioButton_medium.Checked)
            {
                MainForm.settings.config.fontSize = FontSize.MEDIUM;
            }
            if (radioButton_large.Checked)
            {
                MainForm.settings.config.fontSize = FontSize.LARGE;
            }



            //スタートメニュー

            MainForm.settings.config.animateIcon = checkBox1.Checked;

            // Stores the Color values of the six selectors into colors2, index 0 to 5 in the same
            // order the selectors were filled.
            MainForm.settings.config.colors2[0] = colorSelecterControl1.getColor();
            MainForm.settings.config.colors2[1] = colorSelecterControl2.getColor();
            MainForm.settings.config.colors2[2] = colorSelecterControl3.getColor();
            MainForm.settings.config.colors2[3] = colorSelecterControl4.getColor();
            MainForm.settings.config.colors2[4] = colorSelecterControl5.getColor();
            MainForm.settings.config.colors2[5] = colorSelecterControl6.getColor();


            MainForm.settings.config.playConnectionSound = checkBox_playSound.Checked;

            // Only the default radio button is tested, so the flag is false whenever it is
            // unchecked, even if neither button is checked.
            if (radioButton_defaultSound.Checked)
            {
                MainForm.settings.config.defaultConnectionSound = true;
            }
            else
            {
                MainForm.settings.config.defaultConnectionSound = false; 
            }

            MainForm.settings.config.connectionSoundPath = textBox_soundPath.Text;


            //CSV

            if (radioButton_gType_G.Checked)
            {
                // Same rule as font size: if none of the three unit buttons is checked, gType
                // keeps its old value.
                MainForm.settings.config.csvSettings.gType = GravityType.G;
            }
            if (radioButton_gType_Gal.Checked)
            {
                MainForm.settings.config.csvSettings.gType = GravityType.GAL;
            }
            if (radioButton_gType_MS2.Checked)
            {
                MainForm.settings.config.csvSettings.gType = GravityType.METER_PER_SECOND_SQUARED;
            }        
            
            if (checkBox_dateTime.Checked)
            {
                MainForm.settings.config.csvSettings.putDateTime = true; 
            }
            else
            {
                MainForm.settings.config.csvSettings.putDateTime = false;
            }           
            
            if (checkBox_humidity.Checked)
            {
                MainForm.settings.config.csvSettings.putHumidity = true; 
            }
            else
            {
                MainForm.settings.config.csvSettings.putHumidity = false;
            }
            
            if (checkBox_temp.Checked)
            {
                MainForm.settings.config.csvSettings.putTemp = true;
            }
            else
            {
                MainForm.settings.config.csvSettings.putTemp = false;
            }

            if (checkBox_resultant.Checked)
            {
                MainForm.settings.config.csvSettings.putResultant = true;
            }
            else
            {
                MainForm.settings.config.csvSettings.putResultant = false;
            }

            //ファイル
            if (checkBox_unsaveWarn.Checked)
            {
                MainForm.settings.config.unsaveWarn = true;
            }
            else
            {
                MainForm.settings.config.unsaveWarn = false;
            }

            if (checkBox_showResultant.Checked)
            {
                MainForm.settings.config.showResultant = true;
            }
            else
            {
                MainForm.settings.config.showResultant = false;
            }



            // Assigning DialogResult on a form shown with ShowDialog closes it and hands this
            // value back to the caller.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The designer also sets this button's DialogResult to Cancel and makes it the form's
        /// CancelButton, so pressing Esc takes the same path; no config field is touched.
        /// </summary>
        private void button_cancel_Click(object sender, EventArgs e)
        {
            //変更は受け入れない
            DialogResult = DialogResult.Cancel;
        }

        private void checkBox_comPatGScn_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void button_defaultColor_Click(object sender, EventArgs e)
        {
            // Resets only the six selectors, which need at least six entries here; the config
            // changes only if OK is pressed afterwards.
            Color[] colors = Settings.DEFAULT_STARTMENU_COLORS;
            colorSelecterControl1.setColor(colors[0]);
            colorSelecterControl2.setColor(colors[1]);
            colorSelecterControl3.setColor(colors[2]);
            colorSelecterControl4.setColor(colors[3]);
            colorSelecterControl5.setColor(colors[4]);
            colorSelecterControl6.setColor(colors[5]);
        }

        private void button_browseSound_Click(object sender, EventArgs e)
        {
            DialogResult dr = openFileDialog.ShowDialog(this);

            if (dr == DialogResult.OK)
            {
                textBox_soundPath.Text = openFileDialog.FileName;
                // Picking a file also checks the custom radio button, which unchecks the default
                // one because both sit in the same group box.
                radioButton_customSound.Checked = true;
            }
        }

        private void button_play_Click(object sender, EventArgs e)
        {
            // Plays the current choice without storing anything, so the user can test it before
            // pressing OK; SoundPlayer.Play returns at once and plays in the background.
            if (radioButton_defaultSound.Checked)
            {
                Stream stream = Properties.Resources.succ;
                SoundPlayer player = new SoundPlayer(stream);
                player.Play();

            }
            else
            {
                // A missing or empty path does nothing instead of raising an error.
                if (System.IO.File.Exists(textBox_soundPath.Text))
                {
                    SoundPlayer player = new SoundPlayer(textBox_soundPath.Text);
                    player.Play();
                }
            }
        }
    }
}
