// Stand-in for the Boo language runtime that UnityScript-compiled scripts import. The scripts in
// src/ import Boo.Lang and Boo.Lang.Runtime but call nothing in them, so this only gives those
// namespaces a type.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
	}
}
