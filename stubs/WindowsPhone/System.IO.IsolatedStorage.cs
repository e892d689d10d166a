// Stands in for the Windows Phone runtime: the application's settings store, kept in a file that
// stands in for the app's isolated storage (the folder named by ISOLATED_STORAGE, else one named
// after the app under the user's local application data). The app keeps only strings there.
using System.Collections.Generic;
using System.Reflection;
using System.Text.Json;
using System.Windows;

namespace System.IO.IsolatedStorage
{
    public sealed class IsolatedStorageSettings
    {
        private static IsolatedStorageSettings applicationSettings;
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();
        private readonly string file;

        private IsolatedStorageSettings(string file)
        {
            this.file = file;
            if (File.Exists(file))
                foreach (var pair in JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(file)))
                    values.Add(pair.Key, pair.Value);
        }

        public static IsolatedStorageSettings ApplicationSettings =>
            applicationSettings ??= new IsolatedStorageSettings(Path.Combine(StorageFolder(), "ApplicationSettings.json"));

        private static string StorageFolder()
        {
            var folder = Environment.GetEnvironmentVariable("ISOLATED_STORAGE");
            if (string.IsNullOrEmpty(folder))
                folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                    (Application.Current?.GetType().Assembly ?? Assembly.GetEntryAssembly()).GetName().Name);
            Directory.CreateDirectory(folder);
            return folder;
        }

        public object this[string key]
        {
            get => values[key];
            set { values[key] = value; Save(); }
        }

        public bool Contains(string key) => values.ContainsKey(key);

        /// <summary>Throws ArgumentException on a key that is already there.</summary>
        public void Add(string key, object value) { values.Add(key, value); Save(); }

        public bool Remove(string key)
        {
            var removed = values.Remove(key);
            Save();
            return removed;
        }

        public void Clear() { values.Clear(); Save(); }

        private void Save()
        {
            var strings = new Dictionary<string, string>();
            foreach (var pair in values)
                strings.Add(pair.Key, pair.Value?.ToString());
            File.WriteAllText(file, JsonSerializer.Serialize(strings));
        }
    }
}
