// Stand-in for Boo.Lang's runtime, which no registry serves: the one call the scripts make.
namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        public static bool EqualityOperator(object lhs, object rhs) => lhs == null ? rhs == null : lhs.Equals(rhs);
    }
}
