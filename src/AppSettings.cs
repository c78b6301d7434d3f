/*
 * Stores the application's settings as JSON in settings.jsn, inside a "QuikSnap Personal" folder
 * under the user's application data. Settings passes itself as the type argument, so its public
 * fields are what get written and read back.
 */
using System;
using System.IO;
using System.Web.Script.Serialization;

namespace QuikSnap
{
    /// <summary>
    /// T needs a parameterless constructor because Load creates a default instance when no file
    /// exists.
    /// </summary>
    public class AppSettings<T> where T : new()
    {
        private static readonly string appDataFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
        private static readonly string folderDirectory = System.IO.Path.Combine(appDataFolder, "QuikSnap Personal");
        private static readonly string fileName = System.IO.Path.Combine(folderDirectory, "settings.jsn");

        public void Save()
        {
            if (!Directory.Exists(folderDirectory))
                Directory.CreateDirectory(folderDirectory);

            // Serializes the runtime object, so a Settings instance writes its own public fields,
            // and every call overwrites the whole file.
            File.WriteAllText(AppSettings<T>.fileName, new JavaScriptSerializer().Serialize(this));
        }

        public static void Save(T pSettings)
        {
            if (!Directory.Exists(folderDirectory))
                Directory.CreateDirectory(folderDirectory);

            File.WriteAllText(AppSettings<T>.fileName, new JavaScriptSerializer().Serialize(pSettings));
        }

        public static T Load()
        {
            T t = new T();
            // A missing file yields a new T, so on first run every field keeps its empty-string
            // initializer instead of raising an error.
            if (File.Exists(AppSettings<T>.fileName))
                t = new JavaScriptSerializer().Deserialize<T>(File.ReadAllText(AppSettings<T>.fileName));

            return t;
        }
    }

    public class Settings : AppSettings<Settings>
    {
        public string Format = "";
        public string Url = "";
        public string Protocol = "";
        public string Host = "";
        public string Username = "";
        public string Password = "";
        public string Port = "";
        public string Path = "";
        public string Screenshortcut = "";
        public string Windowshortcut = "";
        public string Regionshortcut = "";
        public string SaveToFile = "";
        public string SaveToFilePath = "";
    }
}
