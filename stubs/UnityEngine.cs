// Stand-in for the Unity engine, a host program that can't be had here: only the members that src/
// calls and the few that the host in example/ needs to play the engine's part. It draws and plays
// nothing.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class GameObject
    {
        public string name;
        public bool activeSelf { get; private set; } = true;
        public Transform transform = new Transform();
        private readonly List<Component> bilesenler = new List<Component>();
        public GameObject(string name)
        {
            this.name = name;
        }
        public void SetActive(bool value)
        {
            activeSelf = value;
        }
        public T AddComponent<T>() where T : Component, new()
        {
            T bilesen = new T();
            bilesen.gameObject = this;
            bilesenler.Add(bilesen);
            return bilesen;
        }
        public T GetComponent<T>()
        {
            return bilesenler.OfType<T>().FirstOrDefault();
        }
        public T[] GetComponents<T>()
        {
            return bilesenler.OfType<T>().ToArray();
        }
    }

    public class Component
    {
        public GameObject gameObject;
        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component
    {
    }

    public class Transform
    {
        public Vector3 eulerAngles;
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;
    }

    public class Collider : Component
    {
    }

    public class Collision
    {
        public GameObject gameObject;
    }

    public class AudioClip
    {
        public string name;
        public AudioClip(string name)
        {
            this.name = name;
        }
    }

    /// <summary>
    /// No sound device here: each clip asked for is kept in calinanlar and named on one line.
    /// </summary>
    public class AudioSource : Component
    {
        public List<AudioClip> calinanlar = new List<AudioClip>();
        public void PlayOneShot(AudioClip clip)
        {
            calinanlar.Add(clip);
            Console.WriteLine("Ses: " + clip.name);
        }
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public static class Time
    {
        public static float timeScale = 1;
        /// <summary>
        /// The unscaled length of the current frame, set by the host.
        /// </summary>
        public static float kareUzunlugu;
        public static float deltaTime
        {
            get { return kareUzunlugu * timeScale; }
        }
    }

    public static class Application
    {
        public static string istenenSahne;
        public static string acilanAdres;
        public static bool cikisIstendi;
        public static void LoadLevel(string name)
        {
            istenenSahne = name;
        }
        public static void OpenURL(string url)
        {
            acilanAdres = url;
            Console.WriteLine("Adres: " + url);
        }
        public static void Quit()
        {
            cikisIstendi = true;
            Console.WriteLine("Cikis istendi");
        }
    }

    public static class Debug
    {
        /// <summary>
        /// Prints to standard output, where the tests read it, unlike Unity, which writes to its
        /// own console and log.
        /// </summary>
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    /// <summary>
    /// Saved values, kept in a plain text file in the working folder, one "key=value" a line; a
    /// missing key reads as 0.
    /// </summary>
    public static class PlayerPrefs
    {
        public const string dosya = "PlayerPrefs.txt";
        private static Dictionary<string, string> degerler;
        private static Dictionary<string, string> Degerler()
        {
            if (degerler == null)
            {
                degerler = new Dictionary<string, string>();
                if (File.Exists(dosya))
                    foreach (string satir in File.ReadAllLines(dosya))
                    {
                        int esit = satir.LastIndexOf('=');
                        degerler[satir.Substring(0, esit)] = satir.Substring(esit + 1);
                    }
            }
            return degerler;
        }
        private static void Yaz(string key, string deger)
        {
            Degerler()[key] = deger;
            File.WriteAllLines(dosya, degerler.Select(d => d.Key + "=" + d.Value));
        }
        public static bool HasKey(string key)
        {
            return Degerler().ContainsKey(key);
        }
        public static int GetInt(string key)
        {
            return HasKey(key) ? (int)GetFloat(key) : 0;
        }
        public static float GetFloat(string key)
        {
            return HasKey(key) ? float.Parse(degerler[key], CultureInfo.InvariantCulture) : 0;
        }
        public static void SetInt(string key, int value)
        {
            Yaz(key, value.ToString(CultureInfo.InvariantCulture));
        }
        public static void SetFloat(string key, float value)
        {
            Yaz(key, value.ToString("R", CultureInfo.InvariantCulture));
        }
        public static void DeleteAll()
        {
            degerler = new Dictionary<string, string>();
            File.Delete(dosya);
        }
    }

    public enum QualityLevel
    {
        Fastest,
        Fast,
        Simple,
        Good,
        Beautiful,
        Fantastic
    }

    public static class QualitySettings
    {
        public static QualityLevel currentLevel;
    }

    /// <summary>
    /// Answers what the host set for the current frame.
    /// </summary>
    public static class Input
    {
        public static Dictionary<string, float> eksenler = new Dictionary<string, float>();
        public static HashSet<string> basilanTuslar = new HashSet<string>();
        /// <summary>
        /// An axis the host did not set reads as 0 here, unlike Unity, which throws for an axis
        /// name not set up in its input settings.
        /// </summary>
        public static float GetAxis(string axisName)
        {
            float deger;
            return eksenler.TryGetValue(axisName, out deger) ? deger : 0;
        }
        public static bool GetKeyDown(string name)
        {
            return basilanTuslar.Contains(name);
        }
    }

    /// <summary>
    /// Only stores the seconds, which Motor reads to hold a coroutine back, whereas in Unity the
    /// engine itself waits on this yield instruction.
    /// </summary>
    public class WaitForSeconds
    {
        public float saniye;
        public WaitForSeconds(float seconds)
        {
            saniye = seconds;
        }
    }

    public class MultilineAttribute : Attribute
    {
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}
