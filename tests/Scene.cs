using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in's state is static, so tests run one at a time, each from an empty scene.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Scene {
	protected Scene() => Host.Reset();

	protected static T Add<T>(string name = "GameObject") where T : Component, new() => new GameObject(name).AddComponent<T>();

	protected static void Frames(int count, float deltaTime = 0.25f) {
		for (int i = 0; i < count; i++) Host.Frame(deltaTime);
	}

	protected static void AssertAt(Vector3 expected, Vector3 actual) {
		Assert.Equal(expected.x, actual.x, 3);
		Assert.Equal(expected.y, actual.y, 3);
		Assert.Equal(expected.z, actual.z, 3);
	}

	// What the scripts write to the console while the action runs.
	protected static string Console(Action action) {
		var was = System.Console.Out;
		var output = new StringWriter();
		System.Console.SetOut(output);
		try { action(); } finally { System.Console.SetOut(was); }
		return output.ToString();
	}
}
