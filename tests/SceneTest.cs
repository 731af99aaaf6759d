using System;
using System.Reflection;
using UnityEngine;
using Xunit;

// The stand-in engine is static state: tests run one at a time, each from an empty scene.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Builds scenes from the game's classes as the editor would, and plays them frame by frame.</summary>
public abstract class SceneTest
{
	protected SceneTest() => Engine.Clear();

	protected static void Run(float seconds)
	{
		for (int i = 0; i < Math.Round(seconds * 60); i++) Engine.Frame(1 / 60f);
	}

	/// <summary>An object with a box collider: a trigger unless solid.</summary>
	protected static GameObject Box(string name, float x, float y, float w = 1, float h = 1, bool solid = false, string tag = "Untagged")
	{
		var go = new GameObject(name) { tag = tag };
		go.transform.position = new Vector3(x, y, 0);
		var box = go.AddComponent<BoxCollider2D>();
		box.size = new Vector2(w, h);
		box.isTrigger = !solid;
		return go;
	}

	protected static GameObject Floor(float x, float y, float w = 40)
	{
		var go = Box("Piso", x, y, w, 1, solid: true);
		go.layer = LayerMask.NameToLayer("Piso");
		return go;
	}

	/// <summary>
	/// Adds T and gives each unset public reference an object of its own, as wiring in the editor
	/// would: a Transform with an Animator, an AudioSource or a camera, and a GameObject switched off.
	/// </summary>
	protected static T Add<T>(GameObject go) where T : MonoBehaviour, new()
	{
		var c = go.AddComponent<T>();
		foreach (var f in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			var t = f.FieldType;
			object part = f.GetValue(c) != null ? null
				: t == typeof(GameObject) ? Off(new GameObject(f.Name))
				: t == typeof(Transform) ? new GameObject(f.Name).AddComponent<Animator>().transform
				: t == typeof(AudioSource) ? new GameObject(f.Name).AddComponent<AudioSource>()
				: t == typeof(Camera2DFollow) ? new GameObject(f.Name).AddComponent<Camera2DFollow>()
				: null;
			if (part != null) f.SetValue(c, part);
		}
		return c;
	}

	/// <summary>A solid body with T on it, and T's ground checker, if it has one, just below its feet.</summary>
	protected static T Body<T>(string name, float x, float y, string tag = "Untagged") where T : MonoBehaviour, new()
	{
		var go = Box(name, x, y, solid: true, tag: tag);
		go.AddComponent<Rigidbody2D>();
		var c = Add<T>(go);
		if (typeof(T).GetField("chaoVerificador")?.GetValue(c) is Transform checker)
		{
			checker.position = new Vector3(x, y - 0.6f, 0);
			checker.parent = go.transform;
		}
		return c;
	}

	/// <summary>The player as the level has him: "Boy", tagged "Player", at the normal speed and jump.</summary>
	protected static Boy Boy(float x, float y) => Body<Boy>("Boy", x, y, "Player");

	static GameObject Off(GameObject go)
	{
		go.SetActive(false);
		return go;
	}

	protected static Animator Anim(Transform t) => t.GetComponent<Animator>();
	protected static float X(Component c) => c.transform.position.x;
	protected static float Y(Component c) => c.transform.position.y;
}
