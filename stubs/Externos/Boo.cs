// Stand-in for Boo's runtime (Boo.Lang.Runtime.RuntimeServices), as UnityScript's compiled scripts call it.
using System;
using System.Globalization;

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        /// <summary>String concatenation of a value as Boo writes it.</summary>
        public static string op_Addition(string lhs, object rhs)
        {
            return lhs + Convert.ToString(rhs, CultureInfo.InvariantCulture);
        }

        public static string op_Addition(string lhs, string rhs) { return lhs + rhs; }

        /// <summary>Boo's ==: numbers compare by value whatever their type, other objects by Equals.</summary>
        public static bool EqualityOperator(object lhs, object rhs)
        {
            if (lhs == rhs) return true;
            if (lhs == null || rhs == null) return false;
            if (lhs is IConvertible && rhs is IConvertible && !(lhs is string) && !(rhs is string))
                return Convert.ToDouble(lhs, CultureInfo.InvariantCulture) == Convert.ToDouble(rhs, CultureInfo.InvariantCulture);
            return lhs.Equals(rhs);
        }
    }
}

namespace Boo.Lang
{
    // The scripts only name this namespace.
    internal static class EspacioDeNombres { }
}
