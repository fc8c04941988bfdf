/*
 * Turns a parsed COLLADA element tree into flat render data: meshes split per triangle list,
 * materials, a list of scene nodes used as a skeleton, and animation samplers. Process is the
 * single entry point. It walks the visual scenes depth first. Each controller or geometry instance
 * produces meshes and fills two lookup tables, and each node becomes a Joint. Afterwards, passes
 * over the finished lists compute bounds and centres, pack skin joint indices and weights, copy
 * material names, and attach inverse bind poses. The public lists and bounds are never reset, so
 * calling Process again on one instance adds to earlier results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using ColladaElements;

namespace ColladaProcessor
{
    /// <summary>
    /// Holds every result in public lists, plus two private tables that carry data from the scene
    /// walk to the passes at the end of Process.
    /// </summary>
    public class Processor
    {
        /// <summary>
        /// Each entry comes from one triangles element of one instanced geometry, with vertices
        /// already expanded to three per triangle.
        /// </summary>
        public List<Mesh> Meshes { get; private set; }
        /// <summary>
        /// Gets one new entry per bound material instance, in walk order, so a material bound by
        /// two instances appears twice.
        /// </summary>
        public List<Material> Materials { get; private set; }
        /// <summary>
        /// Every visited scene node is appended here, not only joint nodes. An entry's index is
        /// what ParentPos and the packed skin indices refer to.
        /// </summary>
        public List<Joint> Skelton { get; private set; }
        /// <summary>
        /// One entry per animation sampler.
        /// </summary>
        public List<Animation> Animations { get; private set; }

        /// <summary>
        /// 지금 까지 나온 메쉬들을 보고 최대 최소 값을 구할 때 사용한다.
        /// 카메라 거리를 적당하게 맞추기 위해.
        /// </summary>
        public float Left { get; set; }
        /// <summary>
        /// The bounds start at their current values, 0 unless the caller set them, and Process only
        /// widens them. So the box always contains its starting values: with all X between 2 and 5,
        /// Left stays 0 and Right becomes 5.
        /// </summary>
        public float Right { get; set; }
        public float Top { get; set; }
        public float Bottom { get; set; }
        public float Back { get; set; }
        public float Front { get; set; }


        /// <summary>
        /// Maps a geometry name to the materials bound by the first instance of that geometry. It
        /// is keyed by name because every mesh split from that geometry carries that name.
        /// </summary>
        Dictionary<string, List<Material>> materialsFromMeshName;
        /// <summary>
        /// Maps a joint name from a skin's name array to its inverse bind matrix.
        /// GetMeshFromController fills it during the walk, and only the last pass of Process reads
        /// it, once Skelton is complete.
        /// </summary>
        Dictionary<string, Matrix44> invBindPoseFromJointName;

        /// <summary>
        /// All lists and tables start empty; nothing else is cleared later.
        /// </summary>
        public Processor()
        {
            Meshes = new List<Mesh>();
            Materials = new List<Material>();
            Skelton = new List<Joint>();
            Animations = new List<Animation>();
            materialsFromMeshName = new Dictionary<string, List<Material>>();
            invBindPoseFromJointName = new Dictionary<string, Matrix44>();
        }


        /// <summary>
        /// The order of passes matters. The scene walk must finish before the skin pass, because
        /// joint indices are looked up in the full Skelton list. It must also finish before the
        /// inverse bind pass, which reads the table that controller instances fill. Animation
        /// libraries touch only Animations, so their place in root.Children does not matter. Only
        /// direct children of root are examined.
        /// </summary>
        public void Process(ElementBase root)
        {
            foreach (ElementBase element in root.Children)
            {
                if (element is LibraryVisualScenes)
                {
                    SearchVisualScene(element as LibraryVisualScenes);
                }
                if (element is LibraryAnimations)
                {
                    GetAnimations(element as LibraryAnimations);
                }
            }

            // CenterOfMass 를 구한다.
            foreach (Mesh mesh in Meshes)
            {
                // The centre is the plain mean of the expanded corners, so a position shared by
                // several triangles counts once per corner. For example, corners (0,0,0), (2,0,0)
                // and (0,2,0) give (2/3, 2/3, 0).
                mesh.CenterOfMass = new Vector3();
                for (int i = 0; i < mesh.Positions.Length; i++)
                {
                    mesh.CenterOfMass += mesh.Positions[i];

                    // The bounds loop covers every corner of every mesh in Meshes, including
                    // meshes kept from earlier calls.
                    Left = mesh.Positions[i].X < Left ? mesh.Positions[i].X : Left;
                    Right = Right < mesh.Positions[i].X ? mesh.Positions[i].X : Right;
                    Bottom = mesh.Positions[i].Y < Bottom ? mesh.Positions[i].Y : Bottom;
                    Top = Top < mesh.Positions[i].Y ? mesh.Positions[i].Y : Top;
                    Back = mesh.Positions[i].Z < Back ? mesh.Positions[i].Z : Back;
                    Front = Front < mesh.Positions[i].Z ? mesh.Positions[i].Z : Front;
                }
                mesh.CenterOfMass /= mesh.Positions.Length;
            }



            foreach (Mesh mesh in Meshes)
            {
                // Only meshes built from a controller have per-vertex joint and weight lists.
                // Plain geometry meshes leave Indices and Weights unset.
                if (mesh.JointsByVertex != null && mesh.WeightsByVertex != null)
                {
                    mesh.Indices = new int[mesh.VertexCount];
                    mesh.Weights = new Vector4[mesh.VertexCount];

                    for (int vertexPos = 0; vertexPos < mesh.VertexCount; vertexPos++)
                    {

                        // Collects the Skelton index for each influence of this vertex, in the
                        // order the skin lists them.
                        List<int> jointPositions = new List<int>();

                        int jointsCount = mesh.JointsByVertex[vertexPos].Count();
                        // jointsCount의 최대는 4
                        for (int jointsCountPos = 0; jointsCountPos < jointsCount; jointsCountPos++)
                        {
                            string jointName = mesh.JointsByVertex[vertexPos][jointsCountPos];
                            // The joint index is the node's position in Skelton, the same order
                            // the renderer uses through ParentPos. The first Skelton entry whose
                            // Sid matches is added.
                            for (int jointPos = 0; jointPos < Skelton.Count(); jointPos++)
                            {
                                if (Skelton[jointPos].Sid == jointName)
                                {
                                    jointPositions.Add(jointPos);
                                    break;
                                }
                            }
                        }

                        // Up to four joint indices are packed one per byte, lowest byte first,
                        // matching the X to W order of the weights. For example, joints 3, 5 and 7
                        // give 3 | 5<<8 | 7<<16 = 0x070503 = 460035.
                        int indices0_4 = 0;
                        Vector4 weights0_4 = new Vector4();
                        switch (jointsCount)
                        {
                            // A vertex with no influences keeps index 0 and zero weights.
                            case 0:
                            break;
                            case 1:
                            {
                                // The char cast keeps the low 16 bits of the index before it is
                                // shifted.
                                indices0_4 |= (char)jointPositions[0];
                                weights0_4.X = mesh.WeightsByVertex[vertexPos][0];
                            }
                            break;
                            case 2:
                            {
                                indices0_4 |= (char)jointPositions[0];
                                indices0_4 |= (char)jointPositions[1] << 8;
                                weights0_4.X = mesh.WeightsByVertex[vertexPos][0];
                                weights0_4.Y = mesh.WeightsByVertex[vertexPos][1];
                            }
                            break;
                            case 3:
                            {
                                indices0_4 |= (char)jointPositions[0];
                                indices0_4 |= (char)jointPositions[1] << 8;
                                indices0_4 |= (char)jointPositions[2] << 16;
                                weights0_4.X = mesh.WeightsByVertex[vertexPos][0];
                                weights0_4.Y = mesh.WeightsByVertex[vertexPos][1];
                                weights0_4.Z = mesh.WeightsByVertex[vertexPos][2];
                            }
                            break;
                            // Vertices with more than four influences land here. Only the first
                            // four, in file order, are kept, and weights are copied as stored
                            // without renormalising.
                            default:
                            {
                                indices0_4 |= (char)jointPositions[0];
                                indices0_4 |= (char)jointPositions[1] << 8;
                                indices0_4 |= (char)jointPositions[2] << 16;
                                indices0_4 |= (char)jointPositions[3] << 24;
                                weights0_4.X = mesh.WeightsByVertex[vertexPos][0];
                                weights0_4.Y = mesh.WeightsByVertex[vertexPos][1];
                                weights0_4.Z = mesh.WeightsByVertex[vertexPos][2];
                                weights0_4.W = mesh.WeightsByVertex[vertexPos][3];
                            }
                            break;
                        }

                        mesh.Indices[vertexPos] = indices0_4;
                        mesh.Weights[vertexPos] = weights0_4;
                    }
                }
            }


            // Material을 Mesh에 할당한다.
            foreach (Mesh mesh in Meshes)
            {
                // A mesh whose instance binds no material has no list and keeps no names. Meshes
                // split from one geometry share the same list.
                if (!materialsFromMeshName.ContainsKey(mesh.Name)) continue;
                List<Material> materials = materialsFromMeshName[mesh.Name];
                // Clearing first replaces the names copied during the scene walk, so each mesh
                // ends with its list exactly once.
                mesh.materialNames.Clear();
                foreach (Material material in materials)
                {
                    // materialCount is set to the list size. The names are set afresh, so a mesh
                    // whose list was already set during the scene walk holds them once.
                    mesh.materialCount = materials.Count;
                    mesh.materialNames.Add(material.Name);
                }
            }

            // Skelton의 invBindPose를 구한다.
            foreach (Joint joint in Skelton)
            {
                // Only nodes typed JOINT receive a Sid in GetJoint; every other node takes the
                // else branch.
                if (joint.Sid != null)
                {
                    // A joint that no skin names keeps whatever InvBindPose its Joint started
                    // with.
                    if (invBindPoseFromJointName.ContainsKey(joint.Sid))
                    {
                        joint.InvBindPose = invBindPoseFromJointName[joint.Sid];
                    }
                }
                else
                {
                    // Non-joint nodes get a freshly constructed matrix, so each of them has one.
                    joint.InvBindPose = new Matrix44();
                }
            }
        }

        /// <summary>
        /// Every top-level node starts with parent -1, which marks it as a root in Skelton.
        /// </summary>
        void SearchVisualScene(LibraryVisualScenes libVisualScene)
        {
            foreach (VisualScene visualScene in libVisualScene.VisualScenes)
            {
                foreach (Node node in visualScene.Nodes)
                {
                    SearchVisualSceneRecursive(node, -1);
                }
            }
        }

        /// <summary>
        /// Handles the instances in this node first, then appends the node itself, then recurses
        /// into child nodes. A parent therefore always sits at a lower Skelton index than its
        /// children. parentPos is the index of the enclosing node, or -1.
        /// </summary>
        void SearchVisualSceneRecursive(Node node, int parentPos)
        {
            foreach (ElementBase element in node.Children)
            {
                if (element is InstanceController)
                {
                    InstanceController instanceController = element as InstanceController;

                    // The meshes are built before this instance's material list is stored, which
                    // is one reason the names are assigned again at the end of Process.
                    GetMeshFromController(instanceController.Url);

                    // 재질 할당 - 같은 메쉬를 한 모델에 여러번 붙일 때 skinning 하다가 효과가 겹칠 수 있다.
                    if (instanceController.BindMaterial != null)
                    {
                        List<Material> materials = new List<Material>();
                        foreach (InstanceMaterial instanceMaterial in instanceController.BindMaterial.TechniqueCommon.InstanceMaterials)
                        {
                            // The symbol is the name that a triangles element's material attribute
                            // uses, so Material.Name lines up with Mesh.MaterialName.
                            string materialName = instanceMaterial.Element.Attribute("symbol").Value.ToString();
                            // Target is the library material; its effect and extra data supply the
                            // texture and blend settings.
                            Material material = GetMaterial(materialName, instanceMaterial.Target);
                            materials.Add(material);
                            Materials.Add(material);
                        }

                        // A second controller instance of the same geometry keeps the first list.
                        if (!materialsFromMeshName.ContainsKey(instanceController.Url.Skin.Geometry.Name))
                        {
                            materialsFromMeshName.Add(instanceController.Url.Skin.Geometry.Name, materials);
                        }
                    }
                }
                if (element is InstanceGeometry)
                {
                    InstanceGeometry instanceGeometry = element as InstanceGeometry;

                    // A null bind pose and null skin lists mark a static mesh: positions stay as
                    // stored and no skin arrays are made.
                    GetMeshFromGeometry(instanceGeometry.Geometry, null, null, null);

                    if (instanceGeometry.BindMaterial != null)
                    {
                        List<Material> materials = new List<Material>();
                        foreach (InstanceMaterial instanceMaterial in instanceGeometry.BindMaterial.TechniqueCommon.InstanceMaterials)
                        {
                            string materialName = instanceMaterial.Element.Attribute("symbol").Value.ToString();
                            Material material = GetMaterial(materialName, instanceMaterial.Target);
                            materials.Add(material);
                            Materials.Add(material);
                        }

                        // 동일한 메쉬를 여러 개 참조 했을 때 먼저 설정된 재질리스트를 사용한다.
                        if (!materialsFromMeshName.ContainsKey(instanceGeometry.Geometry.Name))
                        {
                            materialsFromMeshName.Add(instanceGeometry.Geometry.Name, materials);
                        }
                    }

                    // This loop reruns over all meshes so far each time a geometry instance is
                    // met, and sets each list afresh. Meshes without a list are skipped.
                    foreach (Mesh mesh in Meshes)
                    {
                        if (!materialsFromMeshName.ContainsKey(mesh.Name)) continue;
                        List<Material> materials = materialsFromMeshName[mesh.Name];
                        mesh.materialNames.Clear();
                        foreach (Material material in materials)
                        {
                            // 여러번 중복해서 설정될 수 있다.
                            mesh.materialCount = materials.Count;
                            mesh.materialNames.Add(material.Name);
                        }
                    }
                }
            }

            Joint joint = GetJoint(node, parentPos);
            Skelton.Add(joint);
            // The index is read right after Add, so every child node receives this node's position
            // as its parent.
            int nodePos = Skelton.Count - 1;
            foreach (ElementBase element in node.Children)
            {
                if (element is Node)
                {
                    SearchVisualSceneRecursive(element as Node, nodePos);
                }
            }
        }

        /// <summary>
        /// Reads one skin controller. It stores inverse bind matrices by joint name and builds
        /// per-position joint and weight lists from the vertex weight arrays. It then reads the
        /// bind shape matrix and passes everything to GetMeshFromGeometry for the skinned geometry.
        /// </summary>
        void GetMeshFromController(Controller controller)
        {
            // Skelton Joint
            Input jointSemanticInput1 = controller.Skin.VertexWeights.Inputs.Find(
                                            input => input.Semantic == Semantic.JOINT);
            Input jointSemanticInput2 = controller.Skin.Joints.Inputs.Find(
                                    input => input.Semantic == Semantic.INV_BIND_MATRIX);

            // The matrix for name k is read at k times the stride of the INV_BIND_MATRIX source,
            // so both sources must list joints in the same order. With stride 16, joint 2 reads
            // floats 32 to 47.
            for (int nameArrayPos = 0;
                      nameArrayPos < jointSemanticInput1.Source.NameArray.Count;
                      nameArrayPos++)
            {
                string jointName = jointSemanticInput1.Source.NameArray[nameArrayPos];

                int stride =
                (int)jointSemanticInput2.Source.TechniqueCommon.Accessor.Stride;

                Matrix44 matrix = new Matrix44();
                // Sixteen consecutive floats fill the matrix row by row, M11 to M14 first.
                matrix.M11 = jointSemanticInput2.Source.FloatArray[stride * nameArrayPos];
                matrix.M12 = jointSemanticInput2.Source.FloatArray[stride * nameArrayPos + 1];
                matrix.M13 = jointSemanticInput2.Source.FloatArray[stride * nameArrayPos + 2];
                matrix.M14 = jointSemanticInput2.Source.FloatArray[stride * nameArrayPos + 3];
                matrix.M21 = jointSemanticInput2.Source.FloatArray[stride * nameArrayPos + 4];
                matrix.M22 = jointSemanticInput2.Source.FloatArray[stride * nameArrayPos + 5];
                matrix.M23 = jointSemanticInput2.Source.FloatArray[stride * nameArrayPos + 6];
                matrix.M24 = jointSemanticInput2.Source.FloatArray[stride * nameArrayPos + 7];
                matrix.M31 = jointSemanticInput2.Source.FloatArray[stride * nameArrayPos + 8];
                matrix.M32 = jointSemanticInput2.Source.FloatArray[stride * nameArrayPos + 9];
                matrix.M33 = jointSemanticInput2.Source.FloatArray[stride * nameArrayPos + 10];
                matrix.M34 = jointSemanticInput2.Source.FloatArray[stride * nameArrayPos + 11];
                matrix.M41 = jointSemanticInput2.Source.FloatArray[stride * nameArrayPos + 12];
                matrix.M42 = jointSemanticInput2.Source.FloatArray[stride * nameArrayPos + 13];
                matrix.M43 = jointSemanticInput2.Source.FloatArray[stride * nameArrayPos + 14];
                matrix.M44 = jointSemanticInput2.Source.FloatArray[stride * nameArrayPos + 15];

                // When several controllers name the same joint, the first matrix read is kept.
                if (invBindPoseFromJointName.ContainsKey(jointSemanticInput1.Source.NameArray[nameArrayPos]) == false)
                {
                    invBindPoseFromJointName.Add(jointSemanticInput1.Source.NameArray[nameArrayPos], matrix);
                }
            }


            Input weightSemanticInput = controller.Skin.VertexWeights.Inputs.Find(
                                              input => input.Semantic == Semantic.WEIGHT);
            List<List<string>> jointByVertex = new List<List<string>>();
            List<List<float>> weightsByVertex = new List<List<float>>();

            int jointOffset = jointSemanticInput1.Offset;
            int weightOffset = weightSemanticInput.Offset;
            // prim counts influences across all vertices so far, which is the number of pairs
            // already consumed from v.
            int prim = 0;
            // Entry i covers the i-th source position of the skinned geometry. GetMeshFromGeometry
            // later indexes these lists with the position index taken from each triangle corner.
            for (int i = 0; i < controller.Skin.VertexWeights.Count; i++)
            {
                List<string> temp1 = new List<string>();
                List<float> temp2 = new List<float>();
                for (int j = 0;
                      j < controller.Skin.VertexWeights.vcount.JointCountArray[i];
                      j++)
                {
                    // Each influence is read as two entries of v, so v must hold exactly a joint
                    // index and a weight index per influence. For example, vcount [2,1] with joint
                    // offset 0 and weight offset 1 reads vertex 0 from v[0],v[1] and v[2],v[3],
                    // and vertex 1 from v[4],v[5].
                    int jointPos
                        = controller.Skin.VertexWeights.v.JointAndWeightArray[prim * 2 + jointOffset];
                    int weightPos
                        = controller.Skin.VertexWeights.v.JointAndWeightArray[prim * 2 + weightOffset];
                    prim++;
                    temp1.Add(jointSemanticInput1.Source.NameArray[jointPos]);
                    temp2.Add(weightSemanticInput.Source.FloatArray[weightPos]);
                }
                jointByVertex.Add(temp1);
                weightsByVertex.Add(temp2);
            }


            // The bind shape matrix is read row by row like the inverse bind matrices and applied
            // to every position of the skinned geometry.
            Matrix44 bindPose = new Matrix44();
            float[] temp3 = controller.Skin.BindShapeMatrix.Matrix;
            bindPose.M11 = temp3[0];
            bindPose.M12 = temp3[1];
            bindPose.M13 = temp3[2];
            bindPose.M14 = temp3[3];
            bindPose.M21 = temp3[4];
            bindPose.M22 = temp3[5];
            bindPose.M23 = temp3[6];
            bindPose.M24 = temp3[7];
            bindPose.M31 = temp3[8];
            bindPose.M32 = temp3[9];
            bindPose.M33 = temp3[10];
            bindPose.M34 = temp3[11];
            bindPose.M41 = temp3[12];
            bindPose.M42 = temp3[13];
            bindPose.M43 = temp3[14];
            bindPose.M44 = temp3[15];


            GetMeshFromGeometry(controller.Skin.Geometry,
                                bindPose,
                                jointByVertex,
                                weightsByVertex);
        }

        /// <summary>
        /// Makes one Mesh per triangles element, each named after the geometry. Vertices are not
        /// shared: every triangle corner becomes its own vertex, so data from separately indexed
        /// sources ends up aligned by corner index.
        /// </summary>
        void GetMeshFromGeometry(Geometry geometry,
                                    Matrix44 bindPose,
                                    List<List<string>> jointByVertex,
                                    List<List<float>> weightsByVertex)
        {
            foreach (Triangles triangles in geometry.Mesh.TrianglesList)
            {
                Mesh mesh = new Mesh();
                mesh.Name = geometry.Name;

                string materialName = triangles.Element.Attribute("material").Value.ToString();
                mesh.MaterialName = materialName;

                // The input count is the number of P entries per corner. For example, VERTEX,
                // NORMAL and TEXCOORD at offsets 0, 1 and 2 give 3, so corner i's normal index is
                // P[3i+1]. This expects one input per offset.
                int maxOffset = triangles.Input.Count;
                // triangles.Count counts triangles, so there are three corners for each.
                mesh.VertexCount = triangles.Count * 3;

                // POSITION
                // 버텍스 타입
                Input vertexTypeInput = triangles.Input.Find(
                                            input => input.Semantic == Semantic.VERTEX);
                // Positions are reached through the vertices element that the VERTEX input refers
                // to, not directly through the triangles inputs.
                Input positionSemanticInput =
                    vertexTypeInput.Vertices.Input.Find(
                        input => input.Semantic == Semantic.POSITION);
                if (positionSemanticInput != null)
                {
                    List<Vector3> positions = new List<Vector3>();
                    int stride = (int)positionSemanticInput.Source.TechniqueCommon.Accessor.Stride;
                    // Source positions are first read into a list in file order so that P indices
                    // can address them. Each position takes X, Y and Z from the first three floats
                    // of its stride.
                    for (int i = 0;
                              i < positionSemanticInput.Source.TechniqueCommon.Accessor.Count;
                              i++)
                    {
                        Vector3 position = new Vector3();
                        position.X = positionSemanticInput.Source.FloatArray[stride * i + 0];
                        position.Y = positionSemanticInput.Source.FloatArray[stride * i + 1];
                        position.Z = positionSemanticInput.Source.FloatArray[stride * i + 2];

                        // 스키닝 할경우 바인드 본의 행렬을 곱해준다.
                        if (bindPose != null)
                        {
                            Vector4 temp = new Vector4();
                            temp.X = position.X;
                            temp.Y = position.Y;
                            temp.Z = position.Z;
                            temp.W = 1;

                            // W is set to 1 so the matrix's translation applies; the W of the
                            // result is dropped.
                            temp = bindPose * temp;

                            position.X = temp.X;
                            position.Y = temp.Y;
                            position.Z = temp.Z;
                        }
                        positions.Add(position);
                    }
                    mesh.Positions = new Vector3[mesh.VertexCount];
                    for (int i = 0; i < mesh.VertexCount; i++)
                    {
                        int offset = vertexTypeInput.Offset;
                        int pos = triangles.P.Primitives[i * maxOffset + offset];
                        mesh.Positions[i] = positions[pos];
                    }

                    // 스키닝
                    if (jointByVertex != null && weightsByVertex != null)
                    {
                        // These arrays share references: corners that use the same position index
                        // get the same List objects.
                        mesh.JointsByVertex = new List<string>[mesh.VertexCount];
                        mesh.WeightsByVertex = new List<float>[mesh.VertexCount];
                        for (int i = 0; i < mesh.VertexCount; i++)
                        {
                            int offset = vertexTypeInput.Offset;
                            int pos = triangles.P.Primitives[i * maxOffset + offset];
                            mesh.JointsByVertex[i] = jointByVertex[pos];
                            mesh.WeightsByVertex[i] = weightsByVertex[pos];
                        }
                    }
                }
                // Normal, texcoord and color inputs are optional, and a missing one leaves that
                // Mesh array null. Normals are copied as stored, because the bind shape matrix is
                // applied only to positions.
                Input normalSemanticInput = triangles.Input.Find(
                                                input => input.Semantic == Semantic.NORMAL);
                if (normalSemanticInput != null)
                {
                    List<Vector3> normals = new List<Vector3>();
                    int stride = (int)normalSemanticInput.Source.TechniqueCommon.Accessor.Stride;
                    for (int i = 0;
                              i < normalSemanticInput.Source.TechniqueCommon.Accessor.Count;
                              i++)
                    {
                        Vector3 normal = new Vector3();
                        normal.X = normalSemanticInput.Source.FloatArray[stride * i + 0];
                        normal.Y = normalSemanticInput.Source.FloatArray[stride * i + 1];
                        normal.Z = normalSemanticInput.Source.FloatArray[stride * i + 2];

                        normals.Add(normal);
                    }
                    mesh.Normals = new Vector3[mesh.VertexCount];
                    for (int i = 0; i < mesh.VertexCount; i++)
                    {
                        int offset = normalSemanticInput.Offset;
                        int pos = triangles.P.Primitives[i * maxOffset + offset];
                        mesh.Normals[i] = normals[pos];
                    }
                }
                Input texcoordSemanticInput = triangles.Input.Find(
                                                input => input.Semantic == Semantic.TEXCOORD);
                if (texcoordSemanticInput != null)
                {
                    List<Vector2> texcoords = new List<Vector2>();
                    int stride = (int)texcoordSemanticInput.Source.TechniqueCommon.Accessor.Stride;
                    for (int i = 0;
                              i < texcoordSemanticInput.Source.TechniqueCommon.Accessor.Count;
                              i++)
                    {
                        Vector2 texcoord = new Vector2();
                        texcoord.X = texcoordSemanticInput.Source.FloatArray[stride * i + 0];
                        // Only V is flipped: a stored 0.25 becomes 0.75, while X is kept as is.
                        texcoord.Y = 1 - texcoordSemanticInput.Source.FloatArray[stride * i + 1];

                        texcoords.Add(texcoord);
                    }
                    mesh.Texcoords = new Vector2[mesh.VertexCount];
                    for (int i = 0; i < mesh.VertexCount; i++)
                    {
                        int offset = texcoordSemanticInput.Offset;
                        int pos = triangles.P.Primitives[i * maxOffset + offset];
                        mesh.Texcoords[i] = texcoords[pos];
                    }
                }
                Input colorSemanticInput = triangles.Input.Find(
                                                input => input.Semantic == Semantic.COLOR);
                if (colorSemanticInput != null)
                {
                    // Each color is packed into one int as A, R, G, B from the high byte to the
                    // low byte, and four floats are read per color.
                    List<int> colors = new List<int>();
                    int stride = (int)colorSemanticInput.Source.TechniqueCommon.Accessor.Stride;
                    for (int i = 0;
                              i < colorSemanticInput.Source.TechniqueCommon.Accessor.Count;
                              i++)
                    {
                        float r = colorSemanticInput.Source.FloatArray[stride * i + 0];
                        float g = colorSemanticInput.Source.FloatArray[stride * i + 1];
                        float b = colorSemanticInput.Source.FloatArray[stride * i + 2];
                        float a = colorSemanticInput.Source.FloatArray[stride * i + 3];

                        // Channels are scaled to 0..255 and truncated, so 0.5 gives 127. For
                        // example, (r,g,b,a) = (1, 0.5, 0, 1) packs to 0xFFFF7F00; with A at 255
                        // in the top byte the int is negative.
                        int R = (int)(r * 255.0f);
                        int G = (int)(g * 255.0f);
                        int B = (int)(b * 255.0f);
                        int A = (int)(a * 255.0f);

                        A = A << 24;
                        R = R << 16;
                        G = G << 8;
                        int RGBA = 0;

                        RGBA |= A;
                        RGBA |= R;
                        RGBA |= G;
                        RGBA |= B;

                        colors.Add(RGBA);
                    }
                    mesh.Colors = new int[mesh.VertexCount];
                    for (int i = 0; i < mesh.VertexCount; i++)
                    {
                        int offset = colorSemanticInput.Offset;
                        int pos = triangles.P.Primitives[i * maxOffset + offset];
                        mesh.Colors[i] = colors[pos];
                    }
                }

                // The mesh is added even when it has no POSITION input.
                Meshes.Add(mesh);
            }
        }

        /// <summary>
        /// Builds a fresh Material on every call, so binding the same library material twice gives
        /// two objects.
        /// </summary>
        Material GetMaterial(string materialName, ColladaElements.Material material)
        {
            Material newMaterial = new Material();
            newMaterial.Name = materialName;

            // 텍스쳐명 //
            if (material.InstanceEffect.Effect.ProfileCommon.NewParam != null)
            {
                // The texture name comes from the newparam's surface init_from image chain.
                // Without a newparam, Texname keeps the Material default.
                newMaterial.Texname = material.InstanceEffect.Effect.ProfileCommon.NewParam.Surface.InitFrom.Image.InitFrom.Element.Value;
            }

            // 알파테스트 //
            // 블랜드팩터 //
            float alphaTestThreshold = 0.0f;
            string blendFunc = "NONE";
            // The extra technique can supply an alpha test threshold and a blend function. Without
            // a blend function, the blend name stays "NONE".
            if (material.Extra != null)
            {
                if (material.Extra.Technique.dynamicAttribute.Irh_alpha_test_threshold != null)
                {
                    alphaTestThreshold =
                    material.Extra.Technique.dynamicAttribute.Irh_alpha_test_threshold.Threshold;
                }
                if (material.Extra.Technique.dynamicAttribute.Irh_blend_func != null)
                {
                    blendFunc = material.Extra.Technique.dynamicAttribute.Irh_blend_func.BlendFunc;
                }
            }

            // blendFunc를 실제 enum 스타일로 바꾼다.
            switch (blendFunc)
            {
                case "NONE":
                {
                    newMaterial.BlendMode = BlendMode.NONE;
                }
                break;
                case "ADD":
                {
                    newMaterial.BlendMode = BlendMode.ADD;
                }
                break;
                case "SUB":
                {
                    newMaterial.BlendMode = BlendMode.SUB;
                }
                break;
            }

            return newMaterial;
        }

        /// <summary>
        /// Converts any node into a Joint, but only nodes whose type attribute is JOINT get a Sid.
        /// Skin joint names are matched against that Sid in Process.
        /// </summary>
        Joint GetJoint(Node node, int parentPos)
        {
            Joint joint = new Joint();

            string Type = node.Element.Attribute("type").Value.ToString();
            if (Type == "JOINT")
            {
                joint.Sid = node.SID;
            }

            joint.Name = node.ID;
            // ParentPos is -1 for a root, or otherwise the Skelton index of the enclosing node.
            joint.ParentPos = parentPos;

            // Transforms, TransformTypes and SidStrings grow together, so index k in each
            // describes the k-th translate, rotate or scale in document order. Other
            // transformation elements are skipped.
            foreach (TransElementBase transformElement in node.TransformationElements)
            {
                if (transformElement is Translate)
                {
                    Vector4 temp = new Vector4();
                    Translate translate = transformElement as Translate;
                    temp.X = translate.X;
                    temp.Y = translate.Y;
                    temp.Z = translate.Z;
                    temp.W = 1;
                    joint.Transforms.Add(temp);
                    joint.TransformTypes.Add(eTransformType.TRANSLATION);
                    joint.SidStrings.Add(translate.SID);
                }
                else if (transformElement is Rotate)
                {
                    Vector4 temp = new Vector4();
                    Rotate rotate = transformElement as Rotate;
                    temp.X = rotate.X;
                    temp.Y = rotate.Y;
                    temp.Z = rotate.Z;
                    // The axis goes in XYZ and the angle is converted from degrees to radians in
                    // W; for example, 90 becomes pi/2, about 1.5708.
                    temp.W = rotate.Angle / 180 * (float)Math.PI;
                    joint.Transforms.Add(temp);
                    joint.TransformTypes.Add(eTransformType.ROTATION);
                    joint.SidStrings.Add(rotate.SID);
                }
                else if (transformElement is Scale)
                {
                    Vector4 temp = new Vector4();
                    Scale scale = transformElement as Scale;
                    temp.X = scale.X;
                    temp.Y = scale.Y;
                    temp.Z = scale.Z;
                    temp.W = 1;
                    joint.Transforms.Add(temp);
                    joint.TransformTypes.Add(eTransformType.SCALING);
                    joint.SidStrings.Add(scale.SID);
                }
            }

            return joint;
        }

        /// <summary>
        /// Makes one Animation per sampler of each animation element directly under the library.
        /// Animation elements nested inside another animation are not visited.
        /// </summary>
        void GetAnimations(LibraryAnimations libAnimations)
        {
            foreach (ElementBase elementBase in libAnimations.Children)
            {
                if (elementBase is ColladaElements.Animation)
                {
                    // Sampler i is paired with Channels[i], so both lists must be in the same
                    // order.
                    for (int i = 0; i < (elementBase as ColladaElements.Animation).Samplers.Count; i++)
                    {
                        Animation animation = new Animation();
                        animation.IdString = (elementBase as ColladaElements.Animation).ID;
                        Sampler sampler = (elementBase as ColladaElements.Animation).Samplers[i];

                        // Key frame times
                        Input keyFrameInput = sampler.inputs.Find(
                                                input => input.Semantic == Semantic.INPUT);
                        // 1차원일 경우 stride = 1
                        animation.StrideKeyTimes = (int)keyFrameInput.Source.TechniqueCommon.Accessor.Stride;
                        // The whole float array is copied, and the stride is stored next to it so
                        // readers can step through the values. The value and interpolation arrays
                        // below are copied the same way.
                        for (int j = 0; j < keyFrameInput.Source.FloatArray.Count; j++)
                        {
                            animation.KeyTimes.Add(keyFrameInput.Source.FloatArray[j]);
                        }

                        // values
                        Input valueInput = sampler.inputs.Find(
                                            input => input.Semantic == Semantic.OUTPUT);
                        // 2차원 이나 4차원일 경우 stride = 4
                        animation.StrideValues = (int)valueInput.Source.TechniqueCommon.Accessor.Stride;
                        for (int j = 0; j < valueInput.Source.FloatArray.Count; j++)
                        {
                            animation.Values.Add(valueInput.Source.FloatArray[j]);
                        }

                        // 보간법 수식 타입
                        Input interpolationInput = sampler.inputs.Find(
                                                    input => input.Semantic == Semantic.INTERPOLATION);
                        // stride = 1
                        animation.StrideInterpolations = (int)interpolationInput.Source.TechniqueCommon.Accessor.Stride;
                        for (int j = 0; j < interpolationInput.Source.NameArray.Count; j++)
                        {
                            animation.Interpolations.Add(interpolationInput.Source.NameArray[j]);
                        }

                        //target
                        string targetString = (elementBase as ColladaElements.Animation).Channels[i].Target;
                        char[] tokens = new char[] { '/', '.' };
                        string[] tokensString = targetString.Split(tokens);
                        animation.TargetJointName = tokensString[0];
                        animation.TargetSidName = tokensString[1];
                        if (tokensString.Length > 2)
                        {
                            animation.TargetComponentName = tokensString[2];
                        }

                        Animations.Add(animation);
                    }
                }
            }
        }
    }
}
