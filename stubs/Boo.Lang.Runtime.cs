// Stand-in for the Boo runtime that the scripts call; no package of it can be had here.
namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        public static string op_Addition(string lhs, string rhs)
        {
            return lhs + rhs;
        }
    }
}
