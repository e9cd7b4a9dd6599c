// Replacement for the PreviewLabs.PlayerPrefs add-on that DataCentre saves through: typed values kept
// in previewlabs-playerprefs.txt, one key=value a line in the working directory, read on first use
// and written on Flush. A missing key gives back the default the caller passes.
using System.Collections.Generic;
using System.Globalization;

namespace PreviewLabs
{
	public static class PlayerPrefs
	{
		const string Path = "previewlabs-playerprefs.txt";
		internal static Dictionary<string, string> values;

		static string Get(string key)
		{
			values = values ?? UnityEngine.PlayerPrefs.Read(Path);
			string value;
			return values.TryGetValue(key, out value) ? value : null;
		}

		static void Set(string key, string value)
		{
			Get(key);
			values[key] = value;
		}

		public static void Flush()
		{
			Get("");
			UnityEngine.PlayerPrefs.Write(Path, values);
		}

		public static int GetInt(string key, int defaultValue)
		{
			string value = Get(key);
			return value == null ? defaultValue : int.Parse(value);
		}

		public static void SetInt(string key, int value)
		{
			Set(key, value.ToString());
		}

		public static bool GetBool(string key, bool defaultValue)
		{
			string value = Get(key);
			return value == null ? defaultValue : bool.Parse(value);
		}

		public static void SetBool(string key, bool value)
		{
			Set(key, value.ToString());
		}

		public static float GetFloat(string key, float defaultValue)
		{
			string value = Get(key);
			return value == null ? defaultValue : float.Parse(value, CultureInfo.InvariantCulture);
		}

		public static void SetFloat(string key, float value)
		{
			Set(key, value.ToString(CultureInfo.InvariantCulture));
		}

		public static string GetString(string key, string defaultValue)
		{
			return Get(key) ?? defaultValue;
		}

		public static void SetString(string key, string value)
		{
			Set(key, value);
		}
	}
}
