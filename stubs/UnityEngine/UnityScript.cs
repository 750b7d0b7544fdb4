// Stand-in for UnityScript's runtime, which can't be had here: its Array is a plain list.
namespace UnityScript.Lang
{
    public class Array : System.Collections.ArrayList
    {
    }
}
