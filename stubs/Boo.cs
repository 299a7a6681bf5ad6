// Stand-in for the Boo language runtime's Boo.Lang.Runtime.RuntimeServices (not served by any
// registry here): the one operator the scripts call.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(string lhs, string rhs) { return lhs + rhs; }
	}
}
