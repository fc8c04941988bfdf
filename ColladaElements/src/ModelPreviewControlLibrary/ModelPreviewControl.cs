/*
 * Shows a COLLADA model in an OpenGL control, with skeletal animation and a smoothed rotation.
 * LoadModel parses the file with ColladaElements.Root and ColladaProcessor.Processor, makes a
 * texture per material name, splits meshes into opaque and blended lists by their first material,
 * and indexes joints by name. It then places the camera, draws once and starts the timer. Each
 * timer tick advances the frame and calls Render, which samples the animations into the joints,
 * composes bone matrices in SetupBones, skins opaque vertices on the CPU and draws both lists.
 * SetParam eases the rotation toward new angles and repaints, while SetupViewport aims the camera
 * from the processor's bounds, which Render widens as skinned vertices move beyond them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;

namespace ModelPreviewControlLibrary
{
    public partial class ModelPreviewControl : OpenTK.GLControl
    {
        /// <summary>
        /// Set by Initialize so the GL state and the Resize handler are set up once, however many
        /// models are loaded.
        /// </summary>
        bool initialized = false;
        /// <summary>
        /// Holds the processed model; LoadModel replaces it, SetupViewport reads its Left to Front
        /// bounds and Render widens them.
        /// </summary>
        ColladaProcessor.Processor processor;
        /// <summary>
        /// Maps a material name to the GL texture id from LoadTexture; LoadModel deletes these
        /// textures before loading another model, and a missing name gives id 0 in Render's
        /// lookups.
        /// </summary>
        Dictionary<string, int> idFromMaterialName;
        /// <summary>
        /// Joints by name, so AnimateSkeleton can find each animation's target joint.
        /// </summary>
        Dictionary<string, ColladaProcessor.Joint> jointFromName;
        /// <summary>
        /// Meshes whose first material has BlendMode NONE; Render skins these and draws them first.
        /// </summary>
        List<ColladaProcessor.Mesh> NotBlended;
        /// <summary>
        /// Meshes whose first material has any other blend mode; drawn after NotBlended, with
        /// positions as stored.
        /// </summary>
        List<ColladaProcessor.Mesh> Blended;

        List<string> texturePaths;
        /// <summary>
        /// Last frame index, the longest animation's frame count as set by AnimateSkeleton; with no
        /// animations it stays 0 and the timer keeps frame at 0.
        /// </summary>
        int frameCount;
        /// <summary>
        /// Current frame; Render turns it into seconds by dividing by ModelLoader.FramePerSecond.
        /// </summary>
        int frame;
        bool isBoundingBoxDisplay;

        /// <summary>
        /// Starts with empty model state; the timer is only enabled by LoadModel.
        /// </summary>
        public ModelPreviewControl()
        {
            InitializeComponent();
            processor = new ColladaProcessor.Processor();
            idFromMaterialName = new Dictionary<string, int>();
            texturePaths = new List<string>();
            jointFromName = new Dictionary<string, ColladaProcessor.Joint>();
            NotBlended = new List<ColladaProcessor.Mesh>();
            Blended = new List<ColladaProcessor.Mesh>();
        }

        /// <summary>
        /// Modelview scale and rotation angles in degrees, applied by Render after the translation;
        /// LoadModel resets all of them to these values.
        /// </summary>
        float scale=0.5f;
        float rotateX=0, rotateY=0, rotateZ=0;
        float transX=0, transY=0, transZ=0;

        /// <summary>
        /// False until SetParam has taken its first angles directly.
        /// </summary>
        bool inited;
        /// <summary>
        /// Makes the next SetParam call apply its angles at once instead of easing toward them.
        /// </summary>
        public void rotateInit()
        {
            inited = false;
        }
        /// <summary>
        /// Eases the displayed rotation toward the given angles in degrees, moving 8 percent of the
        /// remaining gap per call, and keeps each stored angle in the range 0 up to 360.
        /// </summary>
        public void SetParam(float rotateX, float rotateY, float rotateZ) {

            // 初回は即座に反映する
            if (!inited)
            {
                inited = true;
                this.rotateX = rotateX;
                this.rotateY = rotateY;
                this.rotateZ = rotateZ;
                Invalidate();
                return;
            }

            // 指数移動平均
            float K = 0.08f;

            // プラスを行ったり来たり
            if (this.rotateX - rotateX > 180) { rotateX += 360; } else if (rotateX - this.rotateX > 180) { rotateX -= 360; }
            // Each axis shifts the target by 360 when it lies more than 180 degrees away, so
            // easing takes the short way round: current 350 and target 10 differ by 340, the
            // target becomes 370, and the angle rises through 360 instead of falling through 180.
            if (this.rotateY - rotateY > 180) { rotateY += 360; } else if (rotateY - this.rotateY > 180) { rotateY -= 360; }
            if (this.rotateZ - rotateZ > 180) { rotateZ += 360; } else if (rotateZ - this.rotateZ > 180) { rotateZ -= 360; }

            // 座標更新
            this.rotateX = rotateX * K + this.rotateX * (1.0f - K);
            // In that example the X line gives 370 × 0.08 + 350 × 0.92 = 29.6 + 322 = 351.6.
            this.rotateY = rotateY * K + this.rotateY * (1.0f - K);
            this.rotateZ = rotateZ * K + this.rotateZ * (1.0f - K);

            // マイナスも考慮して最終調整
            this.rotateX = (this.rotateX + 360) % 360;
            // C# % keeps the sign of the dividend, so adding 360 first maps values from -360 up
            // into the range: -10 becomes 350, and 370 becomes 730 % 360 = 10.
            this.rotateY = (this.rotateY + 360) % 360;
            this.rotateZ = (this.rotateZ + 360) % 360;

            // Invalidate queues a Paint, whose handler calls Render.
            Invalidate();

        }
        /// <summary>
        /// Replaces the shown model with the COLLADA file at filePath, finding each material's
        /// texture through texFilePathDic by file name, and returns false if any step throws.
        /// </summary>
        public bool LoadModel(string filePath, Dictionary<string, string> texFilePathDic)
        {
            try
            {
                // Only the first load sets up GL state; later calls return at once.
                Initialize();
                processor = new ColladaProcessor.Processor();
                // The previous model's textures are freed before the new ones are made.
                foreach (int oldId in idFromMaterialName.Values)
                {
                    GL.DeleteTexture(oldId);
                }
                idFromMaterialName = new Dictionary<string, int>();
                jointFromName = new Dictionary<string, ColladaProcessor.Joint>();
                NotBlended = new List<ColladaProcessor.Mesh>();
                Blended = new List<ColladaProcessor.Mesh>();

                // View scale, rotation and translation go back to their defaults for each new
                // model.
                scale=0.5f;
                rotateX=0;
                rotateY= 0;
                rotateZ= 0;
                transX= 0;
                transY= 0;
                transZ= 0;
                // Process fills the processor's materials, meshes, skeleton, animations and
                // bounds, which every later step of the control reads.
                ColladaElements.Root root = ColladaElements.Root.Load(filePath);
                processor.Process(root);

                foreach (ColladaProcessor.Material material in processor.Materials)
                {
                    // Only the first material with a given name gets a texture, and a material
                    // without Texname gets none, so Render binds texture 0 for it.
                    if (!idFromMaterialName.ContainsKey(material.Name) &&
                        material.Texname != null)
                    {
                        // The key is the texture's file name without its directory; if that is
                        // missing, the name with its extension changed to dds, then to tga, is
                        // tried, so textures/body.png is looked up as body.png, body.dds and
                        // body.tga.
                        string nameWOE = System.IO.Path.GetFileName(material.Texname);
                        string texPath = string.Empty;
                        if (texFilePathDic.ContainsKey(nameWOE))
                        {
                            texPath = texFilePathDic[nameWOE];
                        }
                        else
                        {
                            nameWOE = System.IO.Path.ChangeExtension(
                                System.IO.Path.GetFileName(material.Texname), "dds");
                            if (texFilePathDic.ContainsKey(nameWOE))
                            {
                                texPath = texFilePathDic[nameWOE];
                            }
                            else
                            {
                                nameWOE = System.IO.Path.ChangeExtension(
                                  System.IO.Path.GetFileName(material.Texname), "tga");
                                if (texFilePathDic.ContainsKey(nameWOE))
                                {
                                    texPath = texFilePathDic[nameWOE];
                                }
                            }
                        }
                        // With no matching key texPath stays empty and LoadTexture is still
                        // called; a null image from the loader is replaced by a blank 16 × 16
                        // bitmap.
                        int id = LoadTexture(texPath, material.Texname);
                        idFromMaterialName.Add(material.Name, id);
                    }
                }
                foreach (ColladaProcessor.Mesh mesh in processor.Meshes)
                {
                    // A mesh is sorted by its first material name only. It is added once for every
                    // material whose name matches, so duplicate material names put it in a list
                    // more than once. A mesh without material names goes in neither list.
                    foreach (ColladaProcessor.Material material in processor.Materials)
                    {
                        if (mesh.materialNames.Count > 0 && mesh.materialNames[0] == material.Name)
                        {
                            if (material.BlendMode == ColladaProcessor.BlendMode.NONE)
                            {
                                NotBlended.Add(mesh);
                            }
                            else
                            {
                                Blended.Add(mesh);
                            }
                        }
                    }
                }
                // Reversing both lists makes Render draw meshes in the reverse of the processor's
                // mesh order within each pass.
                NotBlended.Reverse();
                Blended.Reverse();
                foreach (ColladaProcessor.Joint joint in processor.Skelton)
                {
                    // A duplicate joint name makes Dictionary.Add throw, and LoadModel then
                    // returns false.
                    jointFromName.Add(joint.Name, joint);
                }

                // The camera is placed from the newly processed bounds before the first Render.
                SetupViewport();
                // frameCount restarts at 0 so the new model's animations set it again during the
                // first Render, before the timer starts advancing frames.
                frame = frameCount = 0;
                Render();
                timer1.Enabled = true;
                return true;
            }
            catch (Exception e)
            {
                return false;
            }
        }
        /// <summary>
        /// Sets a 45 degree perspective for the control's size and a camera at the centre of the X
        /// and Y bounds looking toward Z = 0 with Y up. The eye sits at Z = |back| + |front|, so
        /// bounds with Back -2 and Front 3 put it at Z = 5. Render calls this after each frame's
        /// drawing, so bounds widened by skinning take effect in the next frame.
        /// </summary>
        private void SetupViewport()
        {
            int w = Width;
            int h = Height;

            GL.MatrixMode(MatrixMode.Projection);
            GL.LoadIdentity();
            float left = processor.Left;
            float right = processor.Right;
            float bottom = processor.Bottom;
            float top = processor.Top;
            float back = processor.Back;
            float front = processor.Front;
            float touchBigDepth= Math.Abs(back) + Math.Abs(front);

            GL.Viewport(0, 0, w, h);
            // The aspect is computed in double, so a Height of 0 gives infinity, or NaN when Width
            // is also 0, rather than an exception.
            Glu.Perspective(45.0, (double)w / h, 0.1, 100.0);
            Glu.LookAt(
                (left + right) / 2.0, (bottom + top) / 2.0, touchBigDepth,
                (left + right) / 2.0, (bottom + top) / 2.0, 0,
                0.0, 1.0, 0.0);
        }

        /// <summary>
        /// Draws the current frame: it poses the skeleton, builds skinning matrices, draws opaque
        /// meshes with CPU skinning, then blended meshes, resets the camera and swaps buffers. Any
        /// exception is caught and the rest of that frame is skipped.
        /// </summary>
        private void Render()
        {
            try
            {
                AnimateSkeleton((float)frame / ModelLoader.FramePerSecond);
                ColladaProcessor.Matrix44[] bonePoses = SetupBones();
                // Each skinning matrix is the joint's posed world matrix times its inverse bind
                // pose, which moves a bind-pose vertex with that joint; index i follows
                // processor.Skelton order, as the packed vertex indices do.
                ColladaProcessor.Matrix44[] skinningMatices = new ColladaProcessor.Matrix44[bonePoses.Length];
                for (int i = 0; i < skinningMatices.Length; i++)
                {
                    skinningMatices[i] = bonePoses[i] *
                        processor.Skelton[i].InvBindPose;
                }
                GL.Clear(ClearBufferMask.ColorBufferBit | ClearBufferMask.DepthBufferBit);
                GL.MatrixMode(MatrixMode.Modelview);
                GL.LoadIdentity();
                // The model matrix is translate, scale, then rotations about X, Y and Z; as GL
                // multiplies each onto the right, a vertex is rotated about Z first and translated
                // last.
                GL.Translate(transX, transY, transZ);
                GL.Scale(scale, scale, scale);
                GL.Rotate(rotateX, 1.0f, 0.0f, 0.0f);
                GL.Rotate(rotateY, 0.0f, 1.0f, 0.0f);
                GL.Rotate(rotateZ, 0.0f, 0.0f, 1.0f);

                foreach (ColladaProcessor.Mesh mesh in NotBlended)
                {
                    int length = mesh.Positions.Length;
                    ColladaProcessor.Vector4[] skinns = new ColladaProcessor.Vector4[length];
                    if (mesh.Indices != null && mesh.Weights != null)
                    {
                        // Each Indices entry packs four joint indices, one per byte from the least
                        // significant up, paired with Weights X, Y, Z and W; for example
                        // 0x03020100 selects joints 0, 1, 2 and 3.
                        for (int i = 0; i < length; ++i)
                        {
                            //j index(ボーン番号)
                            int j1 = (byte)mesh.Indices[i];
                            int j2 = (byte)(mesh.Indices[i] >> 8);
                            int j3 = (byte)(mesh.Indices[i] >> 16);
                            int j4 = (byte)(mesh.Indices[i] >> 24);
                            // The vertex matrix is the weighted sum of four skinning matrices;
                            // when the weights add to 1 and one weight is 1, the vertex simply
                            // follows that joint.
                            ColladaProcessor.Matrix44 m =
                               mesh.Weights[i].X * skinningMatices[j1] +
                               mesh.Weights[i].Y * skinningMatices[j2] +
                               mesh.Weights[i].Z * skinningMatices[j3] +
                               mesh.Weights[i].W * skinningMatices[j4];
                            ColladaProcessor.Vector4 v = new ColladaProcessor.Vector4();
                            v.X = mesh.Positions[i].X;
                            v.Y = mesh.Positions[i].Y;
                            v.Z = mesh.Positions[i].Z;
                            // W is 1 so the translation parts of the matrices move the point.
                            v.W = 1.0f;
                            skinns[i] = m * v;
                        }
                    }
                    // Opaque meshes are drawn with standard alpha blending: source alpha over one
                    // minus source alpha. A material without a texture entry binds no texture.
                    int id;
                    idFromMaterialName.TryGetValue(mesh.MaterialName, out id);
                    GL.BindTexture(TextureTarget.Texture2D, id);
                    GL.BlendEquation(BlendEquationMode.FuncAdd);
                    GL.BlendFunc(BlendingFactorSrc.SrcAlpha, BlendingFactorDest.OneMinusSrcAlpha);
                    GL.Enable(EnableCap.Blend);
                    GL.Begin(BeginMode.Triangles);
                    for (int i = 0; i < mesh.Positions.Length; ++i)
                    {
                        // Texcoords is read with the same index as Positions, so it needs at least
                        // as many entries.
                        GL.TexCoord2(mesh.Texcoords[i].X, mesh.Texcoords[i].Y);
                        if (mesh.Indices != null && mesh.Weights != null)
                        {
                            GL.Vertex3(skinns[i].X, skinns[i].Y, skinns[i].Z);
                            // Only skinned vertices widen the processor bounds, and here they only
                            // grow, as the animation moves vertices past the current box.
                            processor.Left = (skinns[i].X<processor.Left) ? skinns[i].X : processor.Left;
                            processor.Right = (processor.Right < skinns[i].X) ? skinns[i].X : processor.Right;
                            processor.Bottom = (skinns[i].Y<processor.Bottom) ? skinns[i].Y : processor.Bottom;
                            processor.Top = (processor.Top < skinns[i].Y) ? skinns[i].Y : processor.Top;
                            processor.Back = (skinns[i].Z<processor.Back) ? skinns[i].Z : processor.Back;
                            processor.Front = (processor.Front < skinns[i].Z) ? skinns[i].Z : processor.Front;
                        }
                        else
                        {
                            GL.Vertex3(mesh.Positions[i].X,
                                mesh.Positions[i].Y,
                                mesh.Positions[i].Z);
                        }
                    }
                    GL.End();
                }

                // Blended meshes are drawn after opaque ones, blended, each with vertices in
                // reverse order. The blend function is chosen from the first material whose name
                // matches the mesh.
                foreach (ColladaProcessor.Mesh mesh in Blended)
                {
                    foreach (ColladaProcessor.Material material in processor.Materials)
                    {
                        if (mesh.MaterialName == material.Name)
                        {
                            // ADD adds the source times its alpha to the destination; SUB
                            // subtracts it from the destination through reverse subtract. Any
                            // other mode keeps whatever blend equation and function are current,
                            // which after an opaque mesh is add with source alpha over one minus
                            // source alpha.
                            switch (material.BlendMode)
                            {
                                case ColladaProcessor.BlendMode.ADD:
                                    GL.BlendEquation(BlendEquationMode.FuncAdd);
                                    GL.BlendFunc(BlendingFactorSrc.SrcAlpha, BlendingFactorDest.One);
                                    break;
                                case ColladaProcessor.BlendMode.SUB:
                                    GL.BlendEquation(BlendEquationMode.FuncReverseSubtract);
                                    GL.BlendFunc(BlendingFactorSrc.SrcAlpha, BlendingFactorDest.One);
                                    break;
                                default:
                                    break;
                            }
                            break;
                        }
                    }
                    // A material without a texture entry binds no texture (id 0).
                    int id;
                    idFromMaterialName.TryGetValue(mesh.MaterialName, out id);
                    GL.BindTexture(TextureTarget.Texture2D, id);
                    GL.Enable(EnableCap.Blend);
                    GL.Begin(BeginMode.Triangles);
                    for (int i = mesh.Positions.Length - 1; 0 <= i; --i)
                    {
                        GL.TexCoord2(mesh.Texcoords[i].X, mesh.Texcoords[i].Y);
                        // Blended meshes use their stored positions without skinning, so they do
                        // not follow the skeleton.
                        GL.Vertex3(mesh.Positions[i].X,
                            mesh.Positions[i].Y,
                            mesh.Positions[i].Z);
                    }
                    GL.End();
                }

                // Blending is switched off after the frame; each mesh loop enables it again.
                GL.Disable(EnableCap.Blend);
                SetupViewport();
                SwapBuffers();
            }
            catch (Exception e)
            {
            }

        }
       

        /// <summary>
        /// Draws the edges of the processor's bounds as white lines, each pair of vertices forming
        /// one segment, with 2D texturing turned off during the draw and on again afterward.
        /// </summary>
        private void RenderBoundingBox()
        {
            float left = processor.Left; ;
            float right = processor.Right;
            float bottom = processor.Bottom;
            float top = processor.Top;
            float back = processor.Back;
            float front = processor.Front;

            GL.Disable(EnableCap.Texture2D);
            GL.Begin(BeginMode.Lines);
            GL.Color3(1.0, 1.0, 1.0);
            GL.Vertex3(left, bottom, front);
            GL.Vertex3(right, bottom, front);
            GL.Vertex3(right, bottom, front);
            GL.Vertex3(right, top, front);
            GL.Vertex3(right, top, front);
            GL.Vertex3(left, top, front);
            GL.Vertex3(left, top, front);
            GL.Vertex3(left, bottom, front);
            GL.Vertex3(right, bottom, front);
            GL.Vertex3(right, bottom, back);
            GL.Vertex3(right, bottom, back);
            GL.Vertex3(right, top, back);
            GL.Vertex3(right, top, back);
            GL.Vertex3(right, top, front);
            GL.Vertex3(right, top, front);
            GL.Vertex3(right, bottom, front);

            GL.Vertex3(right, top, front);
            GL.Vertex3(right, top, back);
            GL.Vertex3(right, top, back);
            GL.Vertex3(left, top, back);
            GL.Vertex3(left, top, back);
            GL.Vertex3(left, top, front);
            GL.Vertex3(left, top, front);
            GL.Vertex3(right, top, front);

            GL.Vertex3(left, bottom, front);
            GL.Vertex3(left, bottom, back);
            GL.Vertex3(left, bottom, back);
            GL.Vertex3(left, top, back);
            GL.Vertex3(left, top, back);
            GL.Vertex3(left, top, front);
            GL.Vertex3(left, top, front);
            GL.Vertex3(left, bottom, front);

            GL.Vertex3(right, bottom, front);
            GL.Vertex3(right, bottom, back);
            GL.Vertex3(right, bottom, back);
            GL.Vertex3(left, bottom, back);
            GL.Vertex3(left, bottom, back);
            GL.Vertex3(left, bottom, front);
            GL.Vertex3(left, bottom, front);
            GL.Vertex3(right, bottom, front);
            GL.End();
            GL.Enable(EnableCap.Texture2D);
        }

        /// <summary>
        /// Samples each animation at time seconds and writes the value into the matching joint
        /// transform. It finds the key interval holding time and interpolates linearly: with keys
        /// 0, 0.5 and 1.0 and time 0.75, j is 1 and rate is 0.25 / 0.5 = 0.5.
        /// </summary>
        private void AnimateSkeleton(float time)
        {
            foreach (ColladaProcessor.Animation anim in processor.Animations)
            {
                // The longest animation sets the last frame, as in ModelLoader.GetModelParam.
                frameCount = Math.Max(frameCount, ModelLoader.CalcAnimeFrame(anim));
                // Before the first key or at or after the last one no interval matches, so i and
                // rate stay 0 and the first key's value is used.
                int i = 0;
                float rate = 0;
                for (int j = 0; j < anim.KeyTimes.Count - 1; ++j)
                {
                    if (anim.KeyTimes[j] <= time &&
                        time < anim.KeyTimes[j + 1])
                    {
                        i = j;
                        rate = (time - anim.KeyTimes[j]) /
                            (anim.KeyTimes[j + 1] - anim.KeyTimes[j]);
                        break;
                    }
                }
                ColladaProcessor.Vector4 value = new ColladaProcessor.Vector4();
                // interpolation linear only
                if (anim.StrideValues == 3)     // for location and scale
                {
                    // Three values per key, so key i's X, Y and Z sit at 3i, 3i + 1 and 3i + 2.
                    value.X = (1.0f - rate) * anim.Values[3 * i] +
                        rate * anim.Values[3 * (i + 1)];
                    value.Y = (1.0f - rate) * anim.Values[3 * i + 1] +
                        rate * anim.Values[3 * (i + 1) + 1];
                    value.Z = (1.0f - rate) * anim.Values[3 * i + 2] +
                        rate * anim.Values[3 * (i + 1) + 2];
                }
                else if (anim.StrideValues == 1)// for rotate
                {
                    // A one-value channel fills only the component named by TargetComponentName;
                    // any other name, null included, leaves value at zero.
                    switch (anim.TargetComponentName)
                    {
                        case "ANGLE":
                            value.W = (1.0f - rate) * anim.Values[i] +
                                rate * anim.Values[i + 1];
                            break;
                        case "X":
                            value.X = (1.0f - rate) * anim.Values[i] +
                                rate * anim.Values[i + 1];
                            break;
                        case "Y":
                            value.Y = (1.0f - rate) * anim.Values[i] +
                                rate * anim.Values[i + 1];
                            break;
                        case "Z":
                            value.Z = (1.0f - rate) * anim.Values[i] +
                                rate * anim.Values[i + 1];
                            break;
                    }
                }

                // Animations whose target joint is not in jointFromName are sampled but change
                // nothing.
                if (jointFromName.ContainsKey(anim.TargetJointName))
                {
                    ColladaProcessor.Joint j=jointFromName[anim.TargetJointName];
                    for (int k = 0; k < j.Transforms.Count; ++k)
                    {
                        // Every transform whose sid matches is updated, so SidStrings is read with
                        // the same index as Transforms. ANGLE is converted from degrees to
                        // radians, 90 becoming about 1.5708, and a null component name writes X, Y
                        // and Z together, as a three-value channel supplies.
                        if (anim.TargetSidName ==j
                            .SidStrings[k])
                        {
                            switch (anim.TargetComponentName)
                            {
                                case "ANGLE":
                                    j
                                        .Transforms[k].W =
                                        value.W * (float)Math.PI / 180.0f;
                                    break;
                                case "X":
                                    j
                                        .Transforms[k].X = value.X;
                                    break;
                                case "Y":
                                    j
                                        .Transforms[k].Y = value.Y;
                                    break;
                                case "Z":
                                    j
                                        .Transforms[k].Z = value.Z;
                                    break;
                                case null:
                                    j
                                        .Transforms[k].X = value.X;
                                    j
                                        .Transforms[k].Y = value.Y;
                                    j
                                        .Transforms[k].Z = value.Z;
                                    break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds each joint's world matrix: its transforms are multiplied onto an identity in
        /// stored order, translation, rotation with the angle in W, or scaling, and other types are
        /// skipped; the result is then multiplied onto the parent's world matrix. Because
        /// transMatrices[ppos] is read while filling index i, each parent must come before its
        /// children in processor.Skelton, and ParentPos -1 marks a root.
        /// </summary>
        private ColladaProcessor.Matrix44[] SetupBones()
        {
            ColladaProcessor.Matrix44[] transMatrices = new ColladaProcessor.Matrix44[processor.Skelton.Count];
            for (int i = 0; i < processor.Skelton.Count; ++i)
            {
                ColladaProcessor.Matrix44 bonePose = new ColladaProcessor.Matrix44();
                bonePose.Identity();
                for (int j = 0; j < processor.Skelton[i].Transforms.Count; ++j)
                {
                    switch (processor.Skelton[i].TransformTypes[j])
                    {
                        case ColladaProcessor.eTransformType.TRANSLATION:
                            ColladaProcessor.Matrix44 transMat = new ColladaProcessor.Matrix44();
                            float x = processor.Skelton[i].Transforms[j].X;
                            float y = processor.Skelton[i].Transforms[j].Y;
                            float z = processor.Skelton[i].Transforms[j].Z;
                            transMat.SetTranslation(x, y, z);
                            bonePose *= transMat;
                            break;
                        case ColladaProcessor.eTransformType.ROTATION:
                            ColladaProcessor.Matrix44 rotMat = new ColladaProcessor.Matrix44();
                            float axisX = processor.Skelton[i].Transforms[j].X;
                            float axisY = processor.Skelton[i].Transforms[j].Y;
                            float axisZ = processor.Skelton[i].Transforms[j].Z;
                            // AnimateSkeleton writes animated angles into W after converting them
                            // from degrees to radians.
                            float angle = processor.Skelton[i].Transforms[j].W;
                            rotMat.SetRotation(axisX, axisY, axisZ, angle);
                            bonePose *= rotMat;
                            break;
                        case ColladaProcessor.eTransformType.SCALING:
                            ColladaProcessor.Matrix44 scaleMat = new ColladaProcessor.Matrix44();
                            float scaleX = processor.Skelton[i].Transforms[j].X;
                            float scaleY = processor.Skelton[i].Transforms[j].Y;
                            float scaleZ = processor.Skelton[i].Transforms[j].Z;
                            scaleMat.SetScaling(scaleX, scaleY, scaleZ);
                            bonePose *= scaleMat;
                            break;
                    }
                }
                int ppos = processor.Skelton[i].ParentPos;
                if (ppos == -1)
                {
                    transMatrices[i] = bonePose;
                }
                else
                {
                    transMatrices[i] = transMatrices[ppos] * bonePose;
                }
            }
            return transMatrices;
        }

        /// <summary>
        /// Creates a GL texture, uploads the image loaded from filename as RGBA with linear
        /// filtering and returns its id; a null image becomes a blank 16 × 16 bitmap so each
        /// material still gets a texture.
        /// </summary>
        private int LoadTexture(string filename, string originalPath)
        {
            int id = GL.GenTexture();
            GL.BindTexture(TextureTarget.Texture2D, id);
            Bitmap image = ColladaRenderer.ImageDDS.Current.LoadImageFromFile(filename);
            if (image == null)
            {
                image = new Bitmap(16, 16);
            }
            // A locked Format32bppArgb bitmap holds bytes in B, G, R, A order on little-endian
            // machines, which is why the upload passes PixelFormat.Bgra.
            System.Drawing.Imaging.BitmapData texData =
                image.LockBits(
                new Rectangle(0, 0, image.Width, image.Height),
                System.Drawing.Imaging.ImageLockMode.ReadOnly,
                System.Drawing.Imaging.PixelFormat.Format32bppArgb);

            GL.TexImage2D(TextureTarget.Texture2D, 0,
                PixelInternalFormat.Rgba,
                texData.Width, texData.Height, 0,
                PixelFormat.Bgra, PixelType.UnsignedByte,
                texData.Scan0);
            // TexImage2D has already copied the pixels into GL, so the bitmap can be unlocked and
            // disposed at once.
            image.UnlockBits(texData);
            image.Dispose();
            GL.TexParameter(
                TextureTarget.Texture2D, TextureParameterName.TextureMagFilter,
                (int)All.Linear);
            // Linear minification avoids the GL default filter, which needs mipmaps that are not
            // generated here.
            GL.TexParameter(
                TextureTarget.Texture2D, TextureParameterName.TextureMinFilter,
                (int)All.Linear);
            return id;
        }

        /// <summary>
        /// Sets the clear color, depth test, alpha test and 2D texturing, places the camera and
        /// hooks Resize; the initialized flag keeps the handler from being added more than once.
        /// </summary>
        void Initialize()
        {
            if (initialized)
            {
                return;
            }
            GL.ClearColor(System.Drawing.Color.SkyBlue);
            GL.Enable(EnableCap.DepthTest);
            GL.Enable(EnableCap.AlphaTest);
            GL.Enable(EnableCap.Texture2D);
            SetupViewport();
            Resize += new EventHandler(ModelPreviewControl_Resize);

            initialized = true;
        }

        /// <summary>
        /// Recomputes the viewport and projection for the new size, then repaints.
        /// </summary>
        void ModelPreviewControl_Resize(object sender, EventArgs e)
        {
            SetupViewport();
            Invalidate();
        }

        /// <summary>
        /// Redraws the current frame without advancing it, whether the paint came from SetParam,
        /// Resize or the system.
        /// </summary>
        private void ModelPreviewControl_Paint(object sender, PaintEventArgs e)
        {
            Render();
        }

        /// <summary>
        /// Runs every 16 milliseconds while enabled; frame covers 0 through frameCount inclusive,
        /// so with frameCount 3 it goes 0, 1, 2, 3, 0.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Moves on one frame, back to 0 after the last one.
            frame = frame < frameCount ? frame + 1 : 0;
            Render();
        }
    }
}
