/*
 * Keeps one selected colour and shows it as a filled swatch in a picture box. The constructor
 * gives the picture box a bitmap of its own size. setColor and the dialog button both store a
 * colour and then call refresh, which paints the whole bitmap with that colour. getColor returns
 * the stored colour, which is black until it is set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GTrace
{
    /// <summary>
    /// 色選択用コントロールです。1箇所で定義しておけば修正がラクです
    /// </summary>
    public class ColorSelecterControl : UserControl
    {
        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button button_openDialog;
        private System.Windows.Forms.PictureBox pictureBox;
        private System.Windows.Forms.ColorDialog colorDialog;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColorSelecterControl));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.button_openDialog = new System.Windows.Forms.Button();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AccessibleDescription = null;
            this.tableLayoutPanel1.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.BackgroundImage = null;
            this.tableLayoutPanel1.Controls.Add(this.button_openDialog, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.pictureBox, 0, 0);
            this.tableLayoutPanel1.Font = null;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // button_openDialog
            // 
            this.button_openDialog.AccessibleDescription = null;
            this.button_openDialog.AccessibleName = null;
            resources.ApplyResources(this.button_openDialog, "button_openDialog");
            this.button_openDialog.BackgroundImage = null;
            this.button_openDialog.Font = null;
            this.button_openDialog.Name = "button_openDialog";
            this.button_openDialog.UseVisualStyleBackColor = true;
            this.button_openDialog.Click += new System.EventHandler(this.button_openDialog_Click);
            // 
            // pictureBox
            // 
            this.pictureBox.AccessibleDescription = null;
            this.pictureBox.AccessibleName = null;
            resources.ApplyResources(this.pictureBox, "pictureBox");
            this.pictureBox.BackgroundImage = null;
            this.pictureBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox.Font = null;
            this.pictureBox.ImageLocation = null;
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.TabStop = false;
            // 
            // ColorSelecterControl
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = null;
            this.Name = "ColorSelecterControl";
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// コントロールロード時の色（初期色）
        /// </summary>
        Color color = Color.FromArgb(0,0,0);

        /// <summary>
        /// 色表示用の画像を用意します
        /// </summary>
        public ColorSelecterControl()
        {
            // Must run first, because pictureBox is null until it does and its client size comes
            // from the resources applied here.
            InitializeComponent();

            Bitmap bitmap;
            Rectangle rect = pictureBox.ClientRectangle;
            // The bitmap is sized once, to the picture box as it is at construction, and is never
            // resized afterwards.
            bitmap = new Bitmap(rect.Width, pictureBox.ClientRectangle.Height);

            pictureBox.Image = bitmap;
        }

        /// <summary>
        /// 色をセットして表示を更新します
        /// </summary>
        /// <param name="inColor">選択された色</param>
        public void setColor(Color inColor)
        {
            color = inColor;
            // Without this call the stored colour changes but the swatch keeps showing the old
            // one.
            refresh();
        }

        /// <summary>
        /// 色を返します
        /// </summary>
        /// <returns>選択された色</returns>
        public Color getColor()
        {
            return color;
        }

        private void button_openDialog_Click(object sender, EventArgs e)
        {
            // The dialog opens on the current colour, so cancelling keeps it.
            colorDialog.Color = color;
            // Passing this makes the dialog modal to the form that holds this control.
            DialogResult ret = colorDialog.ShowDialog(this);
            if (ret == DialogResult.OK)
            {
                color = colorDialog.Color;
            }
            // Runs on Cancel as well and redraws the unchanged colour.
            refresh();
        }

        private void refresh()
        {
            // This draws into the bitmap made in the constructor, so that bitmap must still be the
            // picture box's image.
            Graphics g = Graphics.FromImage(pictureBox.Image);
            SolidBrush br = new SolidBrush(color);

            // 背景の描画
            g.FillRectangle(br, 0, 0, this.Width, this.Height);
            // The bitmap was changed in memory only, so the picture box is repainted here to show
            // it at once.
            pictureBox.Refresh();
            // The brush and the Graphics hold GDI resources, so both are released after each
            // paint.
            br.Dispose();
            g.Dispose();
        }
    }
}
