// Stand-in for Unity's player loop, and the one host-facing entry of the stand-in (not a Unity
// name): the host runs frames of a fixed step, presses keys and starts scenes. Behaviours get
// Awake, OnEnable, OnDisable, Start and Update as Unity calls them; coroutines and Invoke run here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float step = 1f / 30f;
		/// <summary>Set once Application.Quit has been called.</summary>
		public static bool quit;
		internal static KeyCode key = KeyCode.None;
		internal static int level;
		static double time;
		static int frame;
		static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static List<Routine> routines = new List<Routine>();
		static List<Pending> invokes = new List<Pending>();
		static List<Action> nextFrame = new List<Action>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public object wait;
			public int frame;
			public double resumeAt;
		}

		class Pending
		{
			public MonoBehaviour owner;
			public string method;
			public double due;
		}

		/// <summary>
		/// Starts scene number sceneLevel: the old scene's behaviours get no more Update, Invoke
		/// or coroutine steps. The stand-in ad services start afresh with it, as the new scene's
		/// Ads subscribes to them anew.
		/// </summary>
		public static void NewScene(int sceneLevel)
		{
			level = sceneLevel;
			behaviours = new List<MonoBehaviour>();
			routines = new List<Routine>();
			invokes = new List<Pending>();
			nextFrame = new List<Action>();
			GoogleMobileAds.Api.RewardBasedVideoAd.instance = null;
			ChartboostSDK.Chartboost.cached.Clear();
			UnityEngine.Advertisements.Advertisement.initialized = false;
		}

		/// <summary>
		/// Runs frames for the given game time.
		/// </summary>
		public static void Run(float seconds)
		{
			for (int i = (int)Math.Round(seconds / step); i > 0; i--)
			{
				Frame();
			}
		}

		/// <summary>
		/// Runs one frame with the key down (and up) in it.
		/// </summary>
		public static void PressKey(KeyCode pressed)
		{
			key = pressed;
			try
			{
				Frame();
			}
			finally
			{
				key = KeyCode.None;
			}
		}

		public static void Frame()
		{
			time += step;
			frame++;
			List<Action> due = nextFrame;
			nextFrame = new List<Action>();
			foreach (Action action in due)
			{
				action();
			}
			foreach (MonoBehaviour behaviour in behaviours.ToArray())
			{
				if (behaviour.on && !behaviour.started)
				{
					behaviour.started = true;
					Call(behaviour, "Start");
				}
			}
			foreach (MonoBehaviour behaviour in behaviours.ToArray())
			{
				if (behaviour.on && behaviour.started)
				{
					Call(behaviour, "Update");
				}
			}
			foreach (Routine routine in routines.ToArray())
			{
				if (routines.Contains(routine) && Ready(routine))
				{
					Step(routine);
				}
			}
			foreach (Pending pending in invokes.ToArray())
			{
				if (pending.due <= time + 1e-6 && invokes.Remove(pending))
				{
					Call(pending.owner, pending.method);
				}
			}
		}

		internal static void NextFrame(Action action)
		{
			nextFrame.Add(action);
		}

		internal static void Add(MonoBehaviour behaviour)
		{
			behaviours.Add(behaviour);
			Sync(behaviour);
		}

		/// <summary>
		/// After SetActive: each behaviour below the object that came to be active in the
		/// hierarchy gets Awake (the first time) and OnEnable, each that stopped gets OnDisable
		/// and loses its coroutines.
		/// </summary>
		internal static void Refresh(GameObject gameObject)
		{
			foreach (Component component in gameObject.components.ToArray())
			{
				MonoBehaviour behaviour = component as MonoBehaviour;
				if (behaviour != null)
				{
					Sync(behaviour);
				}
			}
			foreach (Transform child in gameObject.transform)
			{
				Refresh(child.gameObject);
			}
		}

		static void Sync(MonoBehaviour behaviour)
		{
			bool active = behaviour.gameObject.activeInHierarchy;
			if (behaviour.on == active)
			{
				return;
			}
			behaviour.on = active;
			if (active)
			{
				if (!behaviour.awake)
				{
					behaviour.awake = true;
					Call(behaviour, "Awake");
				}
				Call(behaviour, "OnEnable");
			}
			else
			{
				routines.RemoveAll(routine => routine.owner == behaviour);
				Call(behaviour, "OnDisable");
			}
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator body)
		{
			Routine routine = new Routine();
			routine.owner = owner;
			routine.body = body;
			routines.Add(routine);
			Step(routine);
			return new Coroutine();
		}

		static bool Ready(Routine routine)
		{
			WaitForSeconds wait = routine.wait as WaitForSeconds;
			if (wait != null)
			{
				return time >= routine.resumeAt - 1e-6;
			}
			AsyncOperation operation = routine.wait as AsyncOperation;
			return frame > routine.frame && (operation == null || operation.isDone);
		}

		static void Step(Routine routine)
		{
			if (!routine.body.MoveNext())
			{
				routines.Remove(routine);
				return;
			}
			routine.frame = frame;
			routine.wait = routine.body.Current;
			WaitForSeconds wait = routine.wait as WaitForSeconds;
			if (wait != null)
			{
				routine.resumeAt = time + wait.seconds;
			}
		}

		internal static void Invoke(MonoBehaviour owner, string method, float seconds)
		{
			Pending pending = new Pending();
			pending.owner = owner;
			pending.method = method;
			pending.due = time + seconds;
			invokes.Add(pending);
		}

		internal static void CancelInvoke(MonoBehaviour owner, string method)
		{
			invokes.RemoveAll(pending => pending.owner == owner && pending.method == method);
		}

		static void Call(MonoBehaviour behaviour, string name)
		{
			Type type = behaviour.GetType();
			string id = type.FullName + "." + name;
			MethodInfo method;
			if (!methods.TryGetValue(id, out method))
			{
				method = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
				methods[id] = method;
			}
			if (method != null)
			{
				method.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, null, null);
			}
		}
	}
}
