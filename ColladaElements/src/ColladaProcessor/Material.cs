/*
 * Plain data holder pairing a material name with a texture name and a blend mode.
 */
namespace ColladaProcessor
{
    public class Material
    {
        public string Name { get; set; }
        public string Texname { get; set; }

        public BlendMode BlendMode { get; set; }

        public Material()
        {
          
        }
    }
}
