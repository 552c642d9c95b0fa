// Stand-in for the UnityScript (Boo) runtime, which no registry serves: only the string join that src/ calls.
namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        /// <summary>
        /// Joins a string and any value as UnityScript's "+" does: "map" + "3" is "map3".
        /// </summary>
        public static string op_Addition(string sol, object sag)
        {
            return sol + sag;
        }
    }
}
