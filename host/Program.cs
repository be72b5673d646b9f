using System;
using System.Text;
using UnityEngine;

namespace Host
{
    /// <summary>
    /// Starts the game and reads commands, one a line, from standard input:
    /// tap PATH [MESSAGE], type PATH TEXT, wait SECONDS, show [PATH], quit.
    /// </summary>
    public static class Program
    {
        public static int Main()
        {
            Scenes.Start();
            Engine.Run(0.1f);
            string line;
            while ((line = Console.ReadLine()) != null && !Engine.QuitRequested)
            {
                if (!Command(line.Trim(), Console.Out)) break;
            }
            Quit();
            return 0;
        }

        /// <summary>Runs one command; false for quit.</summary>
        public static bool Command(string line, System.IO.TextWriter output)
        {
            if (line.Length == 0 || line.StartsWith("#")) return true;
            string[] words = line.Split(' ', 2);
            string rest = words.Length > 1 ? words[1].Trim() : string.Empty;
            switch (words[0])
            {
                case "tap":
                {
                    string path = rest, message = "OnClick";
                    int cut = rest.LastIndexOf(' ');
                    if (cut > 0 && !rest.Substring(cut + 1).Contains("/") && rest.Substring(cut + 1).StartsWith("On"))
                    {
                        path = rest.Substring(0, cut);
                        message = rest.Substring(cut + 1);
                    }
                    Tap(path, message);
                    Engine.Run(Engine.FixedStep);
                    return true;
                }
                case "type":
                {
                    int cut = rest.IndexOf(' ');
                    string path = cut < 0 ? rest : rest.Substring(0, cut);
                    GameObject.Find(path).GetComponent<UIInput>().value = cut < 0 ? string.Empty : rest.Substring(cut + 1);
                    return true;
                }
                case "wait":
                    Engine.Run(float.Parse(rest, System.Globalization.CultureInfo.InvariantCulture));
                    return true;
                case "show":
                    Show(rest.Length == 0 ? null : rest, output);
                    return true;
                case "quit":
                    return false;
                default:
                    output.WriteLine("unknown command: " + words[0]);
                    return true;
            }
        }

        /// <summary>As NGUI's button: the message goes to the object, else to the nearest parent that has the handler.</summary>
        public static void Tap(string path, string message)
        {
            Transform t = GameObject.Find(path).transform;
            while (t != null)
            {
                foreach (MonoBehaviour mb in t.gameObject.GetComponents<MonoBehaviour>())
                {
                    if (mb.GetType().GetMethod(message, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic) != null)
                    {
                        t.gameObject.SendMessage(message);
                        return;
                    }
                }
                t = t.parent;
            }
            Console.Error.WriteLine("tap: nothing under " + path + " answers " + message);
        }

        /// <summary>Prints each active label under path (every root when null) as "path: text".</summary>
        public static void Show(string path, System.IO.TextWriter output)
        {
            foreach (GameObject root in path == null ? Engine.Roots : new[] { GameObject.Find(path) })
            {
                foreach (UILabel label in root.GetComponentsInChildren<UILabel>(false))
                {
                    if (string.IsNullOrEmpty(label.text)) continue;
                    output.WriteLine(PathOf(label.transform) + ": " + label.text.Replace("\n", "\\n"));
                }
            }
        }

        public static string PathOf(Transform t)
        {
            StringBuilder path = new StringBuilder(t.gameObject.name);
            for (Transform p = t.parent; p != null; p = p.parent) path.Insert(0, p.gameObject.name + "/");
            return path.ToString();
        }

        /// <summary>Unity sends OnApplicationQuit to every object before it stops (RootInit saves there).</summary>
        public static void Quit()
        {
            foreach (GameObject root in new System.Collections.Generic.List<GameObject>(Engine.Roots))
                root.BroadcastMessage("OnApplicationQuit", SendMessageOptions.DontRequireReceiver);
        }
    }
}
