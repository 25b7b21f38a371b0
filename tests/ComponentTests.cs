/*
 * Tests the UI context components, the object pool and the input components on scenes built by
 * hand, plus one run through the App's framework panel. Each scene is a set of GameObjects, and
 * tasks run against a root ContextCompositor through Host.Run, which returns the task status. To
 * observe graph events, an object gets a GraphOwner and a MessageRouter that forwards
 * "OnCustomEvent" into a GraphEvents recorder. Frame-driven behavior such as mirroring and taps
 * only moves forward through explicit PlayerLoop.Frame calls, so each assertion sees exactly what
 * those calls produced.
 */
using System.Collections.Generic;
using System.IO;
using Example;
using NodeCanvas.Framework;
using ParadoxNotion;
using ParadoxNotion.Services;
using RennoRen;
using RennoRen.Tasks.Actions;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    public class ComponentTests
    {
        /// <summary>
        /// What a graph's conditions would hear through its owner's router.
        /// </summary>
        private class GraphEvents
        {
            /// <summary>
            /// Events are kept in arrival order, so tests can compare the exact sequence of names,
            /// repeats included.
            /// </summary>
            public readonly List<EventData> received = new List<EventData>();

            /// <summary>
            /// Its name matches the string that Listen passes to MessageRouter.Register.
            /// </summary>
            public void OnCustomEvent(EventData eventData)
            {
                received.Add(eventData);
            }
        }

        /// <summary>
        /// Gives the child a RectTransform so UI components have one to work with. SetParent with
        /// false keeps local values, so the child sits at its parent's origin. Returns the added
        /// component so the caller can wire its fields.
        /// </summary>
        private static T Add<T>(string name, GameObject parent) where T : Component
        {
            var go = new GameObject(name, typeof(RectTransform));
            go.transform.SetParent(parent.transform, false);
            return go.AddComponent<T>();
        }

        /// <summary>
        /// Makes the object a graph owner and routes its "OnCustomEvent" messages into a new
        /// recorder. Call it once per object, because every call adds another GraphOwner and
        /// MessageRouter.
        /// </summary>
        private static GraphEvents Listen(GameObject graph)
        {
            graph.AddComponent<GraphOwner>();
            var events = new GraphEvents();
            graph.AddComponent<MessageRouter>().Register(events, "OnCustomEvent");
            return events;
        }

        [Fact]
        public void ContextTreeFillsTextsAndClicksSendGraphEvents()
        {
            PlayerLoop.Reset();
            var screen = new GameObject("Screen", typeof(RectTransform));
            // The screen stays inactive while the tree and each element's target component are
            // wired, so nothing on it is awakened before everything is in place.
            screen.SetActive(false);
            var root = screen.AddComponent<ContextCompositor>();
            root.isRoot = true;
            // The text task below passes arg0 "Name", so the title receives the value stored under
            // this key on the screen's blackboard.
            screen.AddComponent<Blackboard>().AddVariable("Name", "Ann");
            var local = Listen(screen);
            // Each Context element only holds a reference to its UI component, which is created
            // and assigned here by hand.
            var title = Add<ContextTextMeshProUGUI>("Title", screen);
            title.textMeshProUGUI = title.gameObject.AddComponent<TextMeshProUGUI>();
            // Panel is a plain RectTransform with no context component, yet its buttons are still
            // collected under the root, as the ToString check shows.
            var panel = new GameObject("Panel", typeof(RectTransform));
            panel.transform.SetParent(screen.transform, false);
            var play = Add<ContextButton>("Play", panel);
            play.button = play.gameObject.AddComponent<Button>();
            var shop = Add<ContextButton>("Shop", panel);
            shop.button = shop.gameObject.AddComponent<Button>();
            var icon = Add<ContextImage>("Icon", screen);
            icon.image = icon.gameObject.AddComponent<Image>();
            // Mirror follows the icon's RectTransform. It is not a context element, so it is
            // missing from the root's element list.
            var mirror = Add<MirrorableRectTransform>("Mirror", screen);
            mirror.targetRect = (RectTransform)icon.transform;
            screen.SetActive(true);
            // A second graph owner outside the screen stands for any other graph; it should hear
            // only events sent with sendGlobal.
            var other = new GameObject("OtherGraph");
            var global = Listen(other);

            // UpdateContext collects the elements in hierarchy order, and ToString lists each one
            // by name with an empty body.
            Assert.Equal(Status.Success, Host.Run(new UpdateContext(), root));
            Assert.Equal("{\"Title\":{},\"Play\":{},\"Shop\":{},\"Icon\":{}}", root.ToString());
            Assert.Equal(Status.Success, Host.Run(new SetContextText0 { elementName = "Title", arg0 = "Name" }, root));
            Assert.Equal("Ann", title.GetText());

            // Play goes only to the screen's own router, while Shop, sent with sendGlobal, reaches
            // both the local router and the other owner.
            Host.Run(new SetContextClickable { elementName = "Play", eventName = "Play" }, root);
            Host.Run(new SetContextClickable { elementName = "Shop", eventName = "Shop", sendGlobal = true }, root);
            play.DoClick();
            shop.DoClick();
            Assert.Equal(new[] { "Play", "Shop" }, local.received.ConvertAll(e => e.name));
            // The event value is the clicked ContextButton itself, so a handler can tell which
            // element fired.
            Assert.Same(play, local.received[0].value);
            Assert.Equal(new[] { "Shop" }, global.received.ConvertAll(e => e.name));
            // Set again, the button sends only its latest event, once a click.
            Host.Run(new SetContextClickable { elementName = "Play", eventName = "Again" }, root);
            play.DoClick();
            Assert.Equal(new[] { "Play", "Shop", "Again" }, local.received.ConvertAll(e => e.name));

            // SetSprite must both replace the image's sprite and raise onChangedSprite exactly
            // once per call.
            var changes = 0;
            icon.onChangedSprite.AddListener(() => ++changes);
            icon.SetSprite(new Sprite { name = "Star" });
            Assert.Equal("Star", icon.image.sprite.name);
            Assert.Equal(1, changes);

            // The target is moved and resized, then one frame runs; after that frame the mirror
            // holds the same world position and size delta.
            icon.transform.position = new Vector3(3, 4, 0);
            ((RectTransform)icon.transform).sizeDelta = new Vector2(50, 20);
            PlayerLoop.Frame();
            Assert.Equal(new Vector3(3, 4, 0), mirror.transform.position);
            Assert.Equal(new Vector2(50, 20), ((RectTransform)mirror.transform).sizeDelta);
        }

        [Fact]
        public void FrameworkPanelRunsGraphTasksOnItsObjectsAndHearsItsInput()
        {
            // The App prints everything to this writer, and the later asserts search it for lines.
            var output = new StringWriter();
            var app = new App(output, "device-panel");
            Assert.True(app.Boot());
            // The task lines act on the panel's Context agent and elements, so the panel is opened
            // first.
            app.Execute("framework");
            // Group/Title with FullNameSearch reaches the title through its parent's path. arg0
            // names the MainBB variable whose value is written into the title.
            foreach (var line in new[]
            {
                "task UpdateContext --agent Context",
                "task SetContextText0 --agent Context elementName=Group/Title searchingType=FullNameSearch arg0=PlayFabId",
                "task SetContextClickable --agent Context elementName=Play eventName=Play",
            })
            {
                Assert.EndsWith(": Success", Host.Run(app, output, line));
            }
            // The click prints the graph event with its name, and the title set above prints the
            // PlayFabId value from the main blackboard.
            Assert.Contains("(graph event) Play Play", Host.Run(app, output, "click Play"));
            Assert.Contains("Title: " + app.MainBB.GetValue<string>("PlayFabId"), output.ToString());

            // Take draws a PoolItem from its pool. Returning it succeeds once; a second return
            // finds no active object of that name, because the returned one is now inactive.
            app.Execute("click Take");
            Assert.EndsWith(": Success", Host.Run(app, output, "task ReturnToPool --agent PoolItem"));
            Assert.Equal("no active object named PoolItem", Host.Run(app, output, "task ReturnToPool --agent PoolItem"));

            // One tap and one Up click feed all three input components. The cross reports Up as
            // (0, 1), and the smart cross turns the tap into a leftward direction.
            app.Execute("tap 100 100");
            app.Execute("click Up");
            Assert.Contains("input: cross (0, 1), touch (-2.29, -4.48), smart (-1, 0)", output.ToString());
        }

        [Fact]
        public void ContextFindModesFollowTheTreeAndKeepTheFirstOfTwoNames()
        {
            // Tree used here: Screen (the root) holds A → B → C, a second A with child X, a plain
            // Holder with D, and Inner, itself a root, with E.
            PlayerLoop.Reset();
            var screen = new GameObject("Screen");
            var root = screen.AddComponent<ContextCompositor>();
            root.isRoot = true;
            var a = Add<ContextCompositor>("A", screen);
            var c = Add<ContextCompositor>("C", Add<ContextCompositor>("B", a.gameObject).gameObject);
            var duplicate = Add<ContextCompositor>("A", screen);
            Add<ContextCompositor>("X", duplicate.gameObject);
            var holder = new GameObject("Holder");
            holder.transform.SetParent(screen.transform, false);
            var d = Add<ContextCompositor>("D", holder);
            var inner = Add<ContextCompositor>("Inner", screen);
            inner.isRoot = true;
            Add<ContextCompositor>("E", inner.gameObject);
            // UpdateContext runs before any lookup, since FindElement searches the tree it built.
            root.UpdateContext();

            // Of the two children named A, the first wins. The second is dropped together with its
            // subtree, which is why X is never found below.
            Assert.Same(a, ContextElement.FindElement(root, "A", ContextSearchingType.ChildrenSearch));
            // D counts as a direct child because Holder has no context component and is looked
            // through.
            Assert.Same(d, ContextElement.FindElement(root, "D", ContextSearchingType.ChildrenSearch));
            // ChildrenSearch stops at direct children. ChildrenDeepSearch goes deeper, but not
            // into a nested root such as Inner, so E stays hidden.
            Assert.Null(ContextElement.FindElement(root, "C", ContextSearchingType.ChildrenSearch));
            Assert.Same(c, ContextElement.FindElement(root, "C", ContextSearchingType.ChildrenDeepSearch));
            Assert.Null(ContextElement.FindElement(root, "X", ContextSearchingType.ChildrenDeepSearch));
            Assert.Null(ContextElement.FindElement(root, "E", ContextSearchingType.ChildrenDeepSearch));
            // Full names are paths from the searching element: "A/B/C" resolves, while "B/C" does
            // not, because B is not a direct child of root.
            Assert.Same(c, ContextElement.FindElement(root, "A/B/C", ContextSearchingType.FullNameSearch));
            Assert.Null(ContextElement.FindElement(root, "B/C", ContextSearchingType.FullNameSearch));
            // SelfContext ignores the name and returns the element it searches from.
            Assert.Same(root, ContextElement.FindElement(root, "anything", ContextSearchingType.SelfContext));
        }

        [Fact]
        public void PoolGrowsWhenEmptyAndTakesReturnedObjectsBack()
        {
            PlayerLoop.Reset();
            var prefabs = new GameObject("Prefabs");
            // The prefab sits under an inactive parent, so it never runs while the pool copies it.
            prefabs.SetActive(false);
            var prefab = new GameObject("Coin");
            prefab.transform.SetParent(prefabs.transform, false);
            prefab.AddComponent<PooledObject>();
            var poolObject = new GameObject("Pool");
            // The pool is configured while inactive and then activated; it is filled to poolSize
            // by the time of the check below, which finds two available objects.
            poolObject.SetActive(false);
            var pool = poolObject.AddComponent<ObjectPool>();
            pool.prefab = prefab;
            pool.poolSize = 2;
            poolObject.SetActive(true);

            Assert.Equal(2, pool.AvaliableObjects.Count);
            var first = pool.GetObject();
            var second = pool.GetObject();
            // The third call finds the pool empty and makes a new copy. Clones keep the prefab's
            // name "Coin" and come out active.
            var third = pool.GetObject();
            Assert.True(third.activeSelf && third.name == "Coin");
            Assert.Empty(pool.AvaliableObjects);
            // Handed-out objects stay children of the pool, so all three are counted here even
            // though none is available.
            Assert.Equal(3, pool.transform.childCount);

            // ReturnToPool runs with the pooled object's transform as its agent. It deactivates
            // the object, parents it back to the pool and makes it the next one handed out.
            Assert.Equal(Status.Success, Host.Run(new ReturnToPool(), second.transform));
            Assert.False(second.activeSelf);
            Assert.Same(pool.transform, second.transform.parent);
            Assert.Same(second, pool.GetObject());
            Assert.True(second.activeSelf && first.activeSelf);
        }

        [Fact]
        public void InputComponentsTurnButtonsAndTapsIntoDirections()
        {
            PlayerLoop.Reset();
            new GameObject("EventSystem").AddComponent<EventSystem>();
            var camera = new GameObject("Camera").AddComponent<Camera>();
            var input = new GameObject("Input");
            var cross = input.AddComponent<InputCrossButton>();
            var touch = input.AddComponent<InputScreenTouch>();
            // The touch component turns tap pixels into world points through this camera.
            touch.camera = camera;
            var smart = input.AddComponent<InputSmartCrossButton>();
            // The smart cross judges taps against this default position; Initialize is called only
            // after it is set.
            smart.defaultTouchPosition = new Vector3(540, 960, 0);
            smart.Initialize();
            var directions = new List<Vector3>();
            var points = new List<Vector3>();
            cross.onClickButton += directions.Add;
            smart.onScreenTouch += directions.Add;
            touch.onScreenTouch += points.Add;

            // Expected directions: the Up click gives up, the tap right of (540, 960) gives right,
            // and the tap at (0, 1920) gives left. The last frame has no tap, so it adds nothing.
            cross.OnClickUp();
            Input.Tap(new Vector2(1080, 960));
            PlayerLoop.Frame();
            smart.UpdateInput();
            Input.Tap(new Vector2(0, 1920));
            PlayerLoop.Frame();
            smart.UpdateInput();
            PlayerLoop.Frame();
            smart.UpdateInput();

            Assert.Equal(new[] { Vector3.up, Vector3.right, Vector3.left }, directions);
            // Each point equals (tap − (540, 960)) / 192: for example (1080 − 540) / 192 = 2.8125
            // and (1920 − 960) / 192 = 5. Only the two frames with a tap report a point.
            Assert.Equal(new[] { new Vector3(2.8125f, 0, 0), new Vector3(-2.8125f, 5, 0) }, points);
        }
    }
}
