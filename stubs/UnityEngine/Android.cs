/*
 * Stand-in for the Android side: AndroidJavaObject reaches a Java class by its full name, here a
 * loaded .NET class of that name, and calls its static methods by reflection as JNI would; and the
 * Java class com.android.util.UnityBridge, whose getters answer Google's public sample ad unit ids.
 * Also namespace AOT, which the scripts import.
 */
using System;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        readonly Type javaClass;

        public AndroidJavaObject(string className)
        {
            javaClass = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(className)).FirstOrDefault(t => t != null)
                ?? throw new Exception("java.lang.ClassNotFoundException: " + className);
        }

        public ReturnType CallStatic<ReturnType>(string methodName, params object[] args)
        {
            MethodInfo method = javaClass.GetMethod(methodName, BindingFlags.Public | BindingFlags.Static)
                ?? throw new Exception("java.lang.NoSuchMethodError: " + methodName);
            return (ReturnType)method.Invoke(null, args);
        }

        // The Java object holds no native reference here, so there is nothing to release.
        public void Dispose()
        {
        }
    }
}

namespace com.android.util
{
    public static class UnityBridge
    {
        public static string getInterstitial() => "ca-app-pub-3940256099942544/1033173712";

        public static string getBanner() => "ca-app-pub-3940256099942544/6300978111";
    }
}

namespace AOT
{
    internal static class Namespace
    {
    }
}
