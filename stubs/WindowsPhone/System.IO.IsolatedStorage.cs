// Stands in for the Windows Phone runtime: the application's settings store, held in memory for
// the run of the app.
using System.Collections.Generic;

namespace System.IO.IsolatedStorage
{
    public sealed class IsolatedStorageSettings
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static IsolatedStorageSettings ApplicationSettings { get; } = new IsolatedStorageSettings();

        public object this[string key]
        {
            get => values[key];
            set => values[key] = value;
        }

        public bool Contains(string key) => values.ContainsKey(key);

        /// <summary>Throws ArgumentException on a key that is already there.</summary>
        public void Add(string key, object value) => values.Add(key, value);

        public bool Remove(string key) => values.Remove(key);

        public void Clear() => values.Clear();
    }
}
