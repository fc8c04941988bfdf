// Stand-in for the Glu helper class that older OpenTK releases shipped and OpenTK 2.0 does not.
// It hands gluPerspective and gluLookAt on to Mesa's libGLU (Debian's libglu1-mesa).
using System.Runtime.InteropServices;

namespace OpenTK.Graphics
{
    public static class Glu
    {
        const string Library = "libGLU.so.1";

        [DllImport(Library, EntryPoint = "gluPerspective")]
        public static extern void Perspective(double fovy, double aspect, double zNear, double zFar);

        [DllImport(Library, EntryPoint = "gluLookAt")]
        public static extern void LookAt(double eyeX, double eyeY, double eyeZ,
                                         double centerX, double centerY, double centerZ,
                                         double upX, double upY, double upZ);
    }
}
