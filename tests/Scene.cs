using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Base of the tests: each starts from an empty scene (Host.Reset) and builds in code what its
/// scene file would hold.
/// </summary>
public abstract class Scene
{
	protected Scene()
	{
		Host.Reset();
		Screen.SetResolution(1000, 600, false);
	}

	protected static T Add<T>(string name) where T : Component
	{
		return new GameObject(name).AddComponent<T>();
	}

	/// <summary>The first-person player and the main camera whose CameraKick points at it.</summary>
	protected static FPSPlayer Player()
	{
		var player = new GameObject("player");
		player.tag = "Player";
		player.AddComponent<Rigidbody>();
		player.AddComponent<FPSRigidBodyWalker>();
		player.AddComponent<PlayerManager>();
		var camera = Add<Camera>("camera");
		camera.tag = "MainCamera";
		camera.gameObject.AddComponent<CameraKick>().playerObj = player;
		return player.AddComponent<FPSPlayer>();
	}

	protected static Texture2D Tex(string name)
	{
		return new Texture2D(4, 4) { name = name };
	}

	protected static Texture2D[] Texs(string prefix, int count)
	{
		var list = new Texture2D[count];
		for (int i = 0; i < count; i++) list[i] = Tex(prefix + i);
		return list;
	}

	/// <summary>The clones Instantiate made of the objects whose names start with prefix.</summary>
	protected static Transform[] Clones(string prefix)
	{
		return UnityEngine.Object.FindObjectsOfType(typeof(Transform)).Cast<Transform>().Where(t => t.name.StartsWith(prefix) && t.name.EndsWith("(Clone)")).ToArray();
	}

	/// <summary>Whether the last frame's GUI drew that texture.</summary>
	protected static bool Shows(string texture) { return Host.Drawn.Any(d => d.Text == texture); }

	/// <summary>What the scripts logged while the action ran.</summary>
	protected static string Logged(Action action)
	{
		TextWriter old = Console.Out;
		var log = new StringWriter();
		Console.SetOut(log);
		try { action(); }
		finally { Console.SetOut(old); }
		return log.ToString();
	}
}
