/*
 * Builds the splash and game scenes and runs the boot sequence for a text session. BuildGameScenes
 * registers the character and map prefabs with the bundle, builds the splash UI and registers the
 * game commands. Boot shows the splash, then runs each boot action task against MainBB, frame by
 * frame until it finishes, and stops at the first failure. Only after the last character is loaded
 * does it build the camera, map copy, input, game logic and game UI. The game UI subscribes logic,
 * map and UI pieces to SnakeGameBehaviour's events, so all of them react to the same game events.
 * GameFlow answers Game-channel messages by starting a game or returning to the menu. The commands
 * drive keys, taps, frames and the buttons of the game over and gotcha popups.
 */
using System.Collections;
using System.Collections.Generic;
using NodeCanvas.Framework;
using ParadoxNotion;
using RennoRen;
using RennoRen.Tasks.Actions;
using Snake;
using Snake.Tasks.Actions;
using TMPro;
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.UI;
using Object = UnityEngine.Object;

namespace Example
{
    /// <summary>
    /// The Splash and Game scenes, the character, map, coin, meteor and effect prefabs, the boot
    /// graph's steps and the game's commands.
    /// </summary>
    public partial class App
    {
        /// <summary>
        /// The statistics requested at login through playerStatisticNames.
        /// </summary>
        public static readonly List<string> StatisticNames = new List<string>
        {
            "CoinDaily", "CoinWeekly", "CoinManually", "PointDaily", "PointWeekly", "PointManually",
        };

        private GameObject splashScreen;
        private SplashUI splashUI;
        /// <summary>
        /// Set by the loading bar's onDone. Boot runs frames until it turns true or 600 frames
        /// pass.
        /// </summary>
        private bool loadingDone;

        public GameObject GameScreen { get; private set; }
        public SnakeGameOverUI GameOverUI { get; private set; }
        public GotchaUI GameGotchaUI { get; private set; }
        public Map Map { get; private set; }
        /// <summary>
        /// True only after Boot completes every step; the play command refuses to start a game
        /// until then.
        /// </summary>
        public bool Booted { get; private set; }

        private void BuildGameScenes()
        {
            RegisterPrefabs();
            BuildSplash();
            RegisterGameCommands();
        }

        // ---- Prefabs registered with the bundle ----

        private void RegisterPrefabs()
        {
            // Registers each character under "Snake" plus its name, with the item id lower-cased.
            // For example, "Gold" becomes prefab SnakeGold with item id "gold".
            foreach (var character in new[] { "Basic", "Blue", "Gold", "Red" })
            {
                AssetBundle.Register("Snake" + character, BuildSnakePrefab("Snake" + character, character.ToLowerInvariant()));
            }
            AssetBundle.Register("Map", BuildMapPrefab());
        }

        private GameObject BuildSnakePrefab(string name, string itemId)
        {
            // The root and all its parts are put on the Character layer.
            var root = MakePrefab(name, LayerCharacter);
            var snake = root.AddComponent<Snake2>();
            snake.itemId = itemId;
            snake.rigidbody2d = root.AddComponent<Rigidbody2D>();
            snake.sortingGroup = root.AddComponent<SortingGroup>();

            var collider = Make("Collider", root.transform, LayerCharacter);
            snake.collider2d = collider.AddComponent<EdgeCollider2D>();
            collider.AddComponent<Blackboard>();

            var head = Make("Head", root.transform, LayerCharacter).AddComponent<SnakeHead2>();
            head.snake = snake;
            head.animator = Make("HeadSprite", head.transform, LayerCharacter).AddComponent<Animator>();
            // The cell kept free of new coins around the head; on the Default layer so the head's
            // own checks (Character layer) do not see it.
            snake.gridCell = Make("GridCell", head.transform).AddComponent<CircleCollider2D>();
            snake.gridCell.isTrigger = true;

            var body = Make("Body", root.transform, LayerCharacter).AddComponent<SnakeBody2>();
            body.snake = snake;
            body.line = body.gameObject.AddComponent<VectorLine3D>();

            var tail = Make("Tail", root.transform, LayerCharacter).AddComponent<SnakeTail2>();
            tail.snake = snake;
            tail.animator = Make("TailSprite", tail.transform, LayerCharacter).AddComponent<Animator>();

            // The snake's events fan out to its parts in the order added. Init and die reach head,
            // body and tail; start and collider updates reach only the head; renderer updates
            // reach all three.
            snake.onInit.AddListener(head.GameInit);
            snake.onInit.AddListener(body.GameInit);
            snake.onInit.AddListener(tail.GameInit);
            snake.onStart.AddListener(head.GameStart);
            snake.onDie.AddListener(head.Die);
            snake.onDie.AddListener(body.Die);
            snake.onDie.AddListener(tail.Die);
            snake.onUpdateCollider.AddListener(head.OnUpdateCollider);
            snake.onUpdateRenderer.AddListener(head.OnUpdateRenderer);
            snake.onUpdateRenderer.AddListener(body.OnUpdateRenderer);
            snake.onUpdateRenderer.AddListener(tail.OnUpdateRenderer);
            return root;
        }

        private GameObject BuildMapPrefab()
        {
            var coin = MakePrefab("Coin");
            var coinPooled = coin.AddComponent<PooledObject>();
            var coinCollider = coin.AddComponent<CircleCollider2D>();
            coinCollider.isTrigger = true;
            coinCollider.radius = 0.3f;
            coin.AddComponent<Blackboard>();
            coin.AddComponent<Animator>();
            // A collected coin returns itself to its pool, so the pool can hand it out again.
            coin.AddComponent<SnakeItemBehaviour>().onCollect.AddListener(coinPooled.ReturnToPool);

            // Meteors sit on the Object layer like the walls. Unlike coins, their collider is not
            // a trigger.
            var meteor = MakePrefab("Meteor", LayerObject);
            meteor.AddComponent<PooledObject>();
            meteor.AddComponent<CircleCollider2D>().radius = 0.4f;
            meteor.AddComponent<Blackboard>();
            meteor.AddComponent<Animator>();

            var dieParticle = MakePrefab("DieParticle");
            dieParticle.AddComponent<PooledObject>();
            var coinParticle = MakePrefab("CoinParticle");
            coinParticle.AddComponent<PooledObject>();
            coinParticle.AddComponent<DOTween>();
            var hitSound = MakePrefab("HitSound");
            hitSound.AddComponent<PooledObject>();
            hitSound.AddComponent<AudioSource>();

            var root = MakePrefab("Map");
            var map = root.AddComponent<Map>();
            map.mapId = "map";
            map.animator = root.AddComponent<Animator>();
            // Walls around the 10 x 10 grid.
            var walls = new[]
            {
                new { name = "WallLeft", position = new Vector3(-5.5f, 0, 0), size = new Vector2(1, 12) },
                new { name = "WallRight", position = new Vector3(5.5f, 0, 0), size = new Vector2(1, 12) },
                new { name = "WallBottom", position = new Vector3(0, -5.5f, 0), size = new Vector2(12, 1) },
                new { name = "WallTop", position = new Vector3(0, 5.5f, 0), size = new Vector2(12, 1) },
            };
            foreach (var spec in walls)
            {
                var wall = Make(spec.name, root.transform, LayerObject);
                wall.transform.localPosition = spec.position;
                wall.AddComponent<BoxCollider2D>().size = spec.size;
                // Each wall's blackboard is collected in map.walls.
                map.walls.Add(wall.AddComponent<Blackboard>());
            }
            // Pool sizes: 5 coins, 3 meteors, 8 die effects and 3 coin effects. The three audio
            // pools each hold one copy of the shared HitSound prefab.
            map.coinPool = MakePool("Coins", root, coin, 5);
            map.meteorPool = MakePool("Meteors", root, meteor, 3);
            map.dieEffector = MakePool("DieEffects", root, dieParticle, 8);
            map.randomCoinEffector = MakePool("RandomCoinEffects", root, coinParticle, 3);
            map.audioWallPool = MakePool("AudioWall", root, hitSound, 1);
            map.audioMeteorPool = MakePool("AudioMeteor", root, hitSound, 1);
            map.audioCoinPool = MakePool("AudioCoin", root, hitSound, 1);
            map.anchorRandomCoin = Make("AnchorRandomCoin", root.transform);
            map.dieParticleMinDistance = 0.3f;
            map.dieParticleMaxDistance = 0.6f;
            map.randomCoinParticleSpeed = 10;
            return root;
        }

        /// <summary>
        /// Creates the pool object under the given parent and sets its prefab and size. Because the
        /// parent is a prefab, the pool is still inactive while these fields are set.
        /// </summary>
        private ObjectPool MakePool(string name, GameObject parent, GameObject prefab, int size)
        {
            var pool = Make(name, parent.transform).AddComponent<ObjectPool>();
            pool.prefab = prefab;
            pool.poolSize = size;
            return pool;
        }

        // ---- Splash scene and the boot graph ----

        private void BuildSplash()
        {
            var splash = MakeUI("Splash");
            var loading = MakeUI("Loading", splash.transform);
            var bar = loading.AddComponent<LoadingBarUI>();
            bar.category = "Splash";
            bar.animator = loading.AddComponent<Animator>();
            bar.text = MakeText("Progress", loading.transform);
            bar.slider = MakeUI("Slider", loading.transform).AddComponent<Slider>();
            // This is the flag Boot waits on after dispatching FinishLoading.
            bar.onDone.AddListener(() => loadingDone = true);

            var version = MakeUI("Version", splash.transform);
            var popup = MakeUI("PopupForceUpdate", splash.transform);
            MakeText("Message", popup.transform, "A new version is available. Type 'update' to download it.");
            // Hidden until the version check brings up the update popup.
            popup.SetActive(false);

            splashUI = splash.AddComponent<SplashUI>();
            splashUI.loading = loading;
            splashUI.version = version;
            splashUI.popupForceUpdate = popup;
            splashUI.textVersion = MakeText("VersionText", version.transform);
            // The splash root leaves the holder but stays inactive until Boot shows it.
            splashScreen = Activate(splash, false);

            Register("update", "update: the update popup's download button", args =>
            {
                splashUI.OnDownloadApp();
                Print("opened " + Application.openedURLs[Application.openedURLs.Count - 1]);
            });
        }

        /// <summary>
        /// Runs the boot graph's steps in order, printing each with its result. Returns false when
        /// the boot stops (the update popup, or a failed step).
        /// </summary>
        public bool Boot()
        {
            // One frame after showing the splash lets its components run once. The printed line
            // then reports whether sign-in started, and the version text.
            Show(splashScreen);
            PlayerLoop.Frame();
            Print("[boot] Sign-in started: " + (GooglePlayGamesApi.activateCount > 0) + ", " + splashUI.textVersion.text);

            // Each Step returns false when its task does not succeed, and Boot stops there. Later
            // steps and result lines read values that earlier steps saved in MainBB.
            if (!Step("SetTargetFrameRate", new SetTargetFrameRate { targetFrameRate = 60 }, () => "target " + Application.targetFrameRate))
            {
                return false;
            }
            // Login saves into MainBB; the result line then reads PlayFabId, NewlyCreated, the CO
            // currency and the character list from it.
            var login = new Login
            {
                createAccount = true,
                getUserAccountInfo = true,
                getUserInventory = true,
                getUserVirtualCurrency = true,
                getCharacterInventories = true,
                getCharacterList = true,
                playerStatisticNames = StatisticNames,
                getPlayerProfile = true,
                saveAs = MainBB,
            };
            if (!Step("Login", login, () => string.Format("PlayFabId {0}, new {1}, {2} CO, {3} character(s)",
                MainBB.GetValue<string>("PlayFabId"), MainBB.GetValue<bool>("NewlyCreated"),
                BlackboardUtils.FindValue(MainBB, "UserVirtualCurrency/CO"), MainBB.GetValue<Blackboard>("CharacterList").variables.Count)))
            {
                return false;
            }

            var checkVersion = new CheckApplicationVersion();
            // Binds the task's catalogVersion to the MainBB variable named CatalogVersion; the
            // catalog task below uses the same binding.
            checkVersion.catalogVersion.name = "CatalogVersion";
            // maxFrames 0 gives the task a single call with no frames run. Anything other than
            // Success, including Running, is reported as a newer server version and stops the
            // boot.
            if (!Step("CheckApplicationVersion", checkVersion, () => "catalog " + MainBB.GetValue<string>("CatalogVersion"), 0))
            {
                Print("[boot] The server has a newer version: the update popup is shown.");
                return false;
            }

            var catalog = new GetCatalogItems { saveAs = MainBB };
            catalog.catalogVersion.name = "CatalogVersion";
            var parse = new ParseTitleItems();
            parse.newlyCreated.name = "NewlyCreated";
            // The || chain short-circuits, so ParseTitleItems runs only after GetCatalogItems
            // succeeds.
            if (!Step("GetCatalogItems", catalog, () => MainBB.GetValue<Blackboard>("Catalog").variables.Count + " items")
                || !Step("ParseTitleItems", parse, () => string.Format("{0} objects, {1} random boxes, new {2}",
                    MainBB.GetValue<Blackboard>("Object").variables.Count, MainBB.GetValue<Blackboard>("RandomBox").variables.Count,
                    MainBB.GetValue<bool>("NewlyCreated"))))
            {
                return false;
            }

            // Only a newly created account gets its first user data and the basic character
            // granted.
            if (MainBB.GetValue<bool>("NewlyCreated"))
            {
                if (!Step("UpdateFirstUserData", new UpdateFirstUserData { characterId = "basic", mapId = "map" },
                        () => "LastCharacterId " + BlackboardUtils.FindValue(MainBB, "UserData/LastCharacterId/Value"))
                    || !Step("GrantCharacterToUser", new GrantCharacterToUser { itemId = "basic" },
                        () => MainBB.GetValue<Blackboard>("CharacterList").variables.Count + " character(s)"))
                {
                    return false;
                }
            }
            var first = new FirstInteraction { actionId = "boot" };
            first.newlyCreated.name = "NewlyCreated";
            // The bundle base path is the streaming assets path, and no DLC bundles are listed.
            var bundle = new InitializeAssetBundle { baseUrl = ApplicationSettings.GetStreamingAssetsPath(), dlcList = new List<string>() };
            var table = new UpdateStringTable { bundleName = "basic", assetName = "StringTable", type = StringTable.StringTableType.Content };
            // The chain stops at the first failure. GetOrLoadLastCharacter runs only after the
            // basic bundle and string table have loaded, and its result line reads the Character
            // that ContentBB now holds.
            if (!Step("FirstInteraction", first, () => UnityEngine.Analytics.Experimental.AnalyticsEvent.events.Count + " analytics event(s)")
                || !Step("InitializeAssetBundle", bundle, () => AssetBundleManager.BaseFilePath)
                || !Step("LoadAssetBundle", new LoadAssetBundle { bundleName = "basic" }, () => "basic")
                || !Step("UpdateStringTable", table, () => StringTable.Content().variables.Count + " entries")
                || !Step("GetOrLoadLastCharacter", new GetOrLoadLastCharacter(), () => ContentBB.GetValue<GameObject>("Character").name))
            {
                return false;
            }

            // BuildWorld loads the Map from the "basic" bundle, so it must follow a successful
            // LoadAssetBundle.
            BuildWorld();

            // The loading bar listens on the Splash channel. Up to 600 frames (ten seconds at 60 a
            // second) are run waiting for its onDone; if that never comes, boot still goes on and
            // prints "not done".
            MessageDispatcher.Dispatch("Splash", new EventData("FinishLoading"));
            for (int i = 0; i < 600 && !loadingDone; ++i)
            {
                PlayerLoop.Frame();
            }
            Print("[boot] Loading " + (loadingDone ? "done" : "not done") + ": " + splashScreen.GetComponentInChildren<LoadingBarUI>().text.text);
            Show(MenuScreen);
            Booted = true;
            PrintScreen();
            return true;
        }

        /// <summary>
        /// Calls the task once, then runs one frame and calls it again while it reports Running, up
        /// to maxFrames times. For example, a task that returns Running, Running and then Success
        /// takes two frames.
        /// </summary>
        private bool Step(string name, ActionTask task, System.Func<string> result, int maxFrames = TaskFrameCap)
        {
            var status = task.ExecuteAction(MainBB, MainBB);
            for (int i = 0; status == Status.Running && i < maxFrames; ++i)
            {
                PlayerLoop.Frame();
                status = task.ExecuteAction(MainBB, MainBB);
            }
            // result() is called only on success, so its blackboard reads happen after the task
            // has written them.
            Print("[boot] " + name + ": " + status + (status == Status.Success ? " (" + result() + ")" : string.Empty));
            return status == Status.Success;
        }

        // ---- Game scene: camera, input, game logic, map and its UI ----

        private void BuildWorld()
        {
            var cameraObject = Make("Camera");
            // The MainCamera tag lets Camera.main find this camera.
            cameraObject.tag = "MainCamera";
            cameraObject.transform.position = new Vector3(0, 0, -10);
            var camera = cameraObject.AddComponent<Camera>();
            // An orthographic size of 5 shows 10 units vertically. The 12 by 12 bounds reach plus
            // or minus 6, the walls' outer faces.
            camera.orthographicSize = 5;
            var tracking = cameraObject.AddComponent<TrackingCamera2D>();
            tracking.camera = camera;
            tracking.worldBounds = new Bounds(Vector3.zero, new Vector3(12, 12, 0));
            tracking.frequency = 1;
            tracking.damping = 1;
            Activate(cameraObject);

            // Creates a copy of the bundled Map prefab and names it "Map" instead of the "(Clone)"
            // name Unity gives copies.
            Map = Object.Instantiate(AssetBundleManager.LoadAsset<GameObject>("basic", "Map")).GetComponent<Map>();
            Map.name = "Map";

            var input = Make("Input");
            input.AddComponent<InputKeyboardCrossButton>();
            input.AddComponent<InputSmartCrossButton2>().startPosition = new Vector2(0, -300);
            Activate(input);

            var game = Make("Game");
            var logic = game.AddComponent<SnakeGameLogic2>();
            var behaviour = game.AddComponent<SnakeGameBehaviour>();
            // GameFlow gets the app before the Game object is activated, so its handlers can call
            // back into it.
            game.AddComponent<GameFlow>().app = this;

            // The game UI is wired to the behaviour and logic before Activate wakes the Game
            // object.
            BuildGameUI(behaviour, logic);
            Activate(game);
        }

        private void BuildGameUI(SnakeGameBehaviour behaviour, SnakeGameLogic2 logic)
        {
            var screen = MakeUI("GameUI");
            var coinText = MakeText("CoinText", screen.transform, "0");
            var pointText = MakeText("PointText", screen.transform, "0");

            var box = MakeUI("RandomBox", screen.transform).AddComponent<SnakeRandomBoxUI2>();
            box.animator = box.gameObject.AddComponent<Animator>();
            box.gauge1 = MakeGauge("Gauge1", box.transform);
            box.gauge2 = MakeGauge("Gauge2", box.transform);
            box.textRandomCoin = MakeText("RandomCoinText", box.transform);
            box.textWallCount = MakeText("WallCountText", box.transform);
            box.audioChange = MakeAudio("AudioChange", box.transform);
            box.audioExpectation = MakeAudio("AudioExpectation", box.transform);
            box.audioTimer = MakeAudio("AudioTimer", box.transform);
            box.audioOpenRandomCoin = new[] { MakeAudio("AudioRandomCoin", box.transform) };
            box.audioOpenRandomPointMultiplier = new[] { MakeAudio("AudioPointMultiplier", box.transform) };
            box.audioOpenResetWall = new[] { MakeAudio("AudioResetWall", box.transform) };
            box.audioOpenResetSnake = new[] { MakeAudio("AudioResetSnake", box.transform) };

            var newRecord = MakeUI("NewRecord", screen.transform).AddComponent<SnakeNewRecordUI>();
            newRecord.textDescription = MakeText("Description", newRecord.transform);
            newRecord.gameObject.SetActive(false);

            var canvas = MakeUI("Canvas", screen.transform);
            var indicator = MakeUI("InputIndicator", canvas.transform).AddComponent<SnakeInputIndicator>();
            indicator.canvasGroup = indicator.gameObject.AddComponent<CanvasGroup>();
            indicator.startTime = 1;
            indicator.velocity = 1;
            indicator.animators = new Animator[4];
            for (int i = 0; i < 4; ++i)
            {
                indicator.animators[i] = MakeUI("Arrow" + i, indicator.transform).AddComponent<Animator>();
            }

            GameGotchaUI = BuildGotchaUI(screen.transform);
            GameOverUI = BuildGameOverUI(screen.transform, GameGotchaUI);

            // Each behaviour event is forwarded to logic, map and UI listeners in the order added.
            // Game over, for example, reaches logic, then map, then the game over screen.
            behaviour.onGameInit.AddListener(logic.GameInit);
            behaviour.onGameStart.AddListener(logic.GameStart);
            behaviour.onGameStart.AddListener(Map.GameStart);
            behaviour.onGameStart.AddListener(newRecord.GameStart);
            behaviour.onGameStart.AddListener(box.ChangeRandomBoxItem);
            behaviour.onGameOver.AddListener(logic.GameOver);
            behaviour.onGameOver.AddListener(Map.GameOver);
            behaviour.onGameOver.AddListener(ShowGameOver);
            behaviour.onCoinCollect.AddListener(earn => newRecord.CoinCollect());
            // The behaviour supplies the totals as text, which are written straight into the coin
            // and point labels.
            behaviour.onCoinCollectTotalText.AddListener(text => coinText.text = text);
            behaviour.onPointCollect.AddListener(earn => newRecord.PointCollect());
            behaviour.onPointCollectTotalText.AddListener(text => pointText.text = text);
            behaviour.onPointMultiplier.AddListener(Map.PointMultiplier);
            behaviour.onComboChanged.AddListener(Map.ComboChanged);
            behaviour.onComboChanged.AddListener(box.ComboChanged);
            behaviour.onComboReset.AddListener(box.ComboReset);
            behaviour.onRandomBoxOpen.AddListener(logic.RandomBoxOpen);
            behaviour.onRandomBoxOpen.AddListener(box.RandomBoxOpen);
            // The box's animator would call ChangeRandomBoxItem when its change animation ends.
            behaviour.onRandomBoxChanged.AddListener(box.RandomBoxChanged);
            // The changed index is ignored; the box picks its next item on its own.
            behaviour.onRandomBoxChanged.AddListener(index => box.ChangeRandomBoxItem());
            behaviour.onRandomCoin.AddListener(Map.RandomCoin);
            behaviour.onResetWall.AddListener(Map.ResetWall);
            behaviour.onCompleteResetWall.AddListener(box.CompleteResetWall);
            // Logic and box take no hit argument, so lambdas drop it. Map.Die receives the hit
            // directly.
            behaviour.onDie.AddListener(hit => logic.Die());
            behaviour.onDie.AddListener(Map.Die);
            behaviour.onDie.AddListener(hit => box.Die());

            // The game UI root stays inactive until StartGame shows it.
            GameScreen = Activate(screen, false);
        }

        private ImageFillAmountFx MakeGauge(string name, Transform parent)
        {
            var gauge = MakeUI(name, parent).AddComponent<ImageFillAmountFx>();
            gauge.image = gauge.gameObject.AddComponent<Image>();
            return gauge;
        }

        private AudioSource MakeAudio(string name, Transform parent)
        {
            return Make(name, parent).AddComponent<AudioSource>();
        }

        /// <summary>
        /// A gotcha popup: the granted character's name and preview, or the compensation.
        /// </summary>
        public GotchaUI BuildGotchaUI(Transform parent)
        {
            var gotcha = MakeUI("Gotcha", parent).AddComponent<GotchaUI>();
            gotcha.popupGotcha = MakeUI("PopupGotcha", gotcha.transform);
            gotcha.popupGotcha.AddComponent<Animator>();
            gotcha.textCharacterName = MakeText("CharacterName", gotcha.popupGotcha.transform);
            gotcha.buttonGroup = MakeUI("Buttons", gotcha.popupGotcha.transform).AddComponent<GameObjectGroup>();
            // The group keeps ButtonNew at index 0 and ButtonCompensation at index 1; the comp
            // command checks index 1.
            gotcha.buttonGroup.group.Add(MakeUI("ButtonNew", gotcha.buttonGroup.transform));
            var compensation = MakeUI("ButtonCompensation", gotcha.buttonGroup.transform);
            gotcha.buttonGroup.group.Add(compensation);
            gotcha.textGotchaCompensation = MakeText("Compensation", compensation.transform);
            gotcha.previewAnchor = MakeUI("PreviewAnchor", gotcha.popupGotcha.transform).transform;
            // The popup stays hidden until a gotcha opens it.
            gotcha.popupGotcha.SetActive(false);
            return gotcha;
        }

        private SnakeGameOverUI BuildGameOverUI(Transform parent, GotchaUI gotcha)
        {
            var ui = MakeUI("GameOver", parent).AddComponent<SnakeGameOverUI>();
            ui.animatorGameOver = ui.gameObject.AddComponent<Animator>();
            ui.textTotalCoin = MakeText("TotalCoin", ui.transform);
            ui.textTotalCoin.gameObject.AddComponent<DOTween>();
            ui.textEarnCoin = MakeText("EarnCoin", ui.transform);
            ui.textBestPoint = MakeText("BestPoint", ui.transform);
            ui.textEarnPoint = MakeText("EarnPoint", ui.transform);
            // Timing settings for the game over screen's credit counting.
            ui.creditP0 = 0;
            ui.creditP1 = 100;
            ui.creditP0AnimationTime = 0.5f;
            ui.creditP1AnimationTime = 2;
            ui.creditMinAnimationTime = 0.5f;
            ui.creditMaxAnimationTime = 3;

            ui.bonusGroup = MakeUI("Bonus", ui.transform).AddComponent<GameObjectGroup>();
            var bonusGotcha = MakeUI("BonusGotcha", ui.bonusGroup.transform);
            ui.textGotchaPrice = MakeText("GotchaPrice", bonusGotcha.transform);
            var bonusAds = MakeUI("BonusAds", ui.bonusGroup.transform);
            ui.textAdsReward = MakeText("AdsReward", bonusAds.transform);
            var bonusGift = MakeUI("BonusGift", ui.bonusGroup.transform);
            MakeText("GiftLabel", bonusGift.transform, "Random gift!");
            var progress = MakeUI("BonusProgress", ui.bonusGroup.transform).AddComponent<GotchaProgressUI>();
            progress.text = MakeText("CoinsToGotcha", progress.transform);
            progress.slider = progress.gameObject.AddComponent<Slider>();
            // The scene wires a full progress to the gotcha's open animation, whose event shows the gotcha.
            progress.onProgressComplete.AddListener(() =>
            {
                ui.OnPlayGotchaOpenAnimation();
                // The ToGotcha flag is cleared before the gotcha object is made active, so a later
                // completion with the flag already false only replays the open animation.
                if (ui.animatorGameOver.GetBool("ToGotcha"))
                {
                    ui.animatorGameOver.SetBool("ToGotcha", false);
                    ui.OnGotchaGameObjectActive();
                }
            });
            // The four bonus entries are grouped in this order, and all start hidden.
            ui.bonusGroup.group.AddRange(new[] { bonusGotcha, bonusAds, bonusGift, progress.gameObject });
            foreach (var bonus in ui.bonusGroup.group)
            {
                bonus.SetActive(false);
            }

            ui.popupGift = MakeUI("PopupGift", ui.transform);
            ui.popupGift.AddComponent<Animator>();
            ui.textGiftAmount = MakeText("GiftAmount", ui.popupGift.transform);
            ui.popupGift.SetActive(false);
            ui.gotchaUI = gotcha;
            ui.audioCounting = MakeAudio("AudioCounting", ui.transform);
            ui.audioCountingEnd = MakeAudio("AudioCountingEnd", ui.transform);
            // The game over screen stays hidden until ShowGameOver activates it.
            ui.gameObject.SetActive(false);
            return ui;
        }

        /// <summary>
        /// The game over screen appears and, as its animation would, counts the total up.
        /// </summary>
        private void ShowGameOver()
        {
            // Activated before counting starts, so the counting runs on an active object.
            GameOverUI.gameObject.SetActive(true);
            GameOverUI.CountingTotalCredit();
        }

        /// <summary>
        /// What the game graph does on a "Game" message (a play button): load the last character,
        /// then next frame init and start the game.
        /// </summary>
        public IEnumerator StartGame()
        {
            // Waits one frame first, so the dispatch that started this coroutine returns before
            // the game is set up.
            yield return null;
            // The last character is fetched or loaded and its anchor reset before GameInit goes
            // out.
            SnakeUtils.ResetAnchor(SnakeUtils.GetOrLoadLastCharacter());
            GameOverUI.gameObject.SetActive(false);
            // GameInit is dispatched before the game screen is shown and GameStart after it, with
            // any earlier game over screen already hidden.
            MessageDispatcher.Dispatch("Game", new EventData("GameInit"));
            Show(GameScreen);
            MessageDispatcher.Dispatch("Game", new EventData("GameStart"));
        }

        public void ReturnToMenu()
        {
            GameOverUI.gameObject.SetActive(false);
            Show(MenuScreen);
        }

        // ---- The game's commands ----

        private void RegisterGameCommands()
        {
            Register("play", "play: start a game (the menu's play button, or the shop's when it is open)", args =>
            {
                var handled = false;
                // The meta part may take the play command first, for example when its shop is
                // open. If it does, two frames run and the game path is skipped. With no such
                // handler, handled stays false.
                PlayButton(ref handled);
                if (handled)
                {
                    Frames(2);
                    return;
                }
                // Refuses before boot has finished or while a game is running.
                if (!Booted || ContentBB.GetValue<bool>("IsPlaying"))
                {
                    Print(Booted ? "a game is running" : "not loaded");
                    return;
                }
                // GameFlow answers this message by starting StartGame. The two frames let that
                // coroutine get past its one-frame wait and start the game.
                MessageDispatcher.Dispatch("Game", new EventData("Game"));
                Frames(2);
            });
            Register("up", "up: hold the up arrow for a frame", args => Key(KeyCode.UpArrow));
            Register("down", "down: hold the down arrow for a frame", args => Key(KeyCode.DownArrow));
            Register("left", "left: hold the left arrow for a frame", args => Key(KeyCode.LeftArrow));
            Register("right", "right: hold the right arrow for a frame", args => Key(KeyCode.RightArrow));
            Register("tap", "tap X Y: touch the screen at pixel X, Y", args =>
            {
                // Takes pixel coordinates. Non-numeric or missing values print the usage line.
                Input.Tap(new Vector2(float.Parse(args[1]), float.Parse(args[2])));
                Frames(1);
            });
            Register("wait", "wait N: run N frames (60 a second)", args => Frames(int.Parse(args[1])));
            Register("state", "state: the snake and the game's values", args => PrintState());
            Register("bonus", "bonus: the game over screen's bonus button", args => OnGameOver(() => GameOverUI.OnClickBonus()));
            Register("claim", "claim: the gift popup's claim button", args => OnGameOver(() =>
            {
                if (!GameOverUI.popupGift.activeInHierarchy)
                {
                    Print("no gift to claim");
                    return;
                }
                // The button claims, then the popup's "Disappear" animation closes it.
                GameOverUI.OnClaimBonus();
                // The popup is closed directly here because no animation runs to close it.
                GameOverUI.popupGift.SetActive(false);
            }));
            Register("comp", "comp: the gotcha popup's compensation button", args =>
            {
                // On the game screen the game's gotcha popup is used; otherwise the meta part's,
                // which may be null.
                var gotcha = CurrentScreen == GameScreen ? GameGotchaUI : CurrentGotchaUI();
                // Index 1 is the ButtonCompensation entry added in BuildGotchaUI. It only counts
                // while the popup showing it is active.
                if (gotcha == null || !gotcha.buttonGroup.group[1].activeInHierarchy)
                {
                    Print("no compensation to claim");
                    return;
                }
                // The button claims, then the popup closes.
                gotcha.Compensation();
                gotcha.popupGotcha.SetActive(false);
                Frames(1);
            });
            Register("home", "home: leave the game for the menu", args =>
            {
                // The Home message goes out before the menu is shown.
                MessageDispatcher.Dispatch("Game", new EventData("Home"));
                ReturnToMenu();
            });
        }

        partial void FindMetaGotchaUI(ref GotchaUI gotcha);
        partial void PlayButton(ref bool handled);

        private GotchaUI CurrentGotchaUI()
        {
            // Stays null unless the meta part supplies its gotcha popup.
            GotchaUI gotcha = null;
            FindMetaGotchaUI(ref gotcha);
            return gotcha;
        }

        private void Key(KeyCode key)
        {
            // The key is held for exactly one frame and then released.
            Input.SetKey(key, true);
            Frames(1);
            Input.SetKey(key, false);
        }

        private void OnGameOver(System.Action action)
        {
            // Game over commands only act while that screen is active. Each one runs its action
            // and then one frame.
            if (GameOverUI == null || !GameOverUI.gameObject.activeInHierarchy)
            {
                Print("no game over screen");
                return;
            }
            action();
            Frames(1);
        }

        private void PrintState()
        {
            // Position is relative to the character's transform, so the two are added. For
            // example, a character at (1, 0) with Position (2, 3) prints (3, 3).
            var position = ContentBB.GetValue<Vector3>("Position");
            var direction = ContentBB.GetValue<Vector3>("Direction");
            var character = ContentBB.GetValue<GameObject>("Character");
            var origin = character != null ? character.transform.position : Vector3.zero;
            Print(string.Format("snake {0}: at ({1:0.##}, {2:0.##}) heading ({3}, {4}), length {5:0.##}, playing {6}",
                character != null ? character.name : "-", origin.x + position.x, origin.y + position.y, direction.x, direction.y,
                ContentBB.GetValue<float>("Length"), ContentBB.GetValue<bool>("IsPlaying")));
            Print(string.Format("heart {0}, coin {1}, point {2}, combo {3}, point x{4}",
                ContentBB.GetValue<int>("Heart"), ContentBB.GetValue<int>("Coin"), ContentBB.GetValue<int>("Point"),
                ContentBB.GetValue<int>("Combo"), ContentBB.GetValue<int>("PointMultiplier")));
            var cameraPosition = TrackingCamera2D.Instance.camera.transform.position;
            Print(string.Format("camera at ({0:0.##}, {1:0.##})", cameraPosition.x, cameraPosition.y));
            if (Map != null)
            {
                Print("coins at " + Positions(Map.coinPool) + "; meteors at " + Positions(Map.meteorPool));
            }
        }

        /// <summary>
        /// Lists the positions of a pool's direct children that are active themselves, to one
        /// decimal place. An empty list prints "-".
        /// </summary>
        private static string Positions(ObjectPool pool)
        {
            var positions = new List<string>();
            for (int i = 0; i < pool.transform.childCount; ++i)
            {
                var item = pool.transform.GetChild(i);
                if (item.gameObject.activeSelf)
                {
                    positions.Add(string.Format("({0:0.#}, {1:0.#})", item.position.x, item.position.y));
                }
            }
            return positions.Count > 0 ? string.Join(" ", positions) : "-";
        }
    }

    /// <summary>
    /// The game graph's reactions to the "Game" channel: a "Game" message starts a game,
    /// "ReturnToMenu" goes back to the menu.
    /// </summary>
    public class GameFlow : MonoBehaviour
    {
        public App app;

        /// <summary>
        /// Built once in Awake. The same delegate is registered in OnEnable and unregistered in
        /// OnDisable, so every registration is undone.
        /// </summary>
        private MessageDispatchers delegates;

        private void Awake()
        {
            // The Game message starts StartGame as a coroutine on this component, so it stops if
            // the Game object is deactivated.
            delegates = new MessageDispatchers(new Dictionary<string, MessageDispatcher.EventDelegate>
            {
                { "Game", eventData => StartCoroutine(app.StartGame()) },
                { "ReturnToMenu", eventData => app.ReturnToMenu() },
            });
        }

        private void OnEnable()
        {
            MessageDispatcher.Register("Game", delegates.Delegate);
        }

        private void OnDisable()
        {
            MessageDispatcher.UnRegister("Game", delegates.Delegate);
        }
    }
}
