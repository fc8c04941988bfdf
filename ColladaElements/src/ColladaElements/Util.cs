/*
 * Converts COLLADA text into typed values: strings and attribute values become ParamName, Semantic
 * and SurfaceType members, and whitespace-separated lists become int or float arrays. Each enum
 * lookup is a case-insensitive linear search of a string table whose matching index is cast
 * straight to the enum, so each table must list its names in the same order as the enum members,
 * with UNKNOWN placed after the last table entry. The array readers split on the shared separators
 * and parse each token, returning null only for a null element or attribute.
 */
using System;
using System.Xml.Linq;

namespace ColladaElements
{
    /// <summary>
    /// Members up to Z line up with sParamNameStr by index; UNKNOWN (18) has no table entry and
    /// serves as the fallback.
    /// </summary>
    public enum ParamName
    {
        A, ANGLE, B, DOUBLE_SIDED, G, INTERPOLATION, P, Q, R, S, T, TIME, U, V, W, X, Y, Z,  UNKNOWN
    }

    /// <summary>
    /// Same index order as sSemanticStr, from BINORMAL (0) to WEIGHT (22); UNKNOWN (23) lies one
    /// past the table's last entry.
    /// </summary>
    public enum Semantic
    {
        BINORMAL,
        COLOR,
        CONTINUITY,
        IMAGE,
        INPUT,
        IN_TANGENT,
        INTERPOLATION,
        INV_BIND_MATRIX,
        JOINT,
        LINEAR_STEPS,
        MORPH_TARGET,
        MORPH_WEIGHT,
        NORMAL,
        OUTPUT,
        OUT_TANGENT,
        POSITION,
        TANGENT,
        TEXBINORMAL,
        TEXCOORD,
        TEXTANGENT,
        UV,
        VERTEX,
        WEIGHT,



        UNKNOWN
    }

    /// <summary>
    /// Matched by position against sSurfaceTypeStr, whose strings are "1D", "2D" and "3D" rather
    /// than the member names, so a type of "2D" is found at index 2 and maps to TEX2D.
    /// </summary>
    public enum SurfaceType
    {
        UNTYPED,
        TEX1D,
        TEX2D,
        TEX3D,
        CUBE,
        DEPTH,
        RECT,
        UNKNOWN
    }


    public class Util
    {
        /// <summary>
        /// ToParamName("angle") matches "ANGLE" at index 1 and returns ParamName.ANGLE; a string
        /// found nowhere gives UNKNOWN, and a null string throws because pt.Equals is called on it.
        /// </summary>
        public static ParamName ToParamName(string pt)
        {
            for (int i = 0; i < sParamNameStr.Length; ++i)
            {
                if (pt.Equals(sParamNameStr[i], StringComparison.OrdinalIgnoreCase))
                {
                    return (ParamName)i;
                }
            }
            return ParamName.UNKNOWN;
        }

        public static Semantic ToSemantic(string sem)
        {
            for (int i = 0; i < sSemanticStr.Length; ++i)
            {
                if (sem.Equals(sSemanticStr[i], StringComparison.OrdinalIgnoreCase))
                {
                    return (Semantic)i;
                }
            }
            return Semantic.UNKNOWN;
        }

        public static Semantic ToSemantic(XElement elem)
        {
            // A missing semantic attribute gives UNKNOWN; otherwise the value goes through the
            // string overload.
            XAttribute a = elem.Attribute("semantic");
            if (a != null)
            {
                return ToSemantic(a.Value);
            }
            else
            {
                return Semantic.UNKNOWN;
            }
        }

        public static SurfaceType ToSurfaceType(XElement surface_elem)
        {
            // A missing type attribute and an unlisted value both fall through to UNKNOWN.
            XAttribute a = surface_elem.Attribute("type");
            if (a != null)
            {
                for (int i = 0; i < sSurfaceTypeStr.Length; ++i)
                {
                    if (a.Value.Equals(sSurfaceTypeStr[i], StringComparison.OrdinalIgnoreCase))
                    {
                        return (SurfaceType)i;
                    }
                }
            }
            return SurfaceType.UNKNOWN;
        }

        /// <summary>
        /// Order must match ParamName exactly, since the found index is cast to the enum.
        /// </summary>
        static string[] sParamNameStr = 
    {
        "A", "ANGLE", "B", "DOUBLE_SIDED", "G", "INTERPOLATION", "P", "Q", "R", "S", "T", "TIME", "U", "V", "W", "X", "Y", "Z"
    };

        static string[] sSemanticStr = 
    {
        "BINORMAL",
                "COLOR",
                "CONTINUITY",
                "IMAGE",
                "INPUT",
                "IN_TANGENT",
                "INTERPOLATION",
                "INV_BIND_MATRIX",
                "JOINT",
                "LINEAR_STEPS",
                "MORPH_TARGET",
                "MORPH_WEIGHT",
                "NORMAL",
                "OUTPUT",
                "OUT_TANGENT",
                "POSITION",
                "TANGENT",
                "TEXBINORMAL",
                "TEXCOORD",
                "TEXTANGENT",
                "UV",
                "VERTEX",
                "WEIGHT"
    };

        static string[] sSurfaceTypeStr = 
    {
        "UNTYPED",
     "1D",
     "2D",
     "3D",
     "CUBE",
      "DEPTH",
     "RECT"
   };


        /// <summary>
        /// 名前でチェック
        /// </summary>
        public static bool MatchName(XElement elem, string name)
        {
            // Compares only the local name, ignoring any XML namespace, and ignores case, so
            // "Mesh" matches a mesh element.
            return elem.Name.LocalName.Equals(name, StringComparison.OrdinalIgnoreCase);
        }



        #region 値の取得系
        /// <summary>
        /// What separates the values of a list: spaces, tabs and line breaks.
        /// </summary>
        internal static readonly char[] ValueSeparators = { ' ', '\t', '\r', '\n' };

        /// <summary>
        /// int配列の要素
        /// </summary>
        public static int[] ValueToIntArray(string value)
        {
            // Splits on spaces, tabs and line breaks. An empty string yields an empty array.
            string[] splits = value.Split(ValueSeparators, StringSplitOptions.RemoveEmptyEntries);
            int[] elements = new int[splits.Length];
            for (int i = 0; i < splits.Length; ++i)
            {
                // Each token must be a whole integer: "3 4\n5" gives [3, 4, 5], a token such as
                // "1.5" throws FormatException, and one beyond int range throws OverflowException.
                elements[i] = int.Parse(splits[i]);
            }
            return elements;
        }

        public static int[] ValueToIntArray(XElement elem)
        {
            // XElement.Value is the concatenated text and is an empty string rather than null for
            // an element without text, so such an element yields an empty array; null comes back
            // only for a null element.
            if (elem != null && elem.Value != null)
            {
                return ValueToIntArray(elem.Value);
            }
            else
            {
                return null;
            }
        }

        public static int[] ValueToIntArray(XAttribute attr)
        {
            // Same contract for attributes: a null attribute gives null, and an empty value gives
            // an empty array.
            if (attr != null && attr.Value != null)
            {
                return ValueToIntArray(attr.Value);
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// float配列の要素
        /// </summary>
        public static float[] ValueToFloatArray(string value)
        {
            string[] splits = value.Split(ValueSeparators, StringSplitOptions.RemoveEmptyEntries);
            float[] elements = new float[splits.Length];
            for (int i = 0; i < splits.Length; ++i)
            {
                // Parsed with the invariant culture, so the decimal point is always '.', e.g. "0.5
                // 1 -2.25" gives [0.5, 1, -2.25] on any locale.
                elements[i] = float.Parse(splits[i], System.Globalization.CultureInfo.InvariantCulture);
            }
            return elements;
        }

        public static float[] ValueToFloatArray(XElement elem)
        {
            // As with the int readers, null comes back only for a null element, and an element
            // with no text yields an empty array.
            if (elem != null && elem.Value != null)
            {
                return ValueToFloatArray(elem.Value);
            }
            else
            {
                return null;
            }
        }
        public static float[] ValueToFloatArray(XAttribute attr)
        {
            if (attr != null && attr.Value != null)
            {
                return ValueToFloatArray(attr.Value);
            }
            else
            {
                return null;
            }
        }

        #endregion
    }
}
