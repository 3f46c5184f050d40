using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using googleDino;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Example
{
    /// <summary>
    /// The command runner: it plays the host's part for the game's scripts on the engine stand-in.
    /// It loads the scenes, runs frames, turns taps into pointer events and button clicks, plays the
    /// animation clips that triggers start, and reports contacts: the typed ones, and the scenery's.
    /// </summary>
    public sealed class Runner
    {
        /// <summary>The clips whose events the scripts rely on: trigger, delay, then what the clip does.</summary>
        static readonly List<(string trigger, float delay, Action<GameObject> play)> clips = new List<(string, float, Action<GameObject>)>();

        static Runner()
        {
            Event("ToStart", 2f, "OverAnimation");
            Event("start", 3f, "Deflor");
            Event("toJump", 0.45f, "AfterJump");
            Event("toJumpWLE", 0.45f, "AfterJump");
            for (int i = 1; i <= 13; i++) Event("ToGraw", i * 0.1f, "TimeIsComing");
            Event("ToGraw", 1.35f, "doNextChance");
            clips.Add(("endRain", 0f, rain =>
            {
                GameObject cloud = rain.transform.GetChild(0).gameObject;
                cloud.SetActive(!cloud.activeSelf);
            }));
        }

        static void Event(string trigger, float delay, string method) => clips.Add((trigger, delay, go => go.SendMessage(method)));

        public Runner(string prefsPath)
        {
            Engine.OnTrigger = Play;
            Engine.OnPhysicsStep = Scenery;
            Engine.Launch(prefsPath, new Dictionary<string, Action> { ["Menu"] = Scenes.Menu, ["MyDinoScene"] = Scenes.Game }, "Menu");
            Engine.Starts();
        }

        public void Run(string line)
        {
            string[] words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) return;
            switch (words[0] + "/" + words.Length)
            {
                case "look/1": Look(); break;
                case "click/2": Tap(words[1], true, true, true); break;
                case "press/2": Tap(words[1], true, false, false); break;
                case "release/2": Tap(words[1], false, true, false); break;
                case "hit/3": Contact(words[1], words[2], Engine.Touch); break;
                case "part/3": Contact(words[1], words[2], Engine.Part); break;
                case "put/4":
                    GameObject go = Shown(words[1]);
                    if (go != null) go.transform.position = new Vector3(Number(words[2]), Number(words[3]));
                    break;
                case "wait/2":
                    for (int frames = (int)Math.Round(Number(words[1]) * 60); frames > 0; frames--) Engine.Frame();
                    break;
                default: Console.WriteLine("unknown command: " + line.Trim()); break;
            }
            Engine.EndOfFrame();
            Engine.Starts();
        }

        static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);

        static GameObject Shown(string name)
        {
            GameObject go = Engine.Shown.FirstOrDefault(g => g.name == name);
            if (go == null) Console.WriteLine("no shown object " + name);
            return go;
        }

        static void Tap(string name, bool down, bool up, bool click)
        {
            GameObject go = Shown(name);
            if (go == null) return;
            PointerEventData data = new PointerEventData();
            if (down) foreach (IPointerDownHandler h in go.GetComponents<IPointerDownHandler>()) Engine.Safely(() => h.OnPointerDown(data));
            if (up) foreach (IPointerUpHandler h in go.GetComponents<IPointerUpHandler>()) Engine.Safely(() => h.OnPointerUp(data));
            if (click && go.GetComponent<OnClick>() is OnClick button) foreach (Action action in button.actions) Engine.Safely(action);
        }

        static void Contact(string a, string b, Action<GameObject, GameObject> report)
        {
            GameObject other = Shown(b);
            GameObject[] these = Engine.Shown.Where(g => g.name == a).ToArray();
            if (these.Length == 0) Console.WriteLine("no shown object " + a);
            if (other != null) foreach (GameObject go in these) report(go, other);
        }

        /// <summary>
        /// The scenery's contacts: a falling body stops on the land and touches it, and parts from it
        /// when it rises; a body that passes the DestroyZone touches it, and parts from it when it is
        /// put back.
        /// </summary>
        static void Scenery()
        {
            land ground = UnityEngine.Object.FindObjectOfType<land>();
            DestroyZone zone = UnityEngine.Object.FindObjectOfType<DestroyZone>();
            foreach (Rigidbody2D body in Engine.Shown.SelectMany(g => g.GetComponents<Rigidbody2D>()))
            {
                Vector3 at = body.transform.position;
                if (zone != null && at.x <= zone.transform.position.x) Engine.Touch(body.gameObject, zone.gameObject);
                else if (zone != null) Engine.Part(body.gameObject, zone.gameObject);
                if (ground == null || body.gravityScale <= 0f) continue;
                float y = ground.transform.position.y;
                if (at.y <= y + 1e-4f && body.velocity.y <= 0f)
                {
                    body.transform.position = new Vector3(at.x, y, at.z);
                    body.velocity = new Vector2(body.velocity.x, 0f);
                    Engine.Touch(body.gameObject, ground.gameObject);
                }
                else if (at.y > y + 1e-4f) Engine.Part(body.gameObject, ground.gameObject);
            }
        }

        static void Play(Animator animator, string trigger)
        {
            foreach ((string name, float delay, Action<GameObject> play) in clips)
                if (name == trigger) Engine.After(animator, delay, () => play(animator.gameObject));
        }

        static void Look()
        {
            Console.WriteLine("scene " + UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
            foreach (GameObject go in Engine.Shown)
            {
                Vector3 at = go.transform.position;
                string line = $"{go.name} ({Show(at.x)}, {Show(at.y)})";
                Vector3 scale = go.transform.localScale;
                if (scale.x != 1f || scale.y != 1f) line += $" scale=({Show(scale.x)}, {Show(scale.y)})";
                if (go.GetComponent<Text>() is Text text) line += $" text=\"{text.text}\" color={text.color}";
                if (go.GetComponent<Image>() is Image image) line += $" image={image.color} fill={Show(image.fillAmount)}";
                if (go.GetComponent<SpriteRenderer>() is SpriteRenderer sprite) line += " sprite=" + sprite.sprite;
                if (go.GetComponent<Rigidbody2D>() is Rigidbody2D body) line += $" velocity=({Show(body.velocity.x)}, {Show(body.velocity.y)})";
                if (go.GetComponent<Animator>() is Animator animator && animator.triggers.Count > 0)
                {
                    line += " triggers=" + string.Join(",", animator.triggers);
                    animator.triggers.Clear();
                }
                Console.WriteLine(line);
            }
        }

        static string Show(float value) => (Math.Round(value, 3) + 0.0).ToString("0.###", CultureInfo.InvariantCulture);
    }

    /// <summary>A button's onClick list, as the editor wires it.</summary>
    public sealed class OnClick : MonoBehaviour
    {
        public Action[] actions;
    }
}
