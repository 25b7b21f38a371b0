/*
 * Builds a menu panel holding one each of several framework components the game scenes do not use,
 * and registers the commands that open it and press its buttons. BuildFramework wires everything
 * under a root it leaves inactive, and keeps the parts on a FrameworkPanel. PrintFramework can
 * then report the context, the icon, the wheel angle, pool counts and the last value each input
 * component reported. The FrameworkPanel script subscribes to the three input components when it
 * first wakes, polls the smart cross button every frame and prints graph events routed to it.
 */
using System.Collections.Generic;
using System.Linq;
using NodeCanvas.Framework;
using ParadoxNotion;
using ParadoxNotion.Services;
using RennoRen;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
    /// <summary>
    /// A panel of the menu holding one of each of the framework's components that the game's
    /// scenes do not hold: a context tree, an object pool, a wheel, the input components and the
    /// dispatching components. Graph tasks run on its objects with 'task NAME --agent OBJECT'.
    /// </summary>
    public partial class App
    {
        /// <summary>
        /// Kept so the panel commands and PrintFramework can reach the panel after building.
        /// </summary>
        private FrameworkPanel frameworkPanel;

        private GameObject BuildFramework(Transform menu)
        {
            var root = MakeUI("Framework", menu);
            var panel = frameworkPanel = root.AddComponent<FrameworkPanel>();
            panel.app = this;

            // A context tree on a graph's owner; "Group/Title" repeats the name "Title".
            var context = MakeUI("Context", root.transform);
            panel.context = context.AddComponent<ContextCompositor>();
            // Only the outer compositor is a root. The inner Group compositor below is a child of
            // this tree.
            panel.context.isRoot = true;
            context.AddComponent<GraphOwner>();
            // Routes the context owner's OnCustomEvent messages to the panel's method of the same
            // name.
            context.AddComponent<MessageRouter>().Register(panel, "OnCustomEvent");
            MakeContextText("Title", context.transform);
            var score = MakeUI("Score", context.transform).AddComponent<ContextTextMeshProUGUI>();
            score.textMeshProUGUI = score.gameObject.AddComponent<TextMeshProUGUI>();
            panel.icon = MakeUI("Icon", context.transform).AddComponent<ContextImage>();
            panel.icon.image = panel.icon.gameObject.AddComponent<Image>();
            var play = MakeUI("Play", context.transform).AddComponent<ContextButton>();
            play.button = play.gameObject.AddComponent<Button>();
            var group = MakeUI("Group", context.transform).AddComponent<ContextCompositor>();
            MakeContextText("Title", group.transform);
            // The shadow is given the icon's RectTransform as its target rect.
            MakeUI("IconShadow", root.transform).AddComponent<MirrorableRectTransform>().targetRect = (RectTransform)panel.icon.transform;

            var item = MakePrefab("PoolItem");
            item.AddComponent<PooledObject>();
            // A pool of two PoolItem copies. Each press of Take asks it for one more object.
            panel.pool = MakePool("Pool", root, item, 2);
            MakeUI("Take", root.transform).AddComponent<Button>().onClick.AddListener(() => panel.pool.GetObject());

            panel.wheel = MakeUI("Wheel", root.transform).AddComponent<UIWheel>();

            var input = MakeUI("Input", root.transform);
            panel.cross = input.AddComponent<InputCrossButton>();
            MakeUI("Left", input.transform).AddComponent<Button>().onClick.AddListener(panel.cross.OnClickLeft);
            MakeUI("Right", input.transform).AddComponent<Button>().onClick.AddListener(panel.cross.OnClickRight);
            MakeUI("Up", input.transform).AddComponent<Button>().onClick.AddListener(panel.cross.OnClickUp);
            MakeUI("Down", input.transform).AddComponent<Button>().onClick.AddListener(panel.cross.OnClickDown);
            panel.touch = input.AddComponent<InputScreenTouch>();
            // The touch component gets its own camera, placed under the panel root.
            panel.touch.camera = Make("PanelCamera", root.transform).AddComponent<Camera>();
            panel.smart = input.AddComponent<InputSmartCrossButton>();
            // (540, 960) is the centre of the 1080 by 1920 resolution set in the constructor.
            panel.smart.defaultTouchPosition = new Vector3(540, 960, 0);

            var send = MakeUI("Send", root.transform);
            var dispatch = send.AddComponent<RennoRen.DispatchEvent>();
            dispatch.eventName = "Meta";
            // Send dispatches a "Send" message on the Meta channel, which ChannelLog then prints.
            send.AddComponent<Button>().onClick.AddListener(() => dispatch.DispatchNow("Send"));
            // Dispatches FrameworkShown on the Meta channel whenever this object is enabled, that
            // is, each time the panel becomes active.
            var shown = MakeUI("Shown", root.transform).AddComponent<DispatchEventOnEnable>();
            shown.eventName = "Meta";
            shown.messageName = "FrameworkShown";

            // The root stays inactive after building, so the panel's Awake, its input
            // subscriptions and the Shown dispatch wait until the panel is first shown.
            root.SetActive(false);
            return root;
        }

        private void MakeContextText(string name, Transform parent)
        {
            var text = MakeUI(name, parent).AddComponent<ContextText>();
            text.textUGUI = text.gameObject.AddComponent<Text>();
        }

        private void PrintFramework()
        {
            var panel = frameworkPanel;
            // Prints "-" for the icon while its image has no sprite.
            Print("  context: " + panel.context + "; icon: " + (panel.icon.image.sprite != null ? panel.icon.image.sprite.name : "-"));
            Print(string.Format("  wheel: {0:0.#} deg; pool: {1} available, {2} out", panel.wheel.transform.localEulerAngles.z,
                panel.pool.AvaliableObjects.Count, panel.pool.GetComponentsInChildren<PooledObject>().Length));
            // Each input shows "-" until its component has reported once.
            Print("  input: cross " + panel.lastCross + ", touch " + panel.lastTouch + ", smart " + panel.lastSmart);
        }

        private void RegisterFrameworkCommands()
        {
            Register("framework", "framework: open the framework panel (its context tree, pool, wheel and input)", args =>
                OpenPanel(frameworkPanel.gameObject, PrintFramework));
            Register("click", "click NAME: tap the framework panel's button NAME (Play, Take, Left, Right, Up, Down, Send)", args =>
                InPanel(frameworkPanel.gameObject, () =>
                {
                    // Buttons are matched by exact object name, taking the first match. Inactive
                    // buttons are not found, and a missing NAME reads past the array end, which
                    // prints the usage line.
                    var button = frameworkPanel.GetComponentsInChildren<Button>().FirstOrDefault(b => b.name == args[1]);
                    if (button == null)
                    {
                        Print("  no button " + args[1]);
                        return;
                    }
                    // On a touch screen the finger also touches the screen, on the button.
                    Input.Tap(button.transform.position, true);
                    Tap(button.gameObject, button.onClick.Invoke);
                }, PrintFramework));
        }
    }

    /// <summary>
    /// The panel's script, as a scene's would: listens to the input components (updating the
    /// smart cross button each frame) and to the graph events its context tree's owner receives.
    /// </summary>
    public class FrameworkPanel : MonoBehaviour
    {
        public App app;
        public ContextCompositor context;
        public ContextImage icon;
        public ObjectPool pool;
        public UIWheel wheel;
        public InputCrossButton cross;
        public InputScreenTouch touch;
        public InputSmartCrossButton smart;

        public string lastCross = "-";
        public string lastTouch = "-";
        public string lastSmart = "-";

        /// <summary>
        /// Runs on the panel's first activation, after BuildFramework has set every field, so each
        /// subscription finds its component set.
        /// </summary>
        private void Awake()
        {
            cross.onClickButton += direction => lastCross = Heard("InputCrossButton", direction);
            touch.onScreenTouch += position => lastTouch = Heard("InputScreenTouch", position);
            smart.onScreenTouch += direction => lastSmart = Heard("InputSmartCrossButton", direction);
            // Initialized once here, before Update starts polling it each frame.
            smart.Initialize();
        }

        private void Update()
        {
            smart.UpdateInput();
        }

        /// <summary>
        /// Formats a reported vector to at most two decimals, prints it with its source and returns
        /// the text for the matching last-value field. For example, (1, 0, 0) prints "(1, 0)".
        /// </summary>
        private string Heard(string source, Vector3 value)
        {
            var text = string.Format("({0:0.##}, {1:0.##})", value.x, value.y);
            app.Print("  (" + source + ") " + text);
            return text;
        }

        public void OnCustomEvent(EventData eventData)
        {
            // Non-Object values print only the event name.
            app.Print("  (graph event) " + eventData.name + (eventData.value is Object ? " " + ((Object)eventData.value).name : string.Empty));
        }
    }
}
