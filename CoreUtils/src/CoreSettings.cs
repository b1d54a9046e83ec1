using Newtonsoft.Json;

namespace CoreUtils.Utils
{
    /// <summary>
    /// Key-value settings kept as JSON files in the storage folder: "" is the shared store, any
    /// other id gets a store of its own. Every Set writes the file at once, so the next Create of
    /// the same id reads it back.
    /// </summary>
    public class CoreSettings
    {
        private static string sStoragePath;

        private readonly string mFilePath;
        private readonly Dictionary<string, string> mValues;

        public static bool Load(string storagePath)
        {
            try
            {
                Directory.CreateDirectory(storagePath);
                sStoragePath = storagePath;
                return true;
            }
            catch (Exception e)
            {
                Log.L.error("CoreSettings", $"Load failed. Path={storagePath} Ex={e}");
                return false;
            }
        }

        /// <summary>
        /// Reads the store of the id from the folder given to Load.
        /// </summary>
        public static CoreSettings Create(string id)
        {
            string name = string.IsNullOrEmpty(id) ? "settings.json" : $"settings_{id}.json";
            return new CoreSettings(Path.Combine(sStoragePath, name));
        }

        private CoreSettings(string filePath)
        {
            mFilePath = filePath;
            mValues = File.Exists(filePath)
                ? JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(filePath)) ?? new Dictionary<string, string>()
                : new Dictionary<string, string>();
        }

        public string GetStringValue(string key, string defaultValue)
        {
            lock (mValues)
            {
                return mValues.TryGetValue(key, out var value) ? value : defaultValue;
            }
        }

        public void SetStringValue(string key, string value)
        {
            lock (mValues)
            {
                mValues[key] = value;
                File.WriteAllText(mFilePath, JsonConvert.SerializeObject(mValues));
            }
        }

        public int GetIntValue(string key, int defaultValue)
        {
            return int.TryParse(GetStringValue(key, null), out var value) ? value : defaultValue;
        }

        public void SetIntValue(string key, int value)
        {
            SetStringValue(key, value.ToString());
        }

        public bool GetBoolValue(string key, bool defaultValue)
        {
            return bool.TryParse(GetStringValue(key, null), out var value) ? value : defaultValue;
        }

        public void SetBoolValue(string key, bool value)
        {
            SetStringValue(key, value.ToString());
        }
    }
}
