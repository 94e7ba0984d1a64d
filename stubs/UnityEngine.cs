// Stand-in for the Unity engine (UnityEngine and UnityEngine.UI), which can't be had here: only the
// members that the project's code and the example (Primer/) call. Nothing is rendered; the scene is
// a list of objects, input is set by the example frame by frame, and a ray is tested against boxes.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
    public class Object {
        public static void DestroyImmediate(Object obj) {
            if (obj is Component komponenta) {
                komponenta.gameObject.komponente.Remove(komponenta);
            }
        }
    }

    public class GameObject : Object {
        // The objects of the scene that is loaded; Physics.Raycast looks through them.
        public static List<GameObject> scena = new List<GameObject>();
        internal List<Component> komponente = new List<Component>();
        public Transform transform;

        public GameObject() {
            transform = AddComponent<Transform>();
            scena.Add(this);
        }

        // As loading a scene does: the objects of the one before are gone.
        public static void NovaScena() {
            scena.Clear();
            Camera.main = null;
        }

        public T AddComponent<T>() where T : Component, new() {
            T komponenta = new T();
            komponenta.gameObject = this;
            komponente.Add(komponenta);
            return komponenta;
        }

        public T GetComponent<T>() {
            return komponente.OfType<T>().FirstOrDefault();
        }

        public T[] GetComponents<T>() {
            return komponente.OfType<T>().ToArray();
        }

        public Component GetComponent(string tip) {
            return komponente.Find(k => k.GetType().Name == tip);
        }

        // Calls the named method, private ones too, on each of this object's MonoBehaviours.
        public void SendMessage(string metoda) {
            foreach (MonoBehaviour skripta in komponente.OfType<MonoBehaviour>().ToList()) {
                skripta.GetType().GetMethod(metoda, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(skripta, null);
            }
        }
    }

    public class Component : Object {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component {
    }

    public class Transform : Component {
        public Vector3 position;
    }

    public struct Vector3 {
        public float x, y, z;

        public Vector3(float x, float y, float z) {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public float this[int i] => i == 0 ? x : i == 1 ? y : z;
    }

    public class TextMesh : Component {
        public string text;
    }

    public class Camera : Component {
        public static Camera main;

        // One world unit a pixel: the ray starts at the screen point, at the camera's depth, and
        // goes straight into the scene.
        public Ray ScreenPointToRay(Vector3 tacka) {
            return new Ray(new Vector3(tacka.x, tacka.y, transform.position.z), new Vector3(0, 0, 1));
        }
    }

    public struct Ray {
        public Vector3 origin, direction;

        public Ray(Vector3 origin, Vector3 direction) {
            this.origin = origin;
            this.direction = direction;
        }
    }

    public struct RaycastHit {
        public Transform transform;
    }

    public class BoxCollider : Component {
        public Vector3 size;
    }

    public static class Physics {
        // Hits the nearest box that the ray passes through (slab test on each axis).
        public static bool Raycast(Ray ray, out RaycastHit hit) {
            hit = new RaycastHit();
            float najblize = float.MaxValue;
            foreach (GameObject objekat in GameObject.scena) {
                BoxCollider kutija = objekat.GetComponent<BoxCollider>();
                if (kutija == null) {
                    continue;
                }
                float ulaz = 0f, izlaz = float.MaxValue;
                for (int osa = 0; osa < 3 && ulaz <= izlaz; osa++) {
                    float pocetak = ray.origin[osa], smer = ray.direction[osa];
                    float min = objekat.transform.position[osa] - kutija.size[osa] / 2, max = min + kutija.size[osa];
                    if (smer == 0) {
                        if (pocetak < min || pocetak > max) {
                            izlaz = -1f;
                        }
                        continue;
                    }
                    float t1 = (min - pocetak) / smer, t2 = (max - pocetak) / smer;
                    ulaz = System.Math.Max(ulaz, System.Math.Min(t1, t2));
                    izlaz = System.Math.Min(izlaz, System.Math.Max(t1, t2));
                }
                if (ulaz <= izlaz && ulaz < najblize) {
                    najblize = ulaz;
                    hit.transform = objekat.transform;
                }
            }
            return hit.transform != null;
        }
    }

    public enum KeyCode {
        Space
    }

    public static class Input {
        public static Vector3 mousePosition;
        private static HashSet<KeyCode> drzani = new HashSet<KeyCode>(), drzani_pre = new HashSet<KeyCode>();
        private static bool mis_pusten;

        // Sets one frame's input: the keys held in it, and whether the left mouse button went up
        // in it (at mousePosition).
        public static void Kadar(bool mis_pusten_u_kadru, params KeyCode[] tasteri) {
            drzani_pre = drzani;
            drzani = new HashSet<KeyCode>(tasteri);
            mis_pusten = mis_pusten_u_kadru;
        }

        // True only in the frame in which the key goes down, not in the frames it is held.
        public static bool GetKeyDown(KeyCode taster) {
            return drzani.Contains(taster) && !drzani_pre.Contains(taster);
        }

        public static bool GetMouseButtonUp(int dugme) {
            return dugme == 0 && mis_pusten;
        }
    }

    public static class Random {
        private static System.Random generator = new System.Random();

        // max is excluded.
        public static int Range(int min, int max) {
            return generator.Next(min, max);
        }
    }

    public static class PlayerPrefs {
        private static Dictionary<string, int> vrednosti = new Dictionary<string, int>();

        public static void SetInt(string kljuc, int vrednost) {
            vrednosti[kljuc] = vrednost;
        }

        public static int GetInt(string kljuc) {
            return vrednosti.TryGetValue(kljuc, out int vrednost) ? vrednost : 0;
        }
    }

    public static class Debug {
        public static void Log(object poruka) {
            System.Console.WriteLine(poruka);
        }
    }

    public class WaitForEndOfFrame {
    }
}

namespace UnityEngine.UI {
    public class Slider : MonoBehaviour {
        public float value;
    }
}
