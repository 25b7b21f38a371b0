/*
 * Runs a text-driven session of the game. The constructor first resets the player loop and seeds
 * randomness. It then sets the screen, layer names and PlayFab device, builds the shared objects,
 * the game scenes and the meta part, and registers the commands, with help added last. Execute
 * splits each typed line, runs the matching registered command, checks any waiting conditions and
 * prints the texts of the current screen. Objects are assembled under an inactive Building holder
 * and moved to the scene root by Activate, while prefabs stay under an always-inactive Prefabs
 * holder. ChannelLog echoes every message dispatched on the game's four channels through the same
 * output.
 */
using System;
using System.Collections.Generic;
using System.IO;
using NodeCanvas.Framework;
using ParadoxNotion;
using PlayFab;
using RennoRen;
using Snake;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

namespace Example
{
    /// <summary>
    /// Does Unity's part: sets up the engine stand-in, holds what the scenes would, runs the player
    /// loop and turns typed commands into taps and key presses. Each part of the game adds its
    /// scenes and commands (see GameScenes.cs and the other partial files).
    /// </summary>
    public partial class App
    {
        /// <summary>
        /// Layer indices for world objects and characters; the constructor names them so that
        /// lookups by layer name resolve.
        /// </summary>
        public const int LayerObject = 8;
        public const int LayerCharacter = 9;

        /// <summary>
        /// Every printed line goes here: command echoes, screen dumps, boot steps and channel
        /// messages.
        /// </summary>
        private readonly TextWriter output;
        /// <summary>
        /// Kept sorted by command name, so help lists commands alphabetically. Registering an
        /// existing name replaces its command.
        /// </summary>
        private readonly SortedDictionary<string, Command> commands = new SortedDictionary<string, Command>();

        /// <summary>
        /// An inactive holder, as a prefab folder is: nothing runs on what it holds.
        /// </summary>
        private readonly GameObject prefabs;
        /// <summary>
        /// Parent for objects under construction. Because it is inactive, nothing added under it
        /// wakes until Activate moves the root out.
        /// </summary>
        private readonly GameObject building;

        public Blackboard MainBB { get; private set; }
        public Blackboard ContentBB { get; private set; }
        public GameObject CurrentScreen { get; private set; }
        public GameObject MenuScreen { get; private set; }

        private class Command
        {
            public string usage;
            public Action<string[]> run;
        }

        public App(TextWriter output, string device, string titleFile = null)
        {
            this.output = output;

            PlayerLoop.Reset();
            // A fixed seed gives a run of the same commands the same random placements every time.
            Random.InitState(1);
            Screen.SetResolution(1080, 1920, true);
            LayerMask.SetLayerName(LayerObject, "Object");
            LayerMask.SetLayerName(LayerCharacter, "Character");

            PlayFabSettings.DeviceUniqueIdentifier = device;
            if (titleFile != null)
            {
                PlayFabClientAPI.LoadTitle(titleFile);
            }
            else
            {
                PlayFabClientAPI.ResetTitle();
            }

            // Both holders are deactivated before anything is parented to them, so children never
            // run Awake or OnEnable while they stay there.
            prefabs = new GameObject("Prefabs");
            prefabs.SetActive(false);
            building = new GameObject("Building");
            building.SetActive(false);

            // BuildShared runs first because it creates MainBB, ContentBB and MenuScreen, which
            // Boot and the other parts read.
            BuildShared();
            BuildGameScenes();
            BuildMeta();
            RegisterGraphCommands();
            Register("help", "help: list the commands", args =>
            {
                foreach (var command in commands.Values)
                {
                    output.WriteLine("  " + command.usage);
                }
            });
        }

        partial void BuildMeta();
        partial void RegisterGraphCommands();

        public void Register(string name, string usage, Action<string[]> run)
        {
            // A second registration under the same name overwrites the first, with no warning.
            commands[name] = new Command { usage = usage, run = run };
        }

        /// <summary>
        /// Runs one typed command, then prints the active texts of the current screen.
        /// </summary>
        public void Execute(string line)
        {
            // A null separator splits on any whitespace and empty entries are dropped. For
            // example, "  wait   5 " gives ["wait", "5"]. The command receives the whole array,
            // with its own name at index 0.
            var args = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            // A blank or whitespace-only line does nothing, not even an echo.
            if (args.Length == 0)
            {
                return;
            }
            output.WriteLine("> " + line.Trim());
            Command command;
            if (!commands.TryGetValue(args[0], out command))
            {
                output.WriteLine("unknown command '" + args[0] + "' (try 'help')");
                return;
            }
            try
            {
                // Commands parse their own arguments. A missing argument surfaces as
                // IndexOutOfRangeException and a non-numeric one as FormatException; for example,
                // "wait" alone reads args[1] of a one-element array. Either exception prints the
                // usage line.
                command.run(args);
            }
            catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException)
            {
                output.WriteLine("usage: " + command.usage);
                // After a usage error, the condition check and the screen print are both skipped.
                return;
            }
            // Conditions are checked before printing, so the printed screen reflects anything they
            // changed.
            CheckWaitingConditions();
            PrintScreen();
        }

        partial void CheckWaitingConditions();

        public void Print(string text)
        {
            output.WriteLine(text);
        }

        public void Frames(int count)
        {
            PlayerLoop.Frames(count);
        }

        /// <summary>
        /// Shows one screen (a root of UI) and hides the one shown before.
        /// </summary>
        public void Show(GameObject screen)
        {
            // Showing the screen that is already current leaves it active instead of switching it
            // off and on again.
            if (CurrentScreen != null && CurrentScreen != screen)
            {
                CurrentScreen.SetActive(false);
            }
            CurrentScreen = screen;
            screen.SetActive(true);
        }

        public void PrintScreen()
        {
            // Prints nothing before any screen is shown, or when the current screen sits under an
            // inactive parent.
            if (CurrentScreen == null || !CurrentScreen.activeInHierarchy)
            {
                return;
            }
            output.WriteLine("[" + CurrentScreen.name + "]");
            // GetComponentsInChildren without includeInactive skips inactive objects, so hidden
            // popups and panels add no lines. Components are visited in hierarchy order.
            foreach (var component in CurrentScreen.GetComponentsInChildren<Component>())
            {
                // Only the three text-bearing component types produce a line. Every other
                // component yields null and is skipped.
                var text = component is TextMeshProUGUI ? ((TextMeshProUGUI)component).text
                    : component is Text ? ((Text)component).text
                    : component is TMP_InputField ? ((TMP_InputField)component).text
                    : null;
                if (text != null)
                {
                    output.WriteLine("  " + component.name + ": " + text);
                }
            }
        }

        // ---- Building helpers: objects are made under the inactive "Building" holder, wired, then
        // moved out (Activate), as a scene's objects get their fields before Awake. ----

        public GameObject Make(string name, Transform parent = null, int layer = 0)
        {
            var go = new GameObject(name);
            go.layer = layer;
            // With no parent, the object goes under the inactive Building holder. Passing false
            // keeps local position and scale as given, not converted from world space.
            go.transform.SetParent(parent != null ? parent : building.transform, false);
            return go;
        }

        public GameObject MakeUI(string name, Transform parent = null)
        {
            // UI objects get a RectTransform at creation, so UI components can be added to them at
            // once.
            var go = new GameObject(name, typeof(RectTransform));
            go.transform.SetParent(parent != null ? parent : building.transform, false);
            return go;
        }

        public TextMeshProUGUI MakeText(string name, Transform parent, string text = "")
        {
            var label = MakeUI(name, parent).AddComponent<TextMeshProUGUI>();
            label.text = text;
            return label;
        }

        public GameObject MakePrefab(string name, int layer = 0)
        {
            // Prefabs live under the inactive Prefabs holder, so they never wake themselves; only
            // copies made from them (by pools or Instantiate) run.
            return Make(name, prefabs.transform, layer);
        }

        /// <summary>
        /// Moves a built root out of the holder, so it wakes up (unless it was set inactive).
        /// </summary>
        public GameObject Activate(GameObject root, bool active = true)
        {
            // The active flag is set before reparenting. An inactive root therefore stays asleep
            // at the scene root, while an active one wakes as it leaves the inactive holder.
            root.SetActive(active);
            root.transform.SetParent(null, false);
            return root;
        }

        // ---- What every scene shares ----

        private void BuildShared()
        {
            var main = Make("MainBlackboard");
            MainBB = main.AddComponent<Blackboard>();
            main.AddComponent<MainBlackboard>().blackboard = MainBB;
            // The main graph's owner: graph events and the game's channels reach its conditions.
            main.AddComponent<GraphOwner>();
            // A copy of the channel names, so the register's list is separate from the
            // ChannelLog.Channels array.
            main.AddComponent<DispatchEventRegister>().eventNames = new List<string>(ChannelLog.Channels);

            var content = Make("ContentBlackboard");
            ContentBB = content.AddComponent<Blackboard>();
            content.AddComponent<ContentBlackboard>().blackboard = ContentBB;
            DefineContentVariables(ContentBB);

            var eventSystem = Make("EventSystem");
            eventSystem.AddComponent<UnityEngine.EventSystems.EventSystem>();

            // A mixer with Menu, Game and Paused snapshots is given to the AudioManager below.
            var mixer = new UnityEngine.Audio.AudioMixer { name = "Mixer" };
            foreach (var snapshotName in new[] { "Menu", "Game", "Paused" })
            {
                mixer.snapshots.Add(new UnityEngine.Audio.AudioMixerSnapshot { name = snapshotName, audioMixer = mixer });
            }
            var audio = Make("AudioManager").AddComponent<RennoRen.Audio.AudioManager>();
            audio.audioMixer = mixer;

            var log = Make("ChannelLog").AddComponent<ChannelLog>();
            log.app = this;

            // Every component is wired before its root is activated. ChannelLog in particular
            // needs app set before its OnEnable registers delegates that print through it.
            Activate(main);
            Activate(content);
            Activate(audio.gameObject);
            Activate(eventSystem);
            Activate(log.gameObject);

            // The menu root leaves the holder but stays inactive until Show is called on it.
            MenuScreen = Activate(MakeUI("Menu"), false);
        }

        /// <summary>
        /// The content blackboard's variables as the game scene defines them.
        /// </summary>
        private static void DefineContentVariables(Blackboard bb)
        {
            // Names and initial values of the content variables: ids start empty, counters at 0,
            // multipliers at 1, lists empty, the start position at zero facing right, and MaxHeart
            // at 1.
            var variables = new Dictionary<string, object>
            {
                { "MapId", string.Empty }, { "CharacterId", string.Empty }, { "CharacterInstanceId", string.Empty },
                { "IsPlaying", false }, { "Direction", Vector3.zero }, { "Velocity", 0f }, { "Position", Vector3.zero },
                { "Length", 0f }, { "Path", new List<Vector3>() },
                { "PositionInitial", Vector3.zero }, { "DirectionInitial", Vector3.right },
                { "MaxHeart", 1 }, { "ComboTimeLimit", 5f },
                { "GameStartTime", DateTime.UtcNow }, { "GameOverTime", DateTime.MinValue }, { "PlayingTime", 0f },
                { "Heart", 0 }, { "Coin", 0 }, { "Point", 0 },
                { "CoinMultiplier", 1 }, { "CoinMultiplierTime", 0f }, { "PointMultiplier", 1 }, { "PointMultiplierTime", 0f },
                { "Combo", 0 }, { "ComboTime", 0f }, { "RandomBoxTime", 0f },
                { "Strip", new List<int>() }, { "StripItems", new List<string>() }, { "StripBBs", new List<Blackboard>() },
                { "StripIndex", 0 }, { "CustomData", new Dictionary<string, object>() },
            };
            foreach (var pair in variables)
            {
                bb.AddVariable(pair.Key, pair.Value);
            }
            // Character has no initial value, so it is added with its type alone.
            bb.AddVariable("Character", typeof(GameObject));
        }
    }

    /// <summary>
    /// Prints each message dispatched on the game's channels as it happens.
    /// </summary>
    public class ChannelLog : MonoBehaviour
    {
        /// <summary>
        /// Must be set before the component is enabled, because OnEnable's delegates print through
        /// it.
        /// </summary>
        public App app;

        public static readonly string[] Channels = { "Game", "Meta", "Splash", "Leaderboard" };
        /// <summary>
        /// One delegate per channel, in the same order as Channels, so OnDisable can unregister
        /// channel i with delegates[i].
        /// </summary>
        private readonly List<MessageDispatcher.EventDelegate> delegates = new List<MessageDispatcher.EventDelegate>();

        private void OnEnable()
        {
            foreach (var channel in Channels)
            {
                // Each iteration's lambda captures its own channel name, so each delegate prints
                // the channel it was registered on.
                MessageDispatcher.EventDelegate print = eventData => app.Print("  (" + channel + ") " + eventData.name + Describe(eventData.value));
                delegates.Add(print);
                MessageDispatcher.Register(channel, print);
            }
        }

        private void OnDisable()
        {
            for (int i = 0; i < Channels.Length; ++i)
            {
                MessageDispatcher.UnRegister(Channels[i], delegates[i]);
            }
            // Cleared so that a later OnEnable starts a fresh list instead of appending a second
            // set after the first.
            delegates.Clear();
        }

        /// <summary>
        /// Builds a short suffix for a message value. Null gives nothing; a score gives its earned
        /// and total points; a hit gives its victim's name; a ray hit gives its collider's name; a
        /// Vector3 gives x and y to at most two decimals, so (1.5, 2, 0) gives " (1.5, 2)".
        /// Anything else gives its Unity name or ToString.
        /// </summary>
        private static string Describe(object value)
        {
            if (value == null)
            {
                return string.Empty;
            }
            if (value is ScoreInfo)
            {
                var score = (ScoreInfo)value;
                return " +" + score.earnScore + " (total " + score.totalScore + ")";
            }
            if (value is HitInfo2D)
            {
                return " " + ((HitInfo2D)value).Victim.name;
            }
            if (value is RayHitInfo2D)
            {
                return " " + ((RayHitInfo2D)value).Hit.collider.name;
            }
            if (value is Vector3)
            {
                var v = (Vector3)value;
                return string.Format(" ({0:0.##}, {1:0.##})", v.x, v.y);
            }
            // The Unity Object case comes after the specific types above.
            return " " + (value is Object ? ((Object)value).name : value.ToString());
        }
    }
}
