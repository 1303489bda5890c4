/*
 * Replaces the engine's logging class for code in the global namespace that names Debug without
 * qualification: most methods forward to the engine's own Debug methods, and the Conditional
 * attribute drops calls to those methods, argument evaluation included, from builds compiled
 * without UNITY_EDITOR. isDebugBuild passes the engine's flag through unchanged.
 */
using System;
using UnityEngine;
using System.Diagnostics;

public static class Debug
{	
	#region public member
    public static bool isDebugBuild
    {
        get
        {
            return UnityEngine.Debug.isDebugBuild;
        }
    }
    #endregion
    #region public method
    public static void Log(object message)
    {
    }
    [Conditional("UNITY_EDITOR")]
    public static void Log(object message, UnityEngine.Object context)
    {   
        UnityEngine.Debug.Log(message, context);  
    }
    [Conditional("UNITY_EDITOR")]
    public static void LogError(object message)
    {
        UnityEngine.Debug.LogError(message);
    }
    [Conditional("UNITY_EDITOR")]
    public static void LogError(object message, UnityEngine.Object context)
    {
        UnityEngine.Debug.LogError(message, context);
    }
    [Conditional("UNITY_EDITOR")]
    public static void LogWarning(object message)
    {
        // The message is converted with ToString here, so a null message throws
        // NullReferenceException before reaching the engine; the overload below does the same.
        UnityEngine.Debug.LogWarning(message.ToString());
    }
    [Conditional("UNITY_EDITOR")]
    public static void LogWarning(object message, UnityEngine.Object context)
    {
        UnityEngine.Debug.LogWarning(message.ToString(), context);
    }
    [Conditional("UNITY_EDITOR")]
    public static void DrawLine(Vector3 start, Vector3 end, Color color = default(Color), float duration = default(float), bool depthTest = true)
    {
        UnityEngine.Debug.DrawLine(start, end, color, duration, depthTest);
    }
    [Conditional("UNITY_EDITOR")]
    public static void DrawRay(Vector3 start, Vector3 dir, Color color = default(Color), float duration = default(float), bool depthTest = true)
    {
        UnityEngine.Debug.DrawRay(start, dir, color, duration, depthTest);
    }
    [Conditional("UNITY_EDITOR")]
    public static void Assert(bool condition)
    {
        // A failed check throws a bare Exception with no message instead of logging; in builds
        // without UNITY_EDITOR the call and its condition are removed.
        if (!condition)
        {
            throw new Exception();
        }
    }
    [Conditional("UNITY_EDITOR")]
    public static void Break()
    {
        UnityEngine.Debug.Break();
    }
    #endregion
}
