// Stand-in for OpenTK.GLControl, which NuGet's OpenTK 2.0.0 does not carry.
// It renders through a hidden OpenTK window of the control's size: the GL context is created,
// made current and its entry points loaded when the control's handle is created, before any GL
// call. SwapBuffers reads the frame back with GL.ReadPixels and draws it on the control.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;

namespace OpenTK
{
    public class GLControl : UserControl
    {
        NativeWindow window;
        GraphicsContext context;

        protected override void OnHandleCreated(EventArgs e)
        {
            window = new NativeWindow(Math.Max(Width, 1), Math.Max(Height, 1), "", GameWindowFlags.Default,
                                      GraphicsMode.Default, DisplayDevice.Default);
            context = new GraphicsContext(GraphicsMode.Default, window.WindowInfo);
            context.MakeCurrent(window.WindowInfo);
            context.LoadAll();
            base.OnHandleCreated(e);
        }

        protected override void OnResize(EventArgs e)
        {
            if (window != null)
            {
                window.ClientSize = new Size(Math.Max(Width, 1), Math.Max(Height, 1));
            }
            base.OnResize(e);
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (context == null)
            {
                base.OnPaintBackground(e);
            }
        }

        public void SwapBuffers()
        {
            int w = Math.Min(Width, window.ClientSize.Width);
            int h = Math.Min(Height, window.ClientSize.Height);
            if (w <= 0 || h <= 0)
            {
                return;
            }
            using (Bitmap frame = new Bitmap(w, h, System.Drawing.Imaging.PixelFormat.Format32bppArgb))
            {
                BitmapData data = frame.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.WriteOnly,
                                                 System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                GL.ReadPixels(0, 0, w, h, OpenTK.Graphics.OpenGL.PixelFormat.Bgra, PixelType.UnsignedByte, data.Scan0);
                frame.UnlockBits(data);
                frame.RotateFlip(RotateFlipType.RotateNoneFlipY);
                using (System.Drawing.Graphics g = CreateGraphics())
                {
                    g.DrawImageUnscaled(frame, 0, 0);
                }
            }
            context.SwapBuffers();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && context != null)
            {
                context.Dispose();
                window.Dispose();
                context = null;
            }
            base.Dispose(disposing);
        }
    }
}
