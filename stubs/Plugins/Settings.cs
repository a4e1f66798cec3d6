// Stand-in for Plugin.Settings: the device's preferences, a key-value store kept as JSON in the
// file that LORROTRA_SETTINGS_FILE names, else in Lorrotra/settings.json under local app data,
// so values last across runs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using Plugin.Settings.Abstractions;

namespace Plugin.Settings
{
	public static class CrossSettings
	{
		public static ISettings Current { get; } = new FileSettings();
	}

	class FileSettings : ISettings
	{
		readonly object gate = new object();

		static string FilePath
		{
			get
			{
				var path = Environment.GetEnvironmentVariable("LORROTRA_SETTINGS_FILE");
				return string.IsNullOrEmpty(path)
					? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "Lorrotra", "settings.json")
					: path;
			}
		}

		// The file is read on every call, so a value written by another run or instance is seen.
		static Dictionary<string, JsonElement> Load(string path)
		{
			try
			{
				if (File.Exists(path))
					return JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(path)) ?? new Dictionary<string, JsonElement>();
			}
			catch (JsonException)
			{
				// An unreadable file counts as empty and is replaced on the next write.
			}
			return new Dictionary<string, JsonElement>();
		}

		public bool AddOrUpdateValue<T>(string key, T value)
		{
			if (key == null)
				throw new ArgumentNullException(nameof(key));
			lock (gate)
			{
				var path = FilePath;
				var values = Load(path);
				var element = JsonSerializer.SerializeToElement(value);
				if (values.TryGetValue(key, out var old) && old.GetRawText() == element.GetRawText())
					return false;
				values[key] = element;
				Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
				var temp = path + ".tmp";
				File.WriteAllText(temp, JsonSerializer.Serialize(values));
				File.Move(temp, path, true);
				return true;
			}
		}

		public T GetValueOrDefault<T>(string key, T defaultValue)
		{
			if (key == null)
				throw new ArgumentNullException(nameof(key));
			lock (gate)
			{
				if (!Load(FilePath).TryGetValue(key, out var element))
					return defaultValue;
				try
				{
					return element.Deserialize<T>();
				}
				catch (JsonException)
				{
					// A value stored as another type reads as the default.
					return defaultValue;
				}
			}
		}
	}
}

namespace Plugin.Settings.Abstractions
{
	public interface ISettings
	{
		bool AddOrUpdateValue<T>(string key, T value);
		T GetValueOrDefault<T>(string key, T defaultValue);
	}
}
