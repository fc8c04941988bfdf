/*
 * Loads a small COLLADA sample from a data folder next to the test assembly. The tests check the
 * processor's meshes, bounds, skeleton, animations and skinning arithmetic, the loader's texture
 * and frame listing, and the DDS/TGA image decoder, partly on variant files written to the temp
 * folder. A second class drives the preview control inside a real shown form. It reads private
 * fields and calls the timer handler through reflection, so renaming those members breaks it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ColladaProcessor;
using ModelPreviewControlLibrary;
using Xunit;

/// <summary>
/// Tests in this collection run on their own, not beside other collections; they show real windows
/// and one reads pixels back off the screen.
/// </summary>
[CollectionDefinition("WinForms", DisableParallelization = true)]
public class WinFormsCollection { }

public class ColladaTests
{
    /// <summary>
    /// The sample and its textures must be copied into a data folder in the test output directory.
    /// </summary>
    static readonly string Model = Path.Combine(Path.GetDirectoryName(typeof(ColladaTests).Assembly.Location), "data", "model.dae");

    /// <summary>
    /// Builds a fresh processor on each call, so no test sees state left by another.
    /// </summary>
    static Processor Process()
    {
        Processor processor = new Processor();
        processor.Process(ColladaElements.Root.Load(Model));
        return processor;
    }

    [Fact]
    public void ProcessBuildsMeshesBoundsAndSkeleton()
    {
        Processor p = Process();
        // quad (skinned, geometry id differs from its name) and plate
        Assert.Equal(new[] { "quad", "plate" }, p.Meshes.Select(m => m.Name));
        // Six corners for the four-vertex quad; the next test maps corner 5 onto vertex 3.
        Assert.Equal(6, p.Meshes[0].VertexCount);
        Assert.Equal(new[] { "skin_sym" }, p.Meshes[0].materialNames);
        Assert.Equal(new[] { "plate_sym" }, p.Meshes[1].materialNames);
        // sorted by depth, the farthest back first
        List<Mesh> sorted = new List<Mesh>(p.Meshes);
        // Sorting uses the mesh type's own comparison, and the expected order puts the plate, the
        // one farther back, first.
        sorted.Sort();
        Assert.Equal(new[] { "plate", "quad" }, sorted.Select(m => m.Name));
        // bind_shape_matrix lifts the quad by 1 in Y
        Assert.Equal(2f, p.Meshes[0].Positions.Max(v => v.Y));
        Assert.Equal(-2f, p.Left);
        Assert.Equal(2f, p.Top);
        Assert.Equal(-4f, p.Back);
        Assert.Equal(new[] { "Root", "Arm", "Model", "Plate" }, p.Skelton.Select(j => j.Name));
        // ParentPos indexes the same joint list, so Arm's parent is Root at position 0.
        Assert.Equal(0, p.Skelton[1].ParentPos);
        // Animations are matched to the joint's transform by sid; the rotation channel addresses
        // the ANGLE component of rotateZ.
        Assert.Equal(new[] { "translate", "rotateZ" }, p.Animations.Select(a => a.TargetSidName));
        Assert.Equal("Arm", p.Animations[0].TargetJointName);
        Assert.Equal("ANGLE", p.Animations[1].TargetComponentName);
    }

    [Fact]
    public void ProcessTakesLineBrokenArraysRepeatedInstancesAndUnboundMeshes()
    {
        string text = File.ReadAllText(Model);
        // A random temp name keeps parallel or repeated runs apart; the same file is rewritten for
        // the second variant and deleted afterwards.
        string variant = Path.Combine(Path.GetTempPath(), "variant-" + Guid.NewGuid().ToString("N") + ".dae");
        // every value on its own line (XML reads the line breaks in attributes as spaces)
        File.WriteAllText(variant, text.Replace(' ', '\n'));
        Processor lines = new Processor();
        lines.Process(ColladaElements.Root.Load(variant));
        Processor p = Process();
        // Matching positions and sids show that array and id parsing treats a newline like a
        // space.
        Assert.Equal(p.Meshes[0].Positions.Select(v => v.Y), lines.Meshes[0].Positions.Select(v => v.Y));
        Assert.Equal(p.Skelton.Select(j => j.Sid), lines.Skelton.Select(j => j.Sid));

        // the skinned quad instanced twice, the plate with no material bound, a corner with no joint
        int from = text.IndexOf("<instance_controller"), to = text.IndexOf("</instance_controller>") + 22;
        // The first replacement wraps a copy of the whole instance_controller (22 is the length of
        // its closing tag) in a new node placed before Plate. The second drops the plate's
        // material binding. The last two lower the last vcount to 0 and remove one joint/weight
        // index pair to match.
        File.WriteAllText(variant, text
            .Replace("<node id=\"Plate\"", "<node id=\"Model2\" name=\"Model2\" type=\"NODE\">" + text.Substring(from, to - from) + "</node><node id=\"Plate\"")
            .Replace("<bind_material><technique_common><instance_material symbol=\"plate_sym\" target=\"#plate_mat\"/></technique_common></bind_material>", "")
            .Replace("<vcount>1 2 2 1</vcount>", "<vcount>1 2 2 0</vcount>")
            .Replace("0 1 1 1  0 0</v>", "0 1 1 1</v>"));
        Processor scene = new Processor();
        scene.Process(ColladaElements.Root.Load(variant));
        File.Delete(variant);
        // The copied instance yields a second quad, in document order ahead of the plate.
        Assert.Equal(new[] { "quad", "quad", "plate" }, scene.Meshes.Select(m => m.Name));
        Assert.Equal(new[] { "skin_sym" }, scene.Meshes[1].materialNames);
        // An unbound mesh gets an empty material list rather than failing to load.
        Assert.Empty(scene.Meshes[2].materialNames);
        // corner 5 is vertex 3
        Assert.Equal(1f, scene.Meshes[0].Weights[0].X);
        Assert.Equal(0f, scene.Meshes[0].Weights[5].X);
    }

    [Fact]
    public void SkinnedVertexFollowsTheBone()
    {
        Processor p = Process();
        Joint arm = p.Skelton[1];
        // Arm world = parent (identity translate) * translate(1,0,0) * rotate(z, 90 degrees)
        Matrix44 root = new Matrix44(); root.Identity();
        Matrix44 t = new Matrix44(); t.SetTranslation(1, 0, 0);
        Matrix44 r = new Matrix44(); r.SetRotation(0, 0, 2, (float)Math.PI / 2);
        // Matrices act on column vectors, multiplied by the vector on the right, so the inverse
        // bind pose is applied first and the parent transform last.
        Matrix44 skin = root * t * r * arm.InvBindPose;
        // top right corner of the quad after the bind shape matrix: (1, 2, 0)
        Vector3 corner = p.Meshes[0].Positions[2];
        Vector4 v = new Vector4 { X = corner.X, Y = corner.Y, Z = corner.Z, W = 1 };
        // inverse bind (0,2,0), rotate (-2,0,0), translate (-1,0,0); half weighted with Root: (0,1,0)
        Vector4 posed = (0.5f * skin + 0.5f * p.Skelton[0].InvBindPose) * v;
        Assert.Equal(0f, posed.X, 4);
        Assert.Equal(1f, posed.Y, 4);
        Assert.Equal(0f, posed.Z, 4);
        Assert.Equal(1f, posed.W, 4);
        // The multiply leaves its operand vector unchanged.
        Assert.Equal(1f, v.X);
    }

    [Fact]
    public void GetModelParamListsTexturesAndFrames()
    {
        List<string> textures = new List<string>();
        int frames;
        Assert.True(new ModelLoader().GetModelParam(Model, textures, out frames));
        // Texture names come back in the order the model references them, without folders.
        Assert.Equal(new[] { "skin.dds", "plate.tga" }, textures);
        Assert.Equal(60, frames);
        // A missing file gives false rather than an exception.
        Assert.False(new ModelLoader().GetModelParam("missing.dae", textures, out frames));
    }

    [Fact]
    public void ImageDDSLoadsDdsAndTga()
    {
        string dir = Path.GetDirectoryName(Model);
        Bitmap dds = ColladaRenderer.ImageDDS.Current.LoadImageFromFile(Path.Combine(dir, "skin.dds"));
        Assert.Equal(new Size(4, 4), dds.Size);
        Assert.Equal(Color.White.ToArgb(), dds.GetPixel(0, 0).ToArgb());
        Assert.Equal(Color.Red.ToArgb(), dds.GetPixel(1, 0).ToArgb());
        Bitmap tga = ColladaRenderer.ImageDDS.Current.LoadImageFromFile(Path.Combine(dir, "plate.tga"));
        Assert.Equal(new Size(2, 2), tga.Size);
        // stored bottom-up: the first stored pixel (blue) is the bottom left one
        Assert.Equal(Color.Blue.ToArgb(), tga.GetPixel(0, 1).ToArgb());
        Assert.Equal(Color.Yellow.ToArgb(), tga.GetPixel(0, 0).ToArgb());
        // A file that is neither DDS nor TGA yields null.
        Assert.Null(ColladaRenderer.ImageDDS.Current.LoadImageFromFile(Model));

        // TGA, 2x1, 8-bit greyscale (type 3)
        string grey = Path.GetTempFileName();
        File.WriteAllBytes(grey, new byte[] { 0, 0, 3, 0, 0, 0, 0, 0, 0, 0, 0, 0, 2, 0, 1, 0, 8, 0x20, 0x40, 0xFF });
        Bitmap greyscale = ColladaRenderer.ImageDDS.Current.LoadImageFromFile(grey);
        // Each greyscale byte becomes an opaque grey with that value in all three channels.
        Assert.Equal(Color.FromArgb(0x40, 0x40, 0x40).ToArgb(), greyscale.GetPixel(0, 0).ToArgb());
        Assert.Equal(Color.White.ToArgb(), greyscale.GetPixel(1, 0).ToArgb());
        File.Delete(grey);

        // DXT1, 6x4: a full red block, then a partial block (columns 4-5) with a green row 0
        // and a blue row 1
        string dxt = Path.GetTempFileName();
        using (BinaryWriter w = new BinaryWriter(File.Create(dxt)))
        {
            w.Write(new[] { 'D', 'D', 'S', ' ' });
            foreach (uint v in new uint[] { 124, 0x1007, 4, 6, 0, 0, 0 }) w.Write(v);
            w.Write(new byte[11 * 4]);
            w.Write(32u); w.Write(4u); w.Write(new[] { 'D', 'X', 'T', '1' });
            w.Write(new byte[5 * 4]);
            w.Write(0x1000u);
            w.Write(new byte[4 * 4]);
            w.Write((ushort)0xF800); w.Write((ushort)0x001F); w.Write(0u);
            w.Write((ushort)0x07E0); w.Write((ushort)0x001F); w.Write(0x0500u);
        }
        Bitmap partial = ColladaRenderer.ImageDDS.Current.LoadImageFromFile(dxt);
        File.Delete(dxt);
        // A width of 6 is not a multiple of 4, yet the bitmap keeps the declared size and the
        // second block is cut to columns 4 and 5.
        Assert.Equal(new Size(6, 4), partial.Size);
        // (3,3) is the last pixel of the first, fully red block.
        Assert.Equal(Color.Red.ToArgb(), partial.GetPixel(3, 3).ToArgb());
        Assert.Equal(Color.Lime.ToArgb(), partial.GetPixel(5, 0).ToArgb());
        Assert.Equal(Color.Blue.ToArgb(), partial.GetPixel(4, 1).ToArgb());
        Assert.Equal(Color.Lime.ToArgb(), partial.GetPixel(5, 3).ToArgb());
    }
}

[Collection("WinForms")]
public class ModelPreviewControlTests
{
    [Fact]
    public void LoadModelRendersTheFirstKeyPoseThenTheTimerPlaysIt()
    {
        // Same data folder as the processor tests.
        string dir = Path.Combine(Path.GetDirectoryName(typeof(ColladaTests).Assembly.Location), "data");
        using (Form form = new Form())
        using (ModelPreviewControl preview = new ModelPreviewControl())
        {
            preview.Size = new Size(200, 200);
            form.Controls.Add(preview);
            // The form is shown first so the control is created and sized before the model is
            // loaded.
            form.Show();
            Dictionary<string, string> textures = new Dictionary<string, string>
            {
                { "skin.dds", Path.Combine(dir, "skin.dds") },
                { "plate.tga", Path.Combine(dir, "plate.tga") },
            };
            // Textures are keyed by bare file name, the same way the example host builds the map.
            Assert.True(preview.LoadModel(Path.Combine(dir, "model.dae"), textures));
            Processor p = (Processor)typeof(ModelPreviewControl)
                .GetField("processor", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(preview);
            // frame 0 of the animation: the first key (1 0 0), not the second (1 1 0)
            Vector4 translate = p.Skelton[1].Transforms[0];
            Assert.Equal(1f, translate.X);
            Assert.Equal(0f, translate.Y);
            // the control's timer moves the animation on a frame a tick: frame 30 is 0.5 s,
            // half way between the keys of the translation and of the rotation (0 and 90 degrees)
            Timer timer = (Timer)typeof(ModelPreviewControl)
                .GetField("timer1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(preview);
            // Loading a model starts the animation timer.
            Assert.True(timer.Enabled);
            MethodInfo tick = typeof(ModelPreviewControl).GetMethod("timer1_Tick", BindingFlags.NonPublic | BindingFlags.Instance);
            // Calling the handler directly advances 30 frames at once instead of waiting for real
            // ticks.
            for (int i = 0; i < 30; i++) tick.Invoke(preview, new object[] { timer, EventArgs.Empty });
            // At frame 30 of 60 the translation Y lies half way from 0 to 1.
            Assert.Equal(0.5f, p.Skelton[1].Transforms[0].Y, 4);
            // Half of 90 degrees is 45, that is π/4 radians.
            Assert.Equal((float)Math.PI / 4, p.Skelton[1].Transforms[1].W, 4);
            // SetParam eases the short way round: from 10 towards 350 it goes down through 0
            preview.rotateInit();
            preview.SetParam(10, 0, 0);
            preview.SetParam(350, 0, 0);
            // 8.4 is 10 minus 1.6: the step went down across the 20-degree short gap, not up
            // across the 340-degree long one.
            Assert.Equal(8.4f, (float)typeof(ModelPreviewControl).GetField("rotateX", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(preview), 3);
            // A missing file makes LoadModel return false while the control stays usable.
            Assert.False(preview.LoadModel(Path.Combine(dir, "missing.dae"), textures));
            form.Close();
        }
    }

    [Fact]
    public void UntexturedAndAdditiveMaterialsAreDrawn()
    {
        string dir = Path.Combine(Path.GetDirectoryName(typeof(ColladaTests).Assembly.Location), "data");
        // the quad's effect has no texture, the plate adds itself onto what lies behind it
        string model = Path.Combine(Path.GetTempPath(), "blend-" + Guid.NewGuid().ToString("N") + ".dae");
        // The first replacement removes the quad's texture surface. The second attaches an
        // additive blend setting to the plate's material.
        File.WriteAllText(model, File.ReadAllText(Path.Combine(dir, "model.dae"))
            .Replace("<newparam sid=\"skin_surface\"><surface type=\"2D\"><init_from>skin_img</init_from></surface></newparam>", "")
            .Replace("<instance_effect url=\"#plate_fx\"/>", "<instance_effect url=\"#plate_fx\"/><extra><technique profile=\"X\"><dynamic_attributes><IRH_BLEND_FUNC>ADD</IRH_BLEND_FUNC></dynamic_attributes></technique></extra>"));
        using (Form form = new Form())
        using (ModelPreviewControl preview = new ModelPreviewControl())
        {
            preview.Size = new Size(400, 400);
            // Matching the client area to the control keeps the captured 400×400 region inside the
            // window.
            form.ClientSize = preview.Size;
            form.Controls.Add(preview);
            form.Show();
            Assert.True(preview.LoadModel(model, new Dictionary<string, string> { { "plate.tga", Path.Combine(dir, "plate.tga") } }));
            // Lets pending paint messages run so the frame is on screen before the capture.
            Application.DoEvents();
            using (Bitmap screen = new Bitmap(400, 400))
            {
                using (Graphics g = Graphics.FromImage(screen))
                    g.CopyFromScreen(preview.PointToScreen(Point.Empty), Point.Empty, screen.Size);
                // The untextured quad is expected to show pure white at this point.
                Assert.Equal(Color.White.ToArgb(), screen.GetPixel(200, 130).ToArgb());
                Color plate = screen.GetPixel(200, 265), sky = Color.SkyBlue;
                // Additive blending can only raise channels over the sky-blue background behind
                // the plate; red must rise, and green and blue must not fall.
                Assert.True(plate.R > sky.R && plate.G >= sky.G && plate.B >= sky.B, plate.ToString());
            }
            form.Close();
        }
        // The temp model is deleted only after the control using it has been disposed.
        File.Delete(model);
    }
}
