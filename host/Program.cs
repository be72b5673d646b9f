using System;
using System.Linq;
using System.Text;
using UnityEngine;

namespace Host
{
    /// <summary>
    /// Starts the game and reads commands, one a line, from standard input:
    /// tap PATH [METHOD], type PATH TEXT, wait SECONDS, show [PATH], quit.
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
                    // The last word is the method when it is no path ("UI Root/...").
                    string path = rest, method = "OnClick";
                    int cut = rest.LastIndexOf(' ');
                    if (cut > 0 && !rest.Substring(cut + 1).Contains("/"))
                    {
                        path = rest.Substring(0, cut);
                        method = rest.Substring(cut + 1);
                    }
                    Tap(path, method);
                    Engine.Run(Engine.FixedStep);
                    return true;
                }
                case "type":
                {
                    // The text follows the first space after the path's first '/' ("UI Root/...").
                    int cut = rest.IndexOf(' ', Math.Max(0, rest.IndexOf('/')));
                    string path = cut < 0 ? rest : rest.Substring(0, cut);
                    Find(path).GetComponent<UIInput>().value = cut < 0 ? string.Empty : rest.Substring(cut + 1);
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

        /// <summary>
        /// As a button's link in the scene: calls the method on the component at PATH that has it, else on
        /// its nearest parent's, active or not; a method taking one GameObject gets the tapped object.
        /// False when nothing answers.
        /// </summary>
        public static bool Tap(string path, string method)
        {
            GameObject tapped = Find(path);
            for (Transform t = tapped == null ? null : tapped.transform; t != null; t = t.parent)
            {
                foreach (MonoBehaviour mb in t.gameObject.GetComponents<MonoBehaviour>())
                {
                    Engine.Send(mb, method, tapped, out bool found);
                    if (found) return true;
                }
            }
            Console.Error.WriteLine("tap: nothing under " + path + " answers " + method);
            return false;
        }

        /// <summary>The object at PATH from its scene root; NAME#N is the Nth child of that name (a plain name, the first).</summary>
        public static GameObject Find(string path)
        {
            if (path.IndexOf('#') < 0) return GameObject.Find(path);
            string[] parts = path.Split('/');
            Transform t = GameObject.Find(parts[0]).transform;
            foreach (string part in parts.Skip(1))
            {
                int hash = part.LastIndexOf('#');
                if (hash < 0) { t = t.Find(part); continue; }
                string name = part.Substring(0, hash);
                t = t.Cast<Transform>().Where(c => c.gameObject.name == name).Skip(int.Parse(part.Substring(hash + 1)) - 1).FirstOrDefault();
                if (t == null) return null;
            }
            return t.gameObject;
        }

        /// <summary>Prints each active label under path (every root when null) as "path: text".</summary>
        public static void Show(string path, System.IO.TextWriter output)
        {
            foreach (GameObject root in path == null ? Engine.Roots : new[] { Find(path) }.Where(root => root != null))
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

        /// <summary>
        /// Unity sends OnApplicationQuit to every object before it stops (RootInit saves there); a
        /// restart of the device's activity ends the process without it.
        /// </summary>
        public static void Quit()
        {
            if (Engine.Restarting) return;
            foreach (GameObject root in new System.Collections.Generic.List<GameObject>(Engine.Roots))
                root.BroadcastMessage("OnApplicationQuit", SendMessageOptions.DontRequireReceiver);
        }
    }
}
