using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Random = UnityEngine.Random;
using Xunit;

// The game's state is static, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts as the engine starts a game: the scripts' static fields at their first values,
// taken before any test runs, then the example's scene.
public abstract class Fresh
{
	static readonly Dictionary<FieldInfo, object> firstValues = new Dictionary<FieldInfo, object>();
	protected Scene scene;

	static Fresh()
	{
		foreach (Type type in typeof(PlayerScript).Assembly.GetTypes())
			foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				if (!field.IsLiteral && !field.IsInitOnly)
					firstValues[field] = field.GetValue(null);
	}

	protected Fresh()
	{
		foreach (KeyValuePair<FieldInfo, object> first in firstValues)
			first.Key.SetValue(null, first.Value);
		scene = new Scene();
	}

	protected void Play()
	{
		scene.Command("click 100");
		Assert.True(HorizontalMove.startGame);
	}

	protected static GameObject Find(string name)
	{
		return GameObject.Find(name);
	}

	// Seeds the random numbers so that the power-up's next draw gives this outcome.
	protected static void PowerUpGives(int outcome)
	{
		for (int seed = 0; ; seed++)
		{
			Random.seed = seed;
			if (Random.Range(0, 3) == outcome)
			{
				Random.seed = seed;
				return;
			}
		}
	}
}
