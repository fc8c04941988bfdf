/*
 * Swaps a button's image while the mouse is over it or pressed, and restores the original image
 * when the mouse leaves.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GTrace
{
    /// <summary>
    /// マウスが乗ったとき・押したときに画像を差し替えるボタン。null の画像は差し替えない。
    /// </summary>
    public class ImageButton : Button
    {
        private Image normalImage;

        public Image OverImage { get; set; }
        public Image PressedImage { get; set; }

        protected override void OnMouseEnter(EventArgs e)
        {
            showImage(OverImage);
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            showImage(null);
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            showImage(PressedImage);
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            showImage(OverImage);
            base.OnMouseUp(e);
        }

        private void showImage(Image image)
        {
            // The first swap records whatever Image held at that moment as the image to restore; a
            // null OverImage or PressedImage falls back to it, so the button keeps its normal
            // look.
            if (normalImage == null) normalImage = Image;
            Image = image ?? normalImage;
        }
    }
}
