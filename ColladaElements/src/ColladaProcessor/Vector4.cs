/*
 * A four-float vector; GetSize gives its byte size, 4 bytes per float, so 16 in all.
 */
namespace ColladaProcessor
{
    public class Vector4
    {
        public float X { get; set; }
        public float Y { get; set; }
        public float Z { get; set; }
        public float W { get; set; }

        public static int GetSize()
        {
            return 4 * 4;
        }
    }
}
