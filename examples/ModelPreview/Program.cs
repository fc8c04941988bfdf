// Example host for ModelPreviewControl: ModelPreview.exe model.dae [rotX rotY rotZ]
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using ModelPreviewControlLibrary;

static class Program
{
    [STAThread]
    static void Main(string[] args)
    {
        // The full path keeps the loader's path and the texture folder consistent whatever the
        // current directory is.
        string path = Path.GetFullPath(args[0]);
        List<string> textures = new List<string>();
        int frames;
        // Fills the list with the texture names the model refers to and sets the frame count; its
        // bool result is not checked here.
        new ModelLoader().GetModelParam(path, textures, out frames);
        Dictionary<string, string> texturePaths = new Dictionary<string, string>();
        foreach (string texture in textures)
        {
            // Backslashes become slashes so GetFileName strips Windows-style folders on any
            // platform. For example "tex\\skin.dds" maps "skin.dds" to skin.dds beside the model,
            // and a repeated name overwrites the earlier entry.
            string name = Path.GetFileName(texture.Replace('\\', '/'));
            texturePaths[name] = Path.Combine(Path.GetDirectoryName(path), name);
        }

        Form form = new Form();
        form.Text = Path.GetFileName(path) + " (" + frames + " frames)";
        form.ClientSize = new System.Drawing.Size(400, 400);
        ModelPreviewControl preview = new ModelPreviewControl();
        preview.Dock = DockStyle.Fill;
        form.Controls.Add(preview);
        // Loading waits until the form is shown, so the preview control already exists on screen.
        form.Shown += delegate
        {
            Console.WriteLine("LoadModel: " + preview.LoadModel(path, texturePaths));
            // Rotation is set only when all three angles are given; invariant parsing reads "1.5"
            // the same in any locale.
            if (args.Length >= 4)
            {
                preview.SetParam(float.Parse(args[1], CultureInfo.InvariantCulture),
                                 float.Parse(args[2], CultureInfo.InvariantCulture),
                                 float.Parse(args[3], CultureInfo.InvariantCulture));
            }
        };
        Application.Run(form);
    }
}
