// Stand-in for the Unity engine: the members the scripts call, and a GameObject that keeps its
// live components and sends them Awake and OnDestroy by name. It loads no scenes.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public static Object[] FindObjectsOfType(Type type)
		{
			return GameObject.live.FindAll(type.IsInstanceOfType).ToArray();
		}

		/// <summary>
		/// A component throws InvalidCastException here, while Unity would destroy just that
		/// component.
		/// </summary>
		public static void DestroyImmediate(Object obj)
		{
			((GameObject)obj).Destroy();
		}

		/// <summary>
		/// Does nothing in this stub, while Unity keeps the object alive across scene loads.
		/// </summary>
		public static void DontDestroyOnLoad(Object target)
		{
		}
	}

	public class MonoBehaviour : Object
	{
		public GameObject gameObject;
	}

	public class GameObject : Object
	{
		internal static List<MonoBehaviour> live = new List<MonoBehaviour>();
		List<MonoBehaviour> components = new List<MonoBehaviour>();

		public T AddComponent<T>() where T : MonoBehaviour, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			live.Add(component);
			Send(component, "Awake");
			return component;
		}

		internal void Destroy()
		{
			foreach (MonoBehaviour component in components)
			{
				live.Remove(component);
				Send(component, "OnDestroy");
			}
			components.Clear();
		}

		static void Send(MonoBehaviour component, string message)
		{
			BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
			component.GetType().GetMethod(message, flags)?.Invoke(component, null);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void LogWarning(object message)
		{
			Console.WriteLine("Warning: " + message);
		}
	}
}
