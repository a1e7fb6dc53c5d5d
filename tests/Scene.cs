using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts each test on an empty scene and keeps what the game logs, the stand-in's sounds among it.
/// </summary>
public class Scene
{
	protected StringWriter log = new StringWriter();

	public Scene()
	{
		Engine.Clear();
		System.Console.SetOut(log);
	}

	protected static T Add<T>(string pname = "Object") where T : Component, new()
	{
		return new GameObject(pname).AddComponent<T>();
	}
}
