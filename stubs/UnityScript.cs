// Stand-in for UnityScript's runtime: the Array that the scripts push to.
namespace UnityScript.Lang
{
    public class Array : System.Collections.Generic.List<object>
    {
        public void Push(object value)
        {
            Add(value);
        }
    }
}
