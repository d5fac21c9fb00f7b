// The host's part: the game's scenes, built in code as Unity would load them from the scene
// files, with the scripts' inspector fields set by name. Art is a blank placeholder named after
// its field.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Scenes
{
	public const int Count = 6;

	/// <summary>Each animal of the loaded level, with its health bar.</summary>
	public static readonly List<(GameObject animal, Transform bar)> animals = new List<(GameObject, Transform)>();

	/// <summary>The loaded scene's music object.</summary>
	public static GameObject music;

	static readonly string[] grazing = { "Cow", "Fox", "Goat", "Sheep", "Zebra" };

	public static void Build(int index)
	{
		animals.Clear();
		GUISkin skin = new GUISkin { name = "skin", customStyles = Enumerable.Range(0, 18).Select(i => new GUIStyle { name = i.ToString() }).ToArray() };
		switch (index)
		{
			case 0:
				GameObject menu = new GameObject("MainMenu");
				menu.AddComponent<AudioSource>();
				Add(menu, typeof(GUIMainMenu1), skin, ("musicOff", music = new GameObject("Music")));
				break;
			case 1: Level(skin, typeof(levelcom_1_enemies), "Cow"); break;
			case 2: Level(skin, typeof(levelcom_2_enemies), "Goat", "Sheep"); break;
			case 3: Level(skin, typeof(levelcom_3_enemies), "Fox", "Zebra", "Lion"); break;
			case 4: Level(skin, typeof(levelcom_5_enemies), "Bear", "Hippo", "Rhino", "Stag", "Wolf"); break;
			case 5: Level(skin, typeof(levelcom_1_enemies), "Elephant"); break;
		}
	}

	/// <summary>The player at the origin and the animals 150 apart along x, so that they are met one at a time.</summary>
	static void Level(GUISkin skin, Type levelComplete, params string[] kinds)
	{
		GameObject player = new GameObject("Player") { tag = "Player" };
		// Reaches an animal (radius 2) standing at attackDist, 5.
		player.AddComponent<Collider>().radius = 4;
		Transform model = Model(player);
		GameObject attackButton = new GameObject("attack_btn"), joyStick = new GameObject("joy_stick");
		Add(attackButton, typeof(AttackButton), skin);
		Add(player, typeof(playerHealth), skin, ("model", model), ("attack_btn", attackButton), ("joy_stick", joyStick), ("MusicOb", music = new GameObject("MusicOb")));
		Add(player, typeof(DinoTriggerAttack), skin, ("model", model));
		Add(player, typeof(blood), skin);
		var enemies = kinds.Select((kind, i) => (kinds.Length == 1 ? "Enemy" : "enemy" + (i + 1), (object)Animal(skin, kind, new Vector3(150 * (i + 1), 0, 0))));
		Add(new GameObject("levelcom"), levelComplete, skin, enemies.Append(("attack_btn", attackButton)).Append(("joy_stick", joyStick)).ToArray());
	}

	static GameObject Animal(GUISkin skin, string kind, Vector3 at)
	{
		GameObject animal = new GameObject(kind) { tag = kind };
		animal.transform.position = at;
		animal.AddComponent<Rigidbody>();
		animal.AddComponent<Animation>();
		animal.AddComponent<Collider>().radius = 2;
		GameObject bar = Child(animal, "Health1");
		bar.transform.localScale = new Vector3(2, 0.2f, 1);
		Transform[] patrolPoints = { Point(at), Point(at + new Vector3(0, 0, 20)), Point(at + new Vector3(20, 0, 0)) };
		var fields = new List<(string, object)> { ("Health1", bar), ("model", Model(animal)), ("enemyForDist", animal.transform), ("EnemyDestroy", animal),
			// The name that the grazing animals' LateUpdate looks for.
			("deathAnim", new AnimationClip { name = "death" }) };
		if (grazing.Contains(kind))
		{
			animal.AddComponent<AudioSource>().clip = new AudioClip { name = kind + " idle", length = 1 };
			fields.Add(("patrolPoints", patrolPoints));
			fields.Add(("patrolWalkAnimationList", new[] { new AnimationClip { name = "walk" } }));
			fields.Add(("patrolIdleAnimationList", new[] { new AnimationClip { name = "idle" } }));
		}
		Component ai = Add(animal, typeof(playerHealth).Assembly.GetType("StaticEnemyAI" + (kind == "Elephant" ? "elephant" : kind)), skin, fields.ToArray());
		if (kind == "Lion")
		{
			Component patrol = Add(animal, typeof(PatrolJavaScript), skin, ("patrolPoints", patrolPoints));
			Add(animal, typeof(EnemyScriptActiveDeactive), skin, ("patrolScript", patrol), ("AIscript", ai), ("cylinder", Child(animal, "cylinder")), ("enemy", animal.transform));
		}
		animals.Add((animal, bar.transform));
		return animal;
	}

	static Transform Point(Vector3 at)
	{
		GameObject point = new GameObject("patrol point");
		point.transform.position = at;
		return point.transform;
	}

	static GameObject Child(GameObject parent, string name)
	{
		GameObject child = new GameObject(name);
		child.transform.position = parent.transform.position;
		child.transform.parent = parent.transform;
		return child;
	}

	static Transform Model(GameObject parent)
	{
		GameObject model = Child(parent, "model");
		model.AddComponent<Animation>();
		return model.transform;
	}

	/// <summary>Adds the script with its skin, placeholder art in every clip, sound and texture field, and the named fields.</summary>
	static Component Add(GameObject target, Type type, GUISkin skin, params (string name, object value)[] fields)
	{
		Component script = target.AddComponent(type);
		foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			Type kind = field.FieldType;
			object art = kind == typeof(GUISkin) ? skin
				: kind == typeof(AnimationClip) ? new AnimationClip { name = field.Name }
				: kind == typeof(AudioClip) ? new AudioClip { name = field.Name, length = 1 }
				: typeof(Texture).IsAssignableFrom(kind) ? new Texture2D { name = field.Name } : null;
			if (art != null) field.SetValue(script, art);
		}
		foreach (var (name, value) in fields) type.GetField(name).SetValue(script, value);
		return script;
	}
}
