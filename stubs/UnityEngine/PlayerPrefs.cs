// Stand-in for Unity's PlayerPrefs: whole numbers kept in playerprefs.txt, one key=value a line in
// the working directory, read on first use and written on every change; a missing key reads 0.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		const string Path = "playerprefs.txt";
		internal static Dictionary<string, string> values;

		public static int GetInt(string key)
		{
			values = values ?? Read(Path);
			string value;
			return values.TryGetValue(key, out value) ? int.Parse(value) : 0;
		}

		public static void SetInt(string key, int value)
		{
			values = values ?? Read(Path);
			values[key] = value.ToString();
			Write(Path, values);
		}

		internal static Dictionary<string, string> Read(string path)
		{
			Dictionary<string, string> read = new Dictionary<string, string>();
			if (File.Exists(path))
			{
				foreach (string line in File.ReadAllLines(path).Where(l => l.Contains('=')))
				{
					read[line.Substring(0, line.IndexOf('='))] = line.Substring(line.IndexOf('=') + 1);
				}
			}
			return read;
		}

		internal static void Write(string path, Dictionary<string, string> values)
		{
			File.WriteAllLines(path, values.Select(v => v.Key + "=" + v.Value));
		}
	}
}
