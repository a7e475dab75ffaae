// Stand-in for the Unity engine's Time, Debug, WaitForSeconds, Application and JsonUtility.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
    public static class Time
    {
        // The host sets it for each frame
        public static float deltaTime { get; set; }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public class WaitForSeconds
    {
        public WaitForSeconds(float seconds)
        {
        }
    }

    public static class Application
    {
        // The host may point it elsewhere; the working directory otherwise
        public static string persistentDataPath { get; set; } = Directory.GetCurrentDirectory();
    }

    // Real JSON of an object's public int, float, bool and string fields
    public static class JsonUtility
    {
        public static string ToJson(object obj)
        {
            var values = new Dictionary<string, object>();
            foreach (FieldInfo field in SavedFields(obj))
            {
                values[field.Name] = field.GetValue(obj);
            }
            return JsonSerializer.Serialize(values);
        }

        public static void FromJsonOverwrite(string json, object objectToOverwrite)
        {
            using JsonDocument document = JsonDocument.Parse(json);
            foreach (FieldInfo field in SavedFields(objectToOverwrite))
            {
                if (document.RootElement.TryGetProperty(field.Name, out JsonElement value))
                {
                    field.SetValue(objectToOverwrite, value.Deserialize(field.FieldType));
                }
            }
        }

        static IEnumerable<FieldInfo> SavedFields(object obj) =>
            obj.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance).Where(field =>
                field.FieldType == typeof(int) || field.FieldType == typeof(float) ||
                field.FieldType == typeof(bool) || field.FieldType == typeof(string));
    }
}
