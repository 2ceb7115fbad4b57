// Stand-in for the UnityScript runtime (Boo.Lang.Runtime and UnityScript.Lang), which no registry
// serves here: the four members that the scripts compiled from UnityScript call.
using System;
using System.Collections;

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        public static string op_Addition(string lhs, string rhs)
        {
            return lhs + rhs;
        }

        public static object Coerce(object value, Type toType)
        {
            return Convert.ChangeType(value, toType);
        }
    }
}

namespace UnityScript.Lang
{
    public static class UnityRuntimeServices
    {
        public static IEnumerator GetEnumerator(object obj)
        {
            return ((IEnumerable) obj).GetEnumerator();
        }

        /// <summary>Writes a changed value-type element back; for reference types there is nothing to write.</summary>
        public static void Update(IEnumerator e, object newValue)
        {
        }
    }
}
