// Stand-in for the Unity engine's scripting API, which can't be had here: the engine's frame loop,
// which calls each component's messages in the engine's order. It has no physics solver: the host
// hands collisions and triggers to the scripts with SendMessage.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Engine
    {
        public static readonly List<GameObject> scene = new List<GameObject>();
        internal static readonly List<(Object obj, float time)> doomed = new List<(Object, float)>();
        static readonly List<(MonoBehaviour owner, IEnumerator routine, int frame, float until)> coroutines = new List<(MonoBehaviour, IEnumerator, int, float)>();

        /// <summary>One frame of Time.deltaTime.</summary>
        public static void Step()
        {
            List<MonoBehaviour> fresh = Behaviours().Where(b => !b.started).ToList();
            fresh.ForEach(b => b.started = true);
            fresh.ForEach(b => GameObject.Call(b, "Awake"));
            foreach (MonoBehaviour b in fresh)
                if (GameObject.Call(b, "Start") is IEnumerator routine)
                    Resume(b, routine);
            Send("FixedUpdate");
            foreach (Rigidbody body in scene.ToList().Select(o => o.GetComponent<Rigidbody>()).Where(r => r))
            {
                if (body.useGravity)
                    body.velocity.y -= 9.81f * Time.deltaTime;
                body.transform.position += body.velocity * Time.deltaTime;
            }
            Send("Update");
            foreach (var c in coroutines.Where(c => Time.frameCount > c.frame && Time.time >= c.until).ToList())
            {
                coroutines.Remove(c);
                Resume(c.owner, c.routine);
            }
            Send("LateUpdate");
            GUI.drawn.Clear();
            Send("OnGUI");
            GUI.click = null;
            Screen.current = Screen.asked;
            foreach (var d in doomed.Where(d => d.time <= Time.time).ToList())
            {
                doomed.Remove(d);
                d.obj.destroyed = true;
                scene.Remove(d.obj as GameObject);
                (d.obj as Component)?.gameObject.components.Remove((Component)d.obj);
            }
            Time.frameCount++;
            Time.time = Time.frameCount * Time.deltaTime;
        }

        /// <summary>Empties the scene and sets the engine's state back to its first.</summary>
        public static void Reset()
        {
            scene.Clear();
            doomed.Clear();
            coroutines.Clear();
            Time.frameCount = 0;
            Time.time = 0;
            Input.axes.Clear();
            Input.buttons.Clear();
            PlayerPrefs.ints.Clear();
            Screen.width = 800;
            Screen.height = 600;
            Screen.current = Screen.asked = false;
            GUI.drawn.Clear();
            GUI.click = null;
            Application.request = null;
        }

        static List<MonoBehaviour> Behaviours() => scene.ToList().SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

        static void Send(string message) => Behaviours().Where(b => b.started).ToList().ForEach(b => GameObject.Call(b, message));

        /// <summary>Runs a coroutine to its next yield: null resumes next frame, WaitForSeconds once its time has passed.</summary>
        static void Resume(MonoBehaviour owner, IEnumerator routine)
        {
            if (owner && routine.MoveNext())
                coroutines.Add((owner, routine, Time.frameCount, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
        }
    }
}
