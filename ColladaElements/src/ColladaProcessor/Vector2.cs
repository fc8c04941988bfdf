/*
 * A two-float vector; GetSize gives its byte size, 4 bytes per float.
 */
namespace ColladaProcessor
{
    public class Vector2
    {
        public float X { get; set; }
        public float Y { get; set; }

        public static int GetSize()
        {
            return 4 * 2;
        }
    }
}
