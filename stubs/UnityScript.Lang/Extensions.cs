/*
 * Stand-in for Unity's UnityScript runtime. The scripts import UnityScript.Lang and use nothing
 * from it, so this empty type only makes the namespace exist.
 */
namespace UnityScript.Lang
{
    public static class Extensions
    {
    }
}
