/*
 * Builds the menu's meta panels in code (home coins, the shop with its gotcha popup, the
 * leaderboard and the profile), wires their components and pools, and drives them through text
 * commands. BuildMeta builds every panel and gathers them into the panels list. ShowPanel uses
 * that list to leave only one panel visible. BuildMeta also starts a MetaFlow, which reacts to
 * dispatched messages by returning to the home panel or hiding the leaderboard's loading object.
 * Each command goes through OpenPanel, which needs the menu screen, or InPanel, which needs its
 * panel open. Most taps then pass through Tap, which refuses while the shop's gotcha popup is up,
 * and the panel's state is printed after Frames(1).
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NodeCanvas.Framework;
using ParadoxNotion;
using RennoRen;
using Snake;
using TMPro;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;

namespace Example
{
    /// <summary>
    /// The Meta scene under the menu: its home (the coins), the shop with the gotcha popup, the
    /// leaderboard and the profile, their row prefabs and pools, and their commands. Only one
    /// panel is shown at a time.
    /// </summary>
    public partial class App
    {
        private ShopUI shopUI;
        private ShopItemPreviewUI shopPreview;
        private ShopButtonUI shopButtons;
        /// <summary>
        /// Shared with shopButtons.gotchaUI, since both are assigned in one statement in BuildShop;
        /// ShowPanel and Tap read its popup, so BuildShop must have run before either is called.
        /// </summary>
        private GotchaUI metaGotchaUI;
        private LeaderboardUI leaderboardUI;
        private GameObject profile;
        private SnakeSoundButtonToggler soundButtons;
        /// <summary>
        /// Every panel ShowPanel switches between, in BuildMeta's order; the last one comes from
        /// BuildFramework.
        /// </summary>
        private List<GameObject> panels;

        public GameObject MenuHome { get; private set; }

        /// <summary>
        /// The order matters: BuildShop sets shopUI and metaGotchaUI, and BuildLeaderboard sets
        /// leaderboardUI, before the panels list and the MetaFlow read them.
        /// </summary>
        partial void BuildMeta()
        {
            var menu = MenuScreen.transform;
            MenuHome = MakeUI("Home", menu);
            MakeCoin(MenuHome.transform);
            BuildShop(menu);
            BuildLeaderboard(menu);
            BuildProfile(menu);
            panels = new List<GameObject> { MenuHome, shopUI.gameObject, leaderboardUI.gameObject, profile, BuildFramework(menu) };

            // The flow's app and loading are set before Activate, so its handlers have their
            // targets: ShowPanel on the home panel, and the leaderboard's loading object.
            var flow = Make("MetaFlow").AddComponent<MetaFlow>();
            flow.app = this;
            flow.loading = leaderboardUI.loadingObj;
            Activate(flow.gameObject);
            RegisterMetaCommands();
            RegisterFrameworkCommands();
        }

        /// <summary>
        /// Takes over the play button only while the shop is showing: it marks the press handled
        /// and sends it to the shop's own play button through Tap, so the popup and visibility
        /// checks apply; otherwise handled is left as it came.
        /// </summary>
        partial void PlayButton(ref bool handled)
        {
            if (shopUI.gameObject.activeInHierarchy)
            {
                handled = true;
                Tap(shopButtons.buttonPlay, shopButtons.OnClickPlayButton);
            }
        }

        /// <summary>
        /// Hands out the menu's gotcha popup; on the game screen the close command picks
        /// GameGotchaUI instead.
        /// </summary>
        partial void FindMetaGotchaUI(ref GotchaUI gotcha)
        {
            gotcha = metaGotchaUI;
        }

        /// <summary>
        /// Shows one panel of the menu (the home, shop, leaderboard or profile); leaving closes the
        /// gotcha popup.
        /// </summary>
        public void ShowPanel(GameObject panel)
        {
            // Closing the popup first means a panel switch never leaves it open over the panel
            // shown next.
            metaGotchaUI.popupGotcha.SetActive(false);
            foreach (var other in panels)
            {
                // The target is skipped here and activated last, so it is never turned off and on
                // again; a panel outside the list is still shown, while every listed panel is
                // hidden.
                if (other != panel)
                {
                    other.SetActive(false);
                }
            }
            panel.SetActive(true);
        }

        /// <summary>
        /// The text gets a SnakeCoinUI pointed back at itself; the home, shop, leaderboard and
        /// profile each get their own coin text this way.
        /// </summary>
        private TextMeshProUGUI MakeCoin(Transform parent)
        {
            var coin = MakeText("Coin", parent);
            coin.gameObject.AddComponent<SnakeCoinUI>().textCoin = coin;
            return coin;
        }

        // ---- Shop: items, preview, buttons and the gotcha popup ----

        private void BuildShop(Transform menu)
        {
            var shop = MakeUI("Shop", menu);
            shopUI = shop.AddComponent<ShopUI>();
            shopUI.scrollViewAnchor = MakeUI("Items", shop.transform);
            // The item pool holds 4 copies of the prefab and is made under MenuScreen rather than
            // inside the shop panel.
            shopUI.shopItemPool = MakePool("ShopItemPool", MenuScreen, BuildShopItemPrefab(), 4);

            shopPreview = MakeUI("Preview", shop.transform).AddComponent<ShopItemPreviewUI>();
            shopPreview.displayNameLabel = MakeText("Name", shopPreview.transform);
            shopPreview.descriptionLabel = MakeText("Description", shopPreview.transform);
            shopPreview.previewGroup = MakeGroup(shopPreview.transform, "GoldenBone", "Locked", "Character");

            var buttons = MakeUI("Buttons", shop.transform);
            shopButtons = buttons.AddComponent<ShopButtonUI>();
            // The order Play, Buy, Gotcha sets the group's indices 0, 1 and 2, which the three
            // button fields below take.
            shopButtons.buttonGroup = MakeGroup(buttons.transform, "Play", "Buy", "Gotcha");
            shopButtons.buttonPlay = shopButtons.buttonGroup.group[0];
            shopButtons.buttonBuy = shopButtons.buttonGroup.group[1];
            shopButtons.buttonGotcha = shopButtons.buttonGroup.group[2];
            // Only the gotcha button gets a Button, so Tap and PrintShop can see it disabled; Play
            // and Buy have none, and Tap only checks that they are shown.
            shopButtons.buttonGotcha.AddComponent<Button>();
            var iap = shopButtons.buttonBuy.AddComponent<IAPButton>();
            iap.onPurchaseComplete.AddListener(shopButtons.OnSuccessPurchase);
            iap.onPurchaseFailed.AddListener(shopButtons.OnFailedPurchase);
            // A failed purchase reaches both shopButtons.OnFailedPurchase and this listener, which
            // prints the product id and the reason.
            iap.onPurchaseFailed.AddListener((product, reason) => Print("  purchase of " + product.definition.id + " failed: " + reason));
            shopButtons.textTotalCoin = MakeCoin(shop.transform);
            shopButtons.textTotalCoin.gameObject.AddComponent<DOTween>();
            shopButtons.audioCounting = MakeAudio("AudioCounting", buttons.transform);
            shopButtons.audioCountingEnd = MakeAudio("AudioCountingEnd", buttons.transform);
            shopButtons.creditP1 = 100;
            shopButtons.creditP0AnimationTime = 0.5f;
            shopButtons.creditP1AnimationTime = 2;
            shopButtons.creditMinAnimationTime = 0.5f;
            shopButtons.creditMaxAnimationTime = 3;
            shopButtons.gotchaUI = metaGotchaUI = BuildGotchaUI(shop.transform);

            shopUI.shopButtonUI = shopButtons;
            // The shop starts hidden; the shop command shows it through ShowPanel.
            shop.SetActive(false);
        }

        /// <summary>
        /// A shop item: its icon (the blackboard's iconImage), lock animator and selection mark.
        /// </summary>
        private GameObject BuildShopItemPrefab()
        {
            var item = MakePrefab("ShopItem");
            var ui = item.AddComponent<ShopItemUI>();
            item.AddComponent<Animator>();
            item.AddComponent<PooledObject>();
            var icon = MakeUI("Icon", item.transform);
            icon.AddComponent<Image>();
            // The AddVariable(string, object) overload stores the icon GameObject under the name
            // iconImage, which PrintShop reads back with GetValue, so the two names must match.
            item.AddComponent<Blackboard>().AddVariable("iconImage", icon);
            ui.selectObj = MakeUI("Selected", item.transform);
            // Items start unselected; PrintShop marks an item [selected] only while its selectObj
            // is active.
            ui.selectObj.SetActive(false);
            return item;
        }

        private GameObjectGroup MakeGroup(Transform parent, params string[] names)
        {
            // Members are added in the order of names, so a name's position is its index in group;
            // the group object is named after its parent, e.g. ButtonsGroup under Buttons.
            var group = MakeUI(parent.name + "Group", parent).AddComponent<GameObjectGroup>();
            foreach (var name in names)
            {
                group.group.Add(MakeUI(name, group.transform));
            }
            return group;
        }

        private void PrintShop()
        {
            var items = new List<string>();
            // Items are numbered from 1, the same numbering the select command takes; an item is
            // listed as locked when its Animator's Unlock bool is false.
            for (int i = 0; i < shopUI.shopItems.Count; ++i)
            {
                var item = shopUI.shopItems[i];
                var icon = item.GetComponent<Blackboard>().GetValue<GameObject>("iconImage").GetComponent<Image>();
                items.Add((i + 1) + " " + icon.sprite.name + (item.GetComponent<Animator>().GetBool("Unlock") ? string.Empty : " (locked)")
                    + (item.selectObj.activeSelf ? " [selected]" : string.Empty));
            }
            Print("  items: " + string.Join(", ", items));
            var gotchaButton = shopButtons.buttonGotcha;
            // The preview part names the shown preview member and its first child; the disabled
            // mark appears only when the gotcha button is shown but not interactable.
            Print("  preview: " + Shown(shopPreview.previewGroup, true) + "; button: " + Shown(shopButtons.buttonGroup)
                + (gotchaButton.activeSelf && !gotchaButton.GetComponent<Button>().interactable ? " (disabled)" : string.Empty));
            // The popup line is printed only while the popup is up, naming its shown button and
            // the first child of its preview anchor.
            if (metaGotchaUI.popupGotcha.activeInHierarchy)
            {
                Print("  gotcha popup: " + Shown(metaGotchaUI.buttonGroup) + ", " + Child(metaGotchaUI.previewAnchor));
            }
        }

        /// <summary>
        /// The shown member of a group, with the character it holds when it is an anchor.
        /// </summary>
        private static string Shown(GameObjectGroup group, bool anchor = false)
        {
            // Find takes the first member with activeSelf set, whether or not its parents are
            // active. With anchor set and a child present, a Character member holding child X
            // gives "Character X". Otherwise the result is just the member name, and "-" when no
            // member is shown.
            var shown = group.group.Find(member => member.activeSelf);
            return shown == null ? "-" : anchor && shown.transform.childCount > 0 ? shown.name + " " + Child(shown.transform) : shown.name;
        }

        /// <summary>
        /// Only the first child counts; an anchor with no children gives "-".
        /// </summary>
        private static string Child(Transform anchor)
        {
            return anchor.childCount > 0 ? anchor.GetChild(0).name : "-";
        }

        // ---- Leaderboard: tabs with reset timers, statistic rows, top players and player rows ----

        private void BuildLeaderboard(Transform menu)
        {
            var root = MakeUI("Leaderboard", menu);
            leaderboardUI = root.AddComponent<LeaderboardUI>();
            leaderboardUI.titleText = MakeText("Title", root.transform);
            leaderboardUI.userTotalCoinText = MakeCoin(root.transform);
            leaderboardUI.statisticAnchor = MakeUI("Tabs", root.transform);
            // The tabs are added in the order Daily, Weekly, LifeTime, so tab indices 0, 1 and 2
            // line up with the OnClick array in the tab command; each reset timer text starts as
            // "-".
            foreach (var name in new[] { "Daily", "Weekly", "LifeTime" })
            {
                var tab = MakeUI(name, leaderboardUI.statisticAnchor.transform);
                leaderboardUI.tab.Add(tab.AddComponent<Animator>());
                tab.AddComponent<LeaderboardTimerUI>().text = MakeText(name + "Reset", tab.transform, "-");
            }
            leaderboardUI.leaderboardTopPlayerAnchor = MakeUI("TopPlayers", root.transform);
            // The three fixed rows Top1 to Top3 are built by MakePlayerRow, like the pooled player
            // prefab; their anchor starts hidden.
            for (int i = 1; i <= 3; ++i)
            {
                leaderboardUI.leaderboardTopPlayers.Add(MakePlayerRow(MakeUI("Top" + i, leaderboardUI.leaderboardTopPlayerAnchor.transform)));
            }
            leaderboardUI.leaderboardTopPlayerAnchor.SetActive(false);
            leaderboardUI.scrollViewAnchor = MakeUI("Rows", root.transform);

            var statistic = MakePrefab("StatisticRow");
            var statisticUI = statistic.AddComponent<LeaderboardStatisticUI>();
            statistic.AddComponent<Blackboard>();
            statistic.AddComponent<Animator>();
            statistic.AddComponent<PooledObject>();
            statisticUI.rank = MakeText("Rank", statistic.transform);
            statisticUI.displayName = MakeText("Statistic", statistic.transform);
            statisticUI.rankChanges = MakeText("Change", statistic.transform);
            statisticUI.arrowUpImg = MakeUI("ArrowUp", statistic.transform).AddComponent<Image>();
            statisticUI.arrowDownImg = MakeUI("ArrowDown", statistic.transform).AddComponent<Image>();
            statisticUI.leaderboardIcon = MakeUI("Icon", statistic.transform).AddComponent<Image>();
            // The pools hold 2 statistic rows and 5 player rows, both created under MenuScreen
            // like the shop item pool.
            leaderboardUI.statisticPool = MakePool("StatisticPool", MenuScreen, statistic, 2);

            var player = MakePlayerRow(MakePrefab("PlayerRow"));
            player.AddComponent<PooledObject>();
            leaderboardUI.leaderboardPool = MakePool("PlayerPool", MenuScreen, player, 5);

            leaderboardUI.loadingObj = MakeUI("Loading", root.transform);
            MakeText("LoadingText", leaderboardUI.loadingObj.transform, "Loading...");
            // Hidden at start; MetaFlow also hides it on the FinishLoading message.
            leaderboardUI.loadingObj.SetActive(false);
            root.SetActive(false);
        }

        /// <summary>
        /// Adds the blackboard, the LeaderboardPlayerUI and its Rank, Player and Value texts to the
        /// row it is given, then returns that same object, so it serves both a prefab and a scene
        /// row.
        /// </summary>
        private GameObject MakePlayerRow(GameObject row)
        {
            row.AddComponent<Blackboard>();
            var ui = row.AddComponent<LeaderboardPlayerUI>();
            ui.rank = MakeText("Rank", row.transform);
            ui.displayName = MakeText("Player", row.transform);
            ui.statisticValue = MakeText("Value", row.transform);
            return row;
        }

        private void PrintTabs()
        {
            // Prints nothing while the tabs are hidden; a tab is marked (on) when its Animator's
            // On bool is set.
            if (leaderboardUI.statisticAnchor.activeInHierarchy)
            {
                Print("  tabs: " + string.Join(", ", leaderboardUI.tab.ConvertAll(tab => tab.name + (tab.GetBool("On") ? " (on)" : string.Empty))));
            }
        }

        // ---- Profile: coins, display name, sound buttons ----

        private void BuildProfile(Transform menu)
        {
            profile = MakeUI("Profile", menu);
            MakeCoin(profile.transform);
            var displayName = MakeUI("DisplayName", profile.transform).AddComponent<SnakeDisplayNameUI>();
            displayName.textDisplayName = MakeUI("NameInput", displayName.transform).AddComponent<TMP_InputField>();
            // The name command calls onEndEdit.Invoke itself, which reaches this listener the same
            // way a finished edit would.
            displayName.textDisplayName.onEndEdit.AddListener(displayName.OnEndEditDisplayName);
            soundButtons = MakeUI("Sound", profile.transform).AddComponent<SnakeSoundButtonToggler>();
            soundButtons.musicVolumeButtonObj = MakeUI("Music", soundButtons.transform);
            // PrintSound reads each button's On animator bool, so both buttons need this Animator.
            soundButtons.musicVolumeButtonObj.AddComponent<Animator>();
            soundButtons.fxVolumeButtonObj = MakeUI("Fx", soundButtons.transform);
            soundButtons.fxVolumeButtonObj.AddComponent<Animator>();
            profile.SetActive(false);
        }

        private void PrintSound()
        {
            Print("  sound: " + string.Join(", ", new[] { soundButtons.musicVolumeButtonObj, soundButtons.fxVolumeButtonObj }.Select(
                button => button.name + (button.GetComponent<Animator>().GetBool("On") ? " on" : " off"))));
        }

        // ---- Commands ----

        private void RegisterMetaCommands()
        {
            // Handlers get the command word in args[0], so args[1] is the first argument.
            Register("shop", "shop: the menu's shop button", args => OpenPanel(shopUI.gameObject, PrintShop));
            Register("leaderboard", "leaderboard: the menu's leaderboard button (daily tab)", args => OpenPanel(leaderboardUI.gameObject, PrintTabs));
            Register("profile", "profile: the menu's profile button", args => OpenPanel(profile, PrintSound));
            Register("menu", "menu: close the shop, leaderboard, profile or framework panel (back to the menu)", args => OpenPanel(MenuHome, null));
            Register("select", "select N: tap the shop's Nth item", args => InPanel(shopUI.gameObject, () =>
            {
                // N is 1-based, matching PrintShop's numbering: "select 1" taps shopItems[0].
                var item = shopUI.shopItems.ToArray()[int.Parse(args[1]) - 1];
                Tap(item.gameObject, item.OnClick);
            }, PrintShop));
            Register("buy", "buy: the shop's buy button (the store)", args =>
                InPanel(shopUI.gameObject, () => Tap(shopButtons.buttonBuy, shopButtons.buttonBuy.GetComponent<IAPButton>().Purchase), PrintShop));
            Register("gotcha", "gotcha: the shop's gotcha button", args =>
                InPanel(shopUI.gameObject, () => Tap(shopButtons.buttonGotcha, shopButtons.OnClickGotchaButton), PrintShop));
            Register("tab", "tab N: the leaderboard's tab N (0 daily, 1 weekly, 2 lifetime)", args => InPanel(leaderboardUI.gameObject, () =>
            {
                var tabs = new Action[] { leaderboardUI.OnClickDaily, leaderboardUI.OnClickWeekly, leaderboardUI.OnClickLifeTime };
                // N is 0-based here, unlike select and stat; the same index picks both the handler
                // and the tab's Animator, so "tab 2" taps LifeTime with OnClickLifeTime.
                int index = int.Parse(args[1]);
                var onClick = tabs[index];
                Tap(leaderboardUI.tab[index].gameObject, onClick);
            }, PrintTabs));
            Register("stat", "stat N: the leaderboard's Nth statistic", args => InPanel(leaderboardUI.gameObject, () =>
            {
                // GetComponentsInChildren skips inactive objects by default, so only shown rows
                // are counted, 1-based in hierarchy order; "stat 1" is the first shown row.
                var row = leaderboardUI.scrollViewAnchor.GetComponentsInChildren<LeaderboardStatisticUI>()[int.Parse(args[1]) - 1];
                Tap(row.gameObject, row.OnClick);
            }, PrintTabs));
            // The back handler is passed straight as the tap and does not go through Tap, so it
            // runs even while the gotcha popup is up.
            Register("back", "back: the leaderboard's back button", args => InPanel(leaderboardUI.gameObject, leaderboardUI.OnClickBackButton, PrintTabs));
            Register("close", "close: the gotcha popup's close button", args =>
            {
                // On the game screen the game's popup is closed, elsewhere the menu's; only the
                // menu's popup leads to the shop being redrawn and printed.
                var gotcha = CurrentScreen == GameScreen ? GameGotchaUI : metaGotchaUI;
                if (!gotcha.popupGotcha.activeInHierarchy)
                {
                    Print("no gotcha popup");
                    return;
                }
                gotcha.popupGotcha.SetActive(false);
                if (gotcha == metaGotchaUI)
                {
                    // The shop behind the popup is shown anew, so it shows what the draw changed.
                    shopUI.gameObject.SetActive(false);
                    shopUI.gameObject.SetActive(true);
                }
                // PrintShop runs after Frames(1), the same order OpenPanel and InPanel keep.
                Frames(1);
                if (gotcha == metaGotchaUI)
                {
                    PrintShop();
                }
            });
            Register("name", "name TEXT: end the profile's display name edit with TEXT", args => InPanel(profile, () =>
            {
                var input = profile.GetComponentInChildren<TMP_InputField>();
                // The name may hold spaces; without one, args[1] fails and the usage is shown.
                input.text = args[1] + string.Concat(args.Skip(2).Select(word => " " + word));
                input.onEndEdit.Invoke(input.text);
            }, null));
        }

        /// <summary>
        /// Serves the panel-opening commands: they work only on the menu screen, then run
        /// ShowPanel, Frames(1) and the optional print; the menu command passes no print.
        /// </summary>
        private void OpenPanel(GameObject panel, Action print)
        {
            if (CurrentScreen != MenuScreen)
            {
                Print("the menu is not shown");
                return;
            }
            ShowPanel(panel);
            Frames(1);
            print?.Invoke();
        }

        /// <summary>
        /// Runs a command inside an open panel; the refusal names the panel in lower case, e.g.
        /// "the shop is not open" for the Shop object.
        /// </summary>
        private void InPanel(GameObject panel, Action tap, Action print)
        {
            if (!panel.activeInHierarchy)
            {
                Print("the " + panel.name.ToLowerInvariant() + " is not open");
                return;
            }
            tap();
            Frames(1);
            print?.Invoke();
        }

        /// <summary>
        /// A tap on a button: only a shown, interactable one that the gotcha popup does not cover calls
        /// its handler.
        /// </summary>
        private void Tap(GameObject button, Action onClick)
        {
            // The menu's popup blocks every tap made through here, leaderboard taps included,
            // because this checks metaGotchaUI whatever panel is open.
            if (metaGotchaUI.popupGotcha.activeInHierarchy)
            {
                Print("  the gotcha popup covers the shop ('close' closes it)");
                return;
            }
            var uiButton = button.GetComponent<Button>();
            // A missing Button counts as interactable, so plain objects such as the play and buy
            // buttons only need to be active in the hierarchy.
            if (!button.activeInHierarchy || (uiButton != null && !uiButton.interactable))
            {
                Print("  the " + button.name + " button is " + (button.activeInHierarchy ? "disabled" : "not shown"));
                return;
            }
            onClick();
        }
    }

    /// <summary>
    /// The meta graph's reactions: going back to the menu ("ReturnToMenu", "Home" on the "Game"
    /// channel) shows the menu's home panel; the leaderboard's "FinishLoading" hides its loading
    /// object.
    /// </summary>
    public class MetaFlow : MonoBehaviour
    {
        public App app;
        public GameObject loading;

        private MessageDispatchers delegates;

        /// <summary>
        /// The dictionary maps message names to handlers; ReturnToMenu and Home both go to the home
        /// panel through ShowPanel, which also closes the gotcha popup.
        /// </summary>
        private void Awake()
        {
            delegates = new MessageDispatchers(new Dictionary<string, MessageDispatcher.EventDelegate>
            {
                { "ReturnToMenu", eventData => app.ShowPanel(app.MenuHome) },
                { "Home", eventData => app.ShowPanel(app.MenuHome) },
                { "FinishLoading", eventData => loading.SetActive(false) },
            });
        }

        private void OnEnable()
        {
            // One dispatcher serves both channels, so any of the three names works on either;
            // Unity runs Awake before OnEnable, so delegates is already set here.
            MessageDispatcher.Register("Game", delegates.Delegate);
            MessageDispatcher.Register("Leaderboard", delegates.Delegate);
        }

        private void OnDisable()
        {
            // Unregisters the same delegates.Delegate reference from both channels, mirroring
            // OnEnable.
            MessageDispatcher.UnRegister("Game", delegates.Delegate);
            MessageDispatcher.UnRegister("Leaderboard", delegates.Delegate);
        }
    }
}
