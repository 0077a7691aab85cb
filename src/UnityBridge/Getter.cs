/*
 * Returns the string from the static Java method named get plus var on
 * com.android.util.UnityBridge.
 */
using UnityEngine;
namespace UnityBridge
{
    public class Getter
    {
        public static string getString(string var)
        {
            using (AndroidJavaObject ajo = new AndroidJavaObject("com.android.util.UnityBridge"))
            {
                return ajo.CallStatic<string>("get"+var);
            }
        }
    }
}
