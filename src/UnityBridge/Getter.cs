using UnityEngine;
namespace UnityBridge
{
    public class Getter
    {
        public static string getString(string var)
        {
            string result;
            using (AndroidJavaObject ajo = new AndroidJavaObject("com.android.util.UnityBridge"))
            {
                result = ajo.CallStatic<string>("get"+var);
            }
            return result;
        }
    }
}
