// Stand-in for the Boo runtime (Boo.Lang.Runtime): the string-plus-value concatenation that otherBalls' log lines use.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(string lhs, object rhs)
		{
			return lhs + rhs;
		}
	}
}
