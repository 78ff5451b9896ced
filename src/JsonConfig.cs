/*
 * Reads and writes single keys of a JSON file in the program directory, reloading the whole file
 * on every call so no value is cached between calls.
 */
using System;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SLC1_N
{
    /// <summary>
    /// 配置文件读写：JSON 文件放在程序目录下。GetValue 在键不存在或无法转换时返回默认值，
    /// SetValue 立即保存。
    /// </summary>
    public class JsonConfig
    {
        /// <summary>
        /// Static, so every instance, whatever file it names, serializes its reads and writes
        /// through this one lock.
        /// </summary>
        private static readonly object fileLock = new object();
        private readonly string filePath;

        public JsonConfig(string file)
        {
            filePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file);
        }

        private JObject Load()
        {
            // A missing or whitespace-only file is treated as an empty object.
            if (!File.Exists(filePath)) return new JObject();
            string text = File.ReadAllText(filePath);
            return string.IsNullOrWhiteSpace(text) ? new JObject() : JObject.Parse(text);
        }

        public T GetValue<T>(string key, T defaultValue)
        {
            lock (fileLock)
            {
                try
                {
                    JToken token = Load()[key];
                    if (token == null || token.Type == JTokenType.Null) return defaultValue;
                    return token.ToObject<T>();
                }
                catch (Exception ex)
                {
                    // Parse or conversion failures, such as a text value read as int, end here and
                    // yield defaultValue.
                    mxlLog.Instance.Warning("配置读取失败 " + key, ex);
                    return defaultValue;
                }
            }
        }

        public void SetValue<T>(string key, T value)
        {
            lock (fileLock)
            {
                // Read-modify-write of the whole file; errors are not caught here and reach the
                // caller.
                JObject root = Load();
                root[key] = value == null ? JValue.CreateNull() : JToken.FromObject(value);
                File.WriteAllText(filePath, root.ToString(Formatting.Indented));
            }
        }
    }
}
