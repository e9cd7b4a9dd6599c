using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test plays the example host in a fresh working folder: a new install. Launch starts the
/// game as a new process would, and Type enters command lines as a user does.
/// </summary>
public abstract class GameTest : IDisposable
{
	static readonly Dictionary<FieldInfo, object> initial = typeof(DataCentre).GetFields(BindingFlags.Public | BindingFlags.Static)
		.ToDictionary(f => f, f => Copy(f.GetValue(null)));
	readonly string folder = Directory.CreateTempSubdirectory().FullName;
	protected string Last;

	protected GameTest()
	{
		Directory.SetCurrentDirectory(folder);
	}

	/// <summary>
	/// Saved progress prepared by hand before a launch, one key=value a line.
	/// </summary>
	protected static void Saved(params string[] lines)
	{
		File.AppendAllLines("previewlabs-playerprefs.txt", lines);
	}

	protected static void Settings(params string[] lines)
	{
		File.AppendAllLines("playerprefs.txt", lines);
	}

	protected void Launch()
	{
		Engine.Reset();
		// A new process: DataCentre's statics back to their initial values.
		foreach (FieldInfo field in initial.Keys)
		{
			field.SetValue(null, Copy(initial[field]));
		}
		Last = Shell.Start();
	}

	/// <summary>
	/// Returns everything printed; Last keeps what the last line printed.
	/// </summary>
	protected string Type(params string[] lines)
	{
		string[] shown = lines.Select(Shell.Run).ToArray();
		Last = shown.Last();
		return string.Concat(shown);
	}

	protected static string[] ToLevel(int environment, int bird, int level)
	{
		return new[] {
			"MainMenuController.Environment0" + environment,
			"MainMenuController.SwitchNextMenu BirdSelectionController",
			"BirdSelectionController.SelectBird " + bird,
			"BirdSelectionController.SwitchNextMenu LevelSelectionController",
			"LevelSelectionController.LoadLevel " + level,
			"LevelSelectionController.SwitchNextMenu HUDMenuController" };
	}

	/// <summary>
	/// Every live prey lands on the desert, then the level complete screen has time to open.
	/// </summary>
	protected string Win()
	{
		string shown = "";
		while (Find<DamageManagerGeneral>())
		{
			shown += Type("hit Desert");
		}
		return shown + Type("wait 3");
	}

	protected static T Find<T>() where T : Object
	{
		return Object.FindObjectOfType<T>();
	}

	/// <summary>
	/// The value DataCentre last saved under the key.
	/// </summary>
	protected static string Stored(string key)
	{
		return File.ReadLines("previewlabs-playerprefs.txt").First(l => l.StartsWith(key + "=")).Substring(key.Length + 1);
	}

	static object Copy(object value)
	{
		return value is Array array ? array.Clone() : value;
	}

	public void Dispose()
	{
		Directory.SetCurrentDirectory(Path.GetTempPath());
		Directory.Delete(folder, true);
	}
}
