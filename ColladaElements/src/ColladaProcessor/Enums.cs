/*
 * Enums for interpolation kind, target component, transform kind, blend mode and index axis. In
 * eInterpolation and eTargetComponent UNKNOWN is -1, so LINEAR and X are 0.
 */
namespace ColladaProcessor
{
    #region enum
    public enum eInterpolation
    {
        UNKNOWN = -1,
        LINEAR,
        BEZIER,
        CARDINAL,
        HERMITE,
        BSPLINE,
        STEP
    }

    public enum eTargetComponent
    {
        UNKNOWN = -1,
        X,
        Y,
        Z,
        ANGLE,
        ALL,
        NONE
    }

    public enum eTransformType
    {
        SCALING,
        ROTATION,
        TRANSLATION,
        UNKNOWN
    }

    public enum BlendMode
    {
        NONE,
        ADD,
        SUB,
    }

    public enum eIndexType
    {
        X, Y, Z, W,
    }

    #endregion
}
