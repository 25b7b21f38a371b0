/*
 * Runs the Snake game end to end through App: boot against the PlayFabClientAPI title data and
 * accounts, typed play commands, frame stepping, game over, and the time-text helpers. Each test
 * boots a new App on its own device id, so every test reads its own account. A test may edit title
 * data or an account after the App is constructed and before it boots. Game state is read back
 * from the main and content blackboards, the map's coin pool and the game-over UI, and PlayFab
 * effects from the stored account. FeedCoin makes the snake eat by placing a pooled coin ahead of
 * the head and stepping frames.
 */
using System;
using System.IO;
using System.Linq;
using Example;
using NodeCanvas.Framework;
using PlayFab;
using RennoRen;
using Snake;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The game as the start runs it: boot, play, game over, and the time texts.
    /// </summary>
    public class GameTests
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so each test starts with an empty writer
        /// that the App and the asserts share.
        /// </summary>
        private readonly StringWriter output = new StringWriter();

        private App Boot(string device, Action beforeBoot = null)
        {
            // Debug logging is muted here; a test that needs the log swaps in its own writer
            // later.
            UnityEngine.Debug.output = TextWriter.Null;
            var app = new App(output, device);
            // Runs after the App exists but before Boot, so edits to title data or an account are
            // in place when boot reads them.
            beforeBoot?.Invoke();
            app.Boot();
            return app;
        }

        private static PlayFabAccount Account(string device)
        {
            // Returns null when no account was made for the device.
            return PlayFabClientAPI.Title.Accounts.Find(a => a.DeviceId == device);
        }

        private static Vector3 Head(App app)
        {
            // The character's position plus the Position offset from the content blackboard gives
            // the head point that the movement checks use.
            return app.ContentBB.GetValue<GameObject>("Character").transform.position + app.ContentBB.GetValue<Vector3>("Position");
        }

        /// <summary>
        /// Puts a coin just ahead of the head and runs until it is eaten.
        /// </summary>
        private static void FeedCoin(App app)
        {
            // The coin count before placing is kept so the loop can stop on the frame it changes.
            var coins = app.ContentBB.GetValue<int>("Coin");
            var coin = app.Map.coinPool.GetComponentsInChildren<PooledObject>().First().transform;
            // Placing the coin 0.8 units along the current Direction puts it just ahead of the
            // head.
            coin.position = Head(app) + app.ContentBB.GetValue<Vector3>("Direction") * 0.8f;
            // Runs at most 60 frames. If the coin is still uneaten, the helper returns without
            // failing and leaves the caller's asserts to catch it.
            for (int i = 0; i < 60 && app.ContentBB.GetValue<int>("Coin") == coins; ++i)
            {
                PlayerLoop.Frame();
            }
        }

        [Fact]
        public void BootOfNewDeviceMakesAccountGrantsBasicAndLoadsIt()
        {
            var app = Boot("device-test-new");

            var account = Account("device-test-new");
            Assert.True(app.MainBB.GetValue<bool>("NewlyCreated"));
            // The new account gets the basic character both as its last character id and as its
            // only character, and that character's prefab is the one loaded.
            Assert.Equal("com.example.snake.basic", account.UserData["LastCharacterId"].Value);
            Assert.Equal("com.example.snake.basic", account.Characters.Single().CharacterType);
            Assert.Equal("SnakeBasic", app.ContentBB.GetValue<GameObject>("Character").name);
            Assert.Equal("Thumbnail {0}", StringTable.Content().GetValue<string>("Format Item Thumbnail"));
            Assert.Contains(UnityEngine.Analytics.Experimental.AnalyticsEvent.events, e => e.name == "first_interaction");
            // Boot ends on the menu screen and logs loading at full progress.
            Assert.Same(app.MenuScreen, app.CurrentScreen);
            Assert.Contains("[boot] Loading done: 100.0%", output.ToString());
        }

        [Fact]
        public void BootOfExistingDeviceKeepsItsDataAndCharacter()
        {
            var app = Boot("device-returning");

            Assert.False(app.MainBB.GetValue<bool>("NewlyCreated"));
            // The currency is read through the blackboard path /UserVirtualCurrency/CO, which boot
            // filled from the account.
            Assert.Equal(150, BlackboardUtils.FindVariable<int>("/UserVirtualCurrency/CO").value);
            // The data version stays at 3 and no first-data update is logged, so boot leaves
            // existing user data as it was.
            Assert.Equal(3u, Account("device-returning").UserDataVersion);
            Assert.DoesNotContain("UpdateFirstUserData", output.ToString());
            Assert.Equal("com.example.snake.basic", app.ContentBB.GetValue<string>("CharacterId"));
        }

        [Fact]
        public void NewerServerVersionStopsBootAtTheUpdatePopup()
        {
            // Before Boot, the title data is replaced with an Android version entry that stops
            // boot on the forced-update popup. The update command then opens the DownloadURL from
            // that same entry.
            var app = Boot("device-test-old", () => PlayFabClientAPI.Title.TitleData["ApplicationVersion"] =
                "{\"Android\":{\"Version\":\"1.0.1\",\"CatalogVersion\":\"1.0\",\"DownloadURL\":\"https://example.com/new\"}}");

            Assert.False(app.Booted);
            Assert.Contains("PopupForceUpdate", app.CurrentScreen.GetComponentsInChildren<Transform>().Select(t => t.name));
            app.Execute("update");
            Assert.Equal("https://example.com/new", Application.openedURLs.Last());
        }

        [Fact]
        public void TurnsArePerpendicularAndAtMostOnePerBodyWidth()
        {
            var app = Boot("device-test-turn");
            // A down press straight after play still leaves the direction right after 40 frames.
            app.Execute("play");
            app.Execute("down");
            app.Execute("wait 40");
            Assert.Equal(Vector3.right, app.ContentBB.GetValue<Vector3>("Direction"));

            // Down is accepted, and the up that follows at once is refused as its reversal.
            app.Execute("down");
            app.Execute("up");
            app.Execute("wait 5");
            Assert.Equal(Vector3.down, app.ContentBB.GetValue<Vector3>("Direction"));

            // Left arrives only five frames after the last turn and is dropped.
            app.Execute("left");
            app.Execute("wait 5");
            Assert.Equal(Vector3.down, app.ContentBB.GetValue<Vector3>("Direction"));

            // Twenty frames later, up is still refused because it reverses down; the head lying
            // below -0.5 confirms the downward travel.
            app.Execute("wait 20");
            app.Execute("up");
            app.Execute("wait 5");
            Assert.Equal(Vector3.down, app.ContentBB.GetValue<Vector3>("Direction"));
            Assert.True(Head(app).y < -0.5f);
        }

        [Fact]
        public void TapsTurnTowardTheSideOfTheLastTurningTap()
        {
            var app = Boot("device-test-tap");
            app.Execute("play");
            app.Execute("wait 30");
            // A tap at (300, 1500) turns the snake up within 30 frames.
            app.Execute("tap 300 1500");
            app.Execute("wait 30");
            Assert.Equal(Vector3.up, app.ContentBB.GetValue<Vector3>("Direction"));

            // A tap at (200, 1400) then turns it left.
            app.Execute("tap 200 1400");
            app.Execute("wait 5");
            Assert.Equal(Vector3.left, app.ContentBB.GetValue<Vector3>("Direction"));

            app.Execute("wait 30");
            // This tap goes straight through Input.Tap with its second argument true, and the
            // direction stays left.
            Input.Tap(new Vector2(200, 1900), true);
            app.Execute("wait 5");
            Assert.Equal(Vector3.left, app.ContentBB.GetValue<Vector3>("Direction"));
        }

        [Fact]
        public void EatingCoinAddsCoinsPointsComboAndLength()
        {
            var app = Boot("device-test-coin");
            app.Execute("play");
            app.Execute("wait 30");
            FeedCoin(app);
            app.Execute("wait 60");

            // After one coin is eaten, Coin, Point and Combo each read 1, Length has grown past
            // 2.05, the coin text is printed and the pool is back to three coins.
            Assert.Equal(1, app.ContentBB.GetValue<int>("Coin"));
            Assert.Equal(1, app.ContentBB.GetValue<int>("Point"));
            Assert.Equal(1, app.ContentBB.GetValue<int>("Combo"));
            Assert.True(app.ContentBB.GetValue<float>("Length") > 2.05f);
            Assert.Contains("  CoinText: 1", output.ToString());
            Assert.Equal(3, app.Map.coinPool.GetComponentsInChildren<PooledObject>().Length);
            Assert.Equal(1f, app.ContentBB.GetValue<float>("MassUnit"));

            // With no free cell the missing coin waits for one.
            var log = new StringWriter();
            UnityEngine.Debug.output = log;
            // With GridFaultLimit at zero, the next coin eaten is not replaced within 60 frames.
            // The pool drops from three to two, and the captured log shows no exception.
            app.Map.customData.GridFaultLimit = 0;
            FeedCoin(app);
            app.Execute("wait 60");
            Assert.Equal(2, app.Map.coinPool.GetComponentsInChildren<PooledObject>().Length);
            Assert.DoesNotContain("Exception", log.ToString());
        }

        [Fact]
        public void FullComboOpensTheRandomBoxAndResetsTheCombo()
        {
            var app = Boot("device-test-box");
            app.Execute("play");
            app.Execute("wait 30");
            // The current random box is the StripBBs entry chosen by the strip value at
            // StripIndex. Its ComboCondition is the number of coins that fill the combo.
            var strip = app.ContentBB.GetValue<System.Collections.Generic.List<int>>("Strip");
            var box = app.ContentBB.GetValue<System.Collections.Generic.List<Blackboard>>("StripBBs")[strip[app.ContentBB.GetValue<int>("StripIndex")]];
            // Feeding exactly that many coins opens the box, resets Combo to 0 and leaves Coin
            // equal to the condition.
            for (int i = 0; i < box.GetValue<int>("ComboCondition"); ++i)
            {
                FeedCoin(app);
            }

            Assert.Contains("(Game) RandomBoxOpen", output.ToString());
            Assert.Equal(0, app.ContentBB.GetValue<int>("Combo"));
            Assert.Equal(box.GetValue<int>("ComboCondition"), app.ContentBB.GetValue<int>("Coin"));
        }

        [Fact]
        public void SlowComboResetsAndMovesToTheNextBox()
        {
            var app = Boot("device-test-slow");
            // The limit is set before play, so the round runs with a one-second window.
            app.ContentBB.SetValue("ComboTimeLimit", 1f);
            app.Execute("play");
            app.Execute("wait 30");
            FeedCoin(app);
            var index = app.ContentBB.GetValue<int>("StripIndex");
            // At 60 frames per second, one second is 60 frames, and two more put the game past the
            // limit. Combo then resets and StripIndex moves to another box.
            PlayerLoop.Frames((int)(60 * app.ContentBB.GetValue<float>("ComboTimeLimit")) + 2);

            Assert.Equal(0, app.ContentBB.GetValue<int>("Combo"));
            Assert.NotEqual(index, app.ContentBB.GetValue<int>("StripIndex"));
            Assert.Contains("(Game) RandomBoxChanged", output.ToString());
        }

        [Fact]
        public void WallHitCostsTheLastHeartAndGameOverSendsStatisticsAndCoins()
        {
            var app = Boot("device-test-wall");
            app.Execute("play");
            app.Execute("wait 30");
            FeedCoin(app);
            // After 200 frames with no turn the snake hits the right wall, which costs the last
            // heart and ends play.
            app.Execute("wait 200");

            Assert.Equal(0, app.ContentBB.GetValue<int>("Heart"));
            Assert.False(app.ContentBB.GetValue<bool>("IsPlaying"));
            Assert.Contains("(Game) Die WallRight", output.ToString());
            // The term added to the camera x is 5 × 1080 / 1920 = 2.8125, and the sum must fall
            // between 5.5 and 6.001.
            Assert.InRange(TrackingCamera2D.Instance.camera.transform.position.x + 5 * 1080f / 1920, 5.5f, 6.001f);
            Assert.True(app.GameOverUI.gameObject.activeInHierarchy);
            // The one coin earned is also the whole total, since the account ends with exactly 1
            // CO.
            Assert.Equal("1", app.GameOverUI.textEarnCoin.text);
            Assert.Equal("1", app.GameOverUI.textTotalCoin.text);

            var account = Account("device-test-wall");
            // Game over sends the coin to the account's currency and statistics, including the
            // character's own TotalEarnCoin.
            Assert.Equal(1, account.VirtualCurrency["CO"]);
            Assert.Equal(1, account.Statistics["CoinManually"].Value);
            Assert.Equal(1, account.Statistics["PointDaily"].Value);
            Assert.Equal(1, account.Statistics["TotalPlayingCount"].Value);
            Assert.Equal(1, account.Characters.Single().Statistics["TotalEarnCoin"]);
        }

        [Fact]
        public void GotchaProgressFilledByTheGameOffersTheGotcha()
        {
            var app = Boot("device-returning", () =>
            {
                // RandomGift with empty lists offers no gift. The balance of 99 plus the one coin
                // eaten below makes 100.
                PlayFabClientAPI.Title.TitleData["RandomGift"] = "{\"RewardedAds\":{\"Amount\":[],\"Probability\":[]},\"RandomCoin\":{\"Amount\":[],\"Probability\":[]}}";
                Account("device-returning").VirtualCurrency["CO"] = 99;
            });
            app.Execute("play");
            app.Execute("wait 30");
            FeedCoin(app);
            app.Execute("wait 400");

            // The price shown is 100 and the first bonus slot is the gotcha. Buying it with bonus
            // spends the whole 100 and leaves 0.
            Assert.Equal("100", app.GameOverUI.textGotchaPrice.text);
            Assert.True(app.GameOverUI.bonusGroup.group[0].activeSelf);
            app.Execute("bonus");
            Assert.True(app.GameGotchaUI.popupGotcha.activeSelf);
            Assert.Equal(0, Account("device-returning").VirtualCurrency["CO"]);
        }

        [Fact]
        public void RewardedAdBonusIsWatchedAndClaimed()
        {
            // A gift's chance grows with the play time kept in the user data (here 5 s).
            var app = Boot("device-returning", () =>
            {
                // A single rewarded-ad entry worth 30.
                PlayFabClientAPI.Title.TitleData["RandomGift"] = "{\"RewardedAds\":{\"Amount\":[30],\"Probability\":[0.2]}}";
                Account("device-returning").UserData["RewardedAdsTime"].Value = "5";
            });
            app.Execute("play");
            app.Execute("wait 200");
            Assert.Equal("30", app.GameOverUI.textAdsReward.text);

            app.Execute("bonus");
            Assert.True(app.GameOverUI.popupGift.activeSelf);
            // Claim is sent twice, yet the balance ends at 150 + 30 = 180, so the reward is
            // credited once and AdComplete counts one ad.
            app.Execute("claim");
            app.Execute("claim");
            app.Execute("wait 200");

            var account = Account("device-returning");
            Assert.Equal(180, account.VirtualCurrency["CO"]);
            Assert.Equal(1, account.Statistics["AdComplete"].Value);
            Assert.Equal("180", app.GameOverUI.textTotalCoin.text);
        }

        [Fact]
        public void TimeTextsPickTheUnitByLength()
        {
            // DateTime values are read as time elapsed since DateTime.MinValue. Under a minute
            // prints seconds and milliseconds, under an hour prints minutes and seconds, and under
            // a day prints hours and minutes.
            Assert.Equal("05s:250", StringUtils.TimeUnit(new DateTime(1, 1, 1, 0, 0, 5, 250)));
            Assert.Equal("02m:03s", StringUtils.TimeUnit(new DateTime(1, 1, 1, 0, 2, 3)));
            Assert.Equal("04h:05m", string.Format(StringUtils.formatProvider, "{0:TimeUnit}", new DateTime(1, 1, 1, 4, 5, 0)));
            // Day 3 of year 1 is two days past the start, so the text reads "02 days".
            Assert.Equal("02 days", StringUtils.TimeUnit(new DateTime(1, 1, 3, 4, 5, 0)));
            // Exactly one minute already uses the minutes form.
            Assert.Equal("01m:00s", StringUtils.TimeUnit(new DateTime(1, 1, 1, 0, 1, 0)));
            // The int overload takes days, hours and minutes. Days print unpadded; without days,
            // hours and minutes print separated by a space.
            Assert.Equal("2 days", StringUtils.TimeUnit(2, 5, 7));
            Assert.Equal("05h 07m", StringUtils.TimeUnit(0, 5, 7));
        }
    }
}
