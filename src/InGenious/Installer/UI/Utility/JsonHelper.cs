/*
 * Reads a file's whole text and deserializes it with Json.NET into the requested type.
 */
using Newtonsoft.Json;
using System.IO;

namespace JALNEDOR.InGenious.Installer.UI.Utility
{
    public static class JsonHelper
    {
        public static T ReadObjectFromFile<T>(string filePath)
        {
            return JsonConvert.DeserializeObject<T>(File.ReadAllText(filePath));
        }
    }
}
