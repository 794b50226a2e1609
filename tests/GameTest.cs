// Test base: each test starts the game's static state afresh, with an empty data folder of its own, and
// loads the "Game" scene through the host's scene builder.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest : IDisposable
{
	readonly string dataPath = Path.Combine(Path.GetTempPath(), "museum-tests", Guid.NewGuid().ToString());

	protected GameTest()
	{
		Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", dataPath);
		Engine.Reset();
		ResetStatics();
	}

	public void Dispose()
	{
		Engine.Reset();
		UnbiasedTime.Fixed = null;
		if (Directory.Exists(dataPath)) Directory.Delete(dataPath, true);
	}

	static Dictionary<FieldInfo, object> initial;

	/// <summary>Gives every static field of the game's classes the value it had before any test ran.</summary>
	static void ResetStatics()
	{
		if (initial == null)
		{
			initial = new Dictionary<FieldInfo, object>();
			foreach (Type type in typeof(GameManager).Assembly.GetTypes())
				if (!type.ContainsGenericParameters)
					foreach (FieldInfo f in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
						if (!f.IsLiteral && !f.IsInitOnly) initial[f] = Copy(f.GetValue(null));
		}
		foreach (var pair in initial) pair.Key.SetValue(null, Copy(pair.Value));
	}

	static object Copy(object value)
	{
		if (value is Array array) return array.Clone();
		if (value is IList list && value.GetType().IsGenericType) return Activator.CreateInstance(value.GetType(), list);
		return value;
	}

	/// <summary>Saves the prefs that the test set and loads the scene as a fresh start of the game would.</summary>
	protected static GameManager Start()
	{
		PlayerPrefs.Save();
		return GameScene.Load();
	}

	/// <summary>Saves the coins, bars and tokens that the game loads (currency slots 0, 1 and 4).</summary>
	protected static void SaveCurrency(float coins, float bars, float tokens = 0f)
	{
		PlayerPrefsX.SetFloatArray("CurrencyVariables", new[] { coins, bars, 0f, 0f, tokens, 0f });
	}

	protected static T Find<T>() where T : UnityEngine.Object { return UnityEngine.Object.FindObjectOfType<T>(); }

	protected static void Run(float seconds) { GameScene.Run(seconds); }

	/// <summary>Runs frames until the condition holds, for at most the given seconds of game time.</summary>
	protected static bool RunUntil(Func<bool> condition, float seconds)
	{
		for (float t = 0f; t < seconds; t += GameScene.FrameTime)
		{
			if (condition()) return true;
			Engine.Step(GameScene.FrameTime);
		}
		return condition();
	}

	protected static void AssertNoErrors() { Assert.Equal("", string.Join("\n", Engine.Errors)); }
}
