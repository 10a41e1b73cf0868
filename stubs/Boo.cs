// Stand-in for the Boo and UnityScript runtimes that Unity 4 ships beside UnityEngine: only
// RuntimeServices.Coerce, which the converted scripts call, and the namespace UnityScript.Lang
// that InGameGUIClassic imports.
using System;
using System.Globalization;

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        /// <summary>Boo's conversion of a value to another type.</summary>
        public static object Coerce(object value, Type toType)
        {
            if (value == null || toType.IsInstanceOfType(value)) return value;
            if (toType == typeof(string)) return Convert.ToString(value, CultureInfo.InvariantCulture);
            return Convert.ChangeType(value, toType, CultureInfo.InvariantCulture);
        }
    }
}

namespace UnityScript.Lang
{
    /// <summary>Holds nothing the scripts call; it gives the imported namespace its place.</summary>
    public static class Extensions
    {
    }
}
