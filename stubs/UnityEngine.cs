// Stand-in for the Unity engine (UnityEngine): only the members these scripts call, with no scene,
// renderer or Java VM behind them.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// Destroying a component takes it off its GameObject.
		/// </summary>
		public static void Destroy(Object obj)
		{
			MonoBehaviour component = obj as MonoBehaviour;
			if (component != null && component.gameObject != null)
			{
				component.gameObject.components.Remove(component);
				component.gameObject = null;
			}
		}

		/// <summary>
		/// There are no scenes to load here, so there is nothing to keep alive.
		/// </summary>
		public static void DontDestroyOnLoad(Object target)
		{
		}
	}

	public class MonoBehaviour : Object
	{
		internal GameObject gameObject;
	}

	public class GameObject : Object
	{
		static List<GameObject> gameObjects = new List<GameObject>();

		internal List<MonoBehaviour> components = new List<MonoBehaviour>();

		public GameObject() : this("New Game Object")
		{
		}

		public GameObject(string name)
		{
			this.name = name;
			gameObjects.Add(this);
		}

		public static GameObject Find(string name)
		{
			return gameObjects.Find(go => go.name == name);
		}

		/// <summary>
		/// As in Unity, the new component's Awake, private or public, runs before this returns.
		/// </summary>
		public T AddComponent<T>() where T : MonoBehaviour, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			MethodInfo awake = typeof(T).GetMethod("Awake", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (awake != null)
				awake.Invoke(component, null);
			return component;
		}

		/// <summary>
		/// Calls the method of that name, private or public, on every component that has one.
		/// </summary>
		public void SendMessage(string methodName, object value)
		{
			foreach (MonoBehaviour component in components.ToArray())
			{
				MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (method != null)
					method.Invoke(component, new object[] { value });
			}
		}
	}

	/// <summary>
	/// There is no Java here: the class whose full name is the Java class name, from stubs/, plays
	/// the Java object. A class or method that stubs/ lacks throws, as on a device without the plugin.
	/// </summary>
	public class AndroidJavaObject
	{
		Type type;
		object instance;

		public AndroidJavaObject(string className, params object[] args)
		{
			type = AndroidJavaClass.FindClass(className);
			instance = Activator.CreateInstance(type, args);
		}

		internal AndroidJavaObject(object instance)
		{
			this.type = instance.GetType();
			this.instance = instance;
		}

		public void Call(string methodName, params object[] args)
		{
			Call<object>(methodName, args);
		}

		public T Call<T>(string methodName, params object[] args)
		{
			return (T)type.InvokeMember(methodName, BindingFlags.InvokeMethod | BindingFlags.Public | BindingFlags.Instance, null, instance, args);
		}
	}

	public class AndroidJavaClass
	{
		Type type;

		public AndroidJavaClass(string className)
		{
			type = FindClass(className);
		}

		internal static Type FindClass(string className)
		{
			Type type = Type.GetType(className);
			if (type == null)
				throw new Exception("java.lang.ClassNotFoundException: " + className);
			return type;
		}

		public T GetStatic<T>(string fieldName)
		{
			object value = type.GetField(fieldName, BindingFlags.Public | BindingFlags.Static).GetValue(null);
			if (typeof(T) == typeof(AndroidJavaObject))
				value = new AndroidJavaObject(value);
			return (T)value;
		}
	}

	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public struct Vector3
	{
	}

	public class Texture2D : Object
	{
		public readonly int width;
		public readonly int height;

		Color[] pixels;

		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
			pixels = new Color[width * height];
		}

		/// <summary>
		/// Row by row from the bottom-left, as a copy.
		/// </summary>
		public Color[] GetPixels()
		{
			return (Color[])pixels.Clone();
		}

		public void SetPixels(Color[] colors)
		{
			colors.CopyTo(pixels, 0);
		}
	}

	/// <summary>
	/// Logs go to the console. A release player build, so isDebugBuild is false; with no renderer
	/// and no editor, drawing and Break do nothing.
	/// </summary>
	public static class Debug
	{
		public static bool isDebugBuild
		{
			get
			{
				return false;
			}
		}

		public static void Log(object message, Object context)
		{
			Console.WriteLine(message);
		}

		public static void LogError(object message)
		{
			Console.Error.WriteLine(message);
		}

		public static void LogError(object message, Object context)
		{
			Console.Error.WriteLine(message);
		}

		public static void LogWarning(object message)
		{
			Console.WriteLine(message);
		}

		public static void LogWarning(object message, Object context)
		{
			Console.WriteLine(message);
		}

		public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration, bool depthTest)
		{
		}

		public static void DrawRay(Vector3 start, Vector3 dir, Color color, float duration, bool depthTest)
		{
		}

		public static void Break()
		{
		}
	}
}
