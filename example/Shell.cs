// The example host's commands, one a line:
//   Type.Method [arg]  press a button: call that public method on the active component of that type;
//                      arg is a whole number or the type name of a menu
//   wait S             run S seconds of frames
//   scene NAME         load that scene
//   hit TAG            the first live prey collides with an object of that tag
// After each line it prints the loaded scene, the active menus, each active Text, the shown panels
// and icons, the carousels' centres, where the moving objects are and what the stand-ins recorded
// since.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public static class Shell
{
	const float FrameLength = 0.05f;
	static int printed;

	public static string Start()
	{
		Scenes.Register();
		printed = 0;
		SceneManager.LoadScene(0);
		Settle();
		return State();
	}

	public static string Run(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
		{
			return "";
		}
		string wrong = words[0] == "wait" ? Wait(words) : words[0] == "scene" ? Scene(words) : words[0] == "hit" ? Hit(words) : Press(words);
		return wrong != null ? wrong + "\n" : State();
	}

	static string Wait(string[] words)
	{
		float seconds;
		if (words.Length != 2 || !float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
		{
			return "wait needs a number of seconds";
		}
		for (int i = 0; i < Math.Round(seconds / FrameLength); i++)
		{
			Engine.Frame(FrameLength);
		}
		return null;
	}

	static string Scene(string[] words)
	{
		if (words.Length != 2 || !Engine.scenes.ContainsKey(words[1]))
		{
			return "unknown scene: " + string.Join(" ", words.Skip(1));
		}
		SceneManager.LoadScene(words[1]);
		Settle();
		return null;
	}

	static string Hit(string[] words)
	{
		DamageManagerGeneral prey = Object.FindObjectOfType<DamageManagerGeneral>();
		GameObject other = words.Length == 2 ? GameObject.FindGameObjectWithTag(words[1]) : null;
		if (!prey || !other)
		{
			return !prey ? "no live prey" : "no object tagged " + string.Join(" ", words.Skip(1));
		}
		Engine.Collide(prey.gameObject, other);
		Settle();
		return null;
	}

	static string Press(string[] words)
	{
		string[] name = words[0].Split('.');
		Type type = name.Length == 2 ? typeof(DataCentre).Assembly.GetType(name[0]) : null;
		if (type == null)
		{
			return "unknown command or type: " + words[0];
		}
		MethodInfo method = type.GetMethods().FirstOrDefault(m => m.Name == name[1] && m.GetParameters().Length == words.Length - 1);
		if (method == null)
		{
			return "unknown method: " + words[0];
		}
		Component target = Find(type, false);
		if (!target)
		{
			return "no active " + name[0];
		}
		object[] args = new object[words.Length - 1];
		if (args.Length == 1)
		{
			int number;
			Type menu = typeof(DataCentre).Assembly.GetType(words[1]);
			Component panel = menu == null ? null : Find(menu, true);
			if (int.TryParse(words[1], out number))
			{
				args[0] = number;
			}
			else if (!panel)
			{
				return "unknown menu: " + words[1];
			}
			else
			{
				args[0] = panel;
			}
		}
		try
		{
			method.Invoke(target, args);
		}
		catch (Exception e)
		{
			Debug.LogError((e.InnerException ?? e).GetType().Name + ": " + (e.InnerException ?? e).Message);
		}
		Settle();
		return null;
	}

	static Component Find(Type type, bool inactiveToo)
	{
		return Engine.objects.Where(g => inactiveToo || g.activeSelf).Select(g => g.GetComponent(type)).FirstOrDefault(c => c);
	}

	/// <summary>
	/// Runs a zero-length frame, and another while a scene was loaded, so that a new scene starts;
	/// then one more, so that what the scripts show no longer counts the objects just destroyed.
	/// </summary>
	static void Settle()
	{
		for (int i = 0; i < 10 && Engine.Frame(0); i++)
		{
		}
		Engine.Frame(0);
	}

	/// <summary>
	/// An active panel, pop-up, button or icon: a blank untagged object, not a camera, spawn point,
	/// target, prefab, label or menu.
	/// </summary>
	static bool Shown(GameObject g)
	{
		return g && g.activeSelf && g.tag == "Untagged" && g.GetComponents<Component>().Length == 1;
	}

	static string State()
	{
		StringBuilder text = new StringBuilder();
		MonoBehaviour[] live = Object.FindObjectsOfType<MonoBehaviour>();
		text.AppendLine("scene: " + Application.loadedLevelName);
		text.AppendLine("menus: " + string.Join(", ", live.OfType<IMenuController>().Select(m => m.GetType().Name)));
		List<string> shown = new List<string>();
		StringBuilder centres = new StringBuilder();
		foreach (MonoBehaviour owner in live)
		{
			foreach (FieldInfo field in owner.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				string name = owner.GetType().Name + "." + field.Name;
				object value = field.GetValue(owner);
				Text label = value as Text ?? (value is GameObject g && g ? g.GetComponent<Text>() : null);
				if (label && label.gameObject.activeSelf && label.text != "")
				{
					text.AppendLine(name + ": " + label.text);
				}
				GameObject[] objects = value as GameObject[] ?? (value is GameObject one ? new[] { one } : new GameObject[0]);
				for (int i = 0; i < objects.Length; i++)
				{
					if (Shown(objects[i]))
					{
						shown.Add(name + (value is GameObject[] ? "[" + i + "]" : ""));
					}
				}
				if (value is EnhanceScrollViewHorizontal carousel)
				{
					centres.AppendLine(name + ": centre " + carousel.startCenterIndex);
				}
				else if (value is EnhanceScrollViewHorizontal[] carousels)
				{
					centres.AppendLine(name + ": centres " + string.Join(" ", carousels.Select(c => c.startCenterIndex)));
				}
			}
		}
		if (shown.Count > 0)
		{
			text.AppendLine("shown: " + string.Join(", ", shown));
		}
		text.Append(centres);
		foreach (Transform moved in live.Where(b => b is FlyingBirdAI || b is AttackScript || b is MenuCameraRotate).Select(b => b.transform).Distinct())
		{
			Vector3 p = moved.position;
			Vector3 f = moved.forward;
			int heading = ((int)Math.Round(Math.Atan2(f.x, f.z) * 180 / Math.PI) + 360) % 360;
			text.AppendLine(moved.gameObject.name + " at (" + (int)Math.Round(p.x) + ", " + (int)Math.Round(p.y) + ", " + (int)Math.Round(p.z) + ") heading " + heading);
		}
		foreach (string record in Engine.records.Skip(printed))
		{
			text.AppendLine(record);
		}
		printed = Engine.records.Count;
		return text.ToString();
	}
}
