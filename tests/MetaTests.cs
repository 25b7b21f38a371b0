/*
 * Drives the menu's shop, gotcha, leaderboard and profile screens through text commands on a
 * booted App. Each test checks the UI components found under the menu screen and the server
 * account those commands change. Every test starts from the same seeded returning device through
 * Start and reads the account back through Account after each command. The shared output writer
 * lets tests assert on log text such as declined payments or task traces.
 */
using System.IO;
using System.Linq;
using Example;
using PlayFab;
using Snake;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The shop, gotcha, leaderboard and profile screens, driven by the start's commands.
    /// </summary>
    public class MetaTests
    {
        /// <summary>
        /// Prefix of every catalog and character id; the tests strip it from item ids, or append
        /// short names such as gold or red to it.
        /// </summary>
        private const string Item = "com.example.snake.";
        /// <summary>
        /// Device id of the seeded account that Start boots and Account looks up.
        /// </summary>
        private const string Device = "device-returning";

        /// <summary>
        /// Collects everything the App writes. xUnit builds a new instance for each test, so a test
        /// sees only the output of its own commands.
        /// </summary>
        private readonly StringWriter output = new StringWriter();

        /// <summary>
        /// Boots the returning player (150 CO, owning basic), with other coins when given.
        /// </summary>
        private App Start(int coins = 150)
        {
            // Unity's log is silenced so that only App output reaches output. The balance is
            // written after the App is built and before Boot, so Boot reads the given coins. A
            // failed Boot fails the test at once.
            UnityEngine.Debug.output = TextWriter.Null;
            var app = new App(output, Device);
            Account.VirtualCurrency["CO"] = coins;
            Assert.True(app.Boot());
            return app;
        }

        /// <summary>
        /// Found afresh on each use, so every read reflects the balance, characters and user data
        /// left by the last command.
        /// </summary>
        private static PlayFabAccount Account => PlayFabClientAPI.Title.Accounts.Find(a => a.DeviceId == Device);

        /// <summary>
        /// Draws this index of a drop table's weights (basic 2, blue 3, red 1).
        /// </summary>
        private class Draw : System.Random
        {
            private readonly int pick;

            public Draw(int pick)
            {
                this.pick = pick;
            }

            /// <summary>
            /// Ignores maxValue and always returns pick, which fixes the draw. With cumulative
            /// weights of basic 0–1, blue 2–4 and red 5, Draw(0) lands on basic and Draw(5) on red.
            /// </summary>
            public override int Next(int maxValue) => pick;
        }

        [Fact]
        public void ShopListsSelectsBuysAndPlaysTheSelectedCharacter()
        {
            // Items come in catalog order, with basic and goldenbone already unlocked. Basic, the
            // last character played, starts selected.
            var app = Start();
            app.Execute("shop");
            var shop = app.MenuScreen.GetComponentInChildren<ShopUI>();
            var preview = app.MenuScreen.GetComponentInChildren<ShopItemPreviewUI>().previewGroup.group;
            var buttons = shop.shopButtonUI;
            Assert.Equal(new[] { "basic", "blue", "gold", "goldenbone" }, shop.shopItems.Select(i => i.bb.GetValue<string>("ItemId").Substring(Item.Length)));
            Assert.Equal(new[] { true, false, false, true }, shop.shopItems.Select(i => i.GetComponent<Animator>().GetBool("Unlock")));
            Assert.True(shop.shopItems[0].selectObj.activeSelf);

            // Selecting the item already in play keeps the same character object instead of
            // building a new one.
            var character = app.ContentBB.GetValue<GameObject>("Character");
            app.Execute("select 1");
            Assert.Same(character, app.ContentBB.GetValue<GameObject>("Character"));

            // Blue's preview shows with the gotcha button, while goldenbone shows the buy button
            // instead.
            app.Execute("select 2");
            Assert.True(preview[1].activeSelf);
            Assert.True(buttons.buttonGotcha.activeSelf);
            app.Execute("select 4");
            Assert.True(preview[0].activeSelf);
            Assert.True(buttons.buttonBuy.activeSelf);

            // Before any approval is queued, the purchase is declined, nothing is granted and buy
            // stays offered. Once both the store purchase and the receipt are approved, the next
            // buy grants gold, unlocks its item and switches the button to play.
            app.Execute("select 3");
            app.Execute("buy");
            Assert.Contains("failed: PaymentDeclined", output.ToString());
            Assert.DoesNotContain(Account.Characters, c => c.CharacterType == Item + "gold");
            Assert.True(buttons.buttonBuy.activeSelf);

            IAPButton.ApproveNextPurchase();
            PlayFabClientAPI.AcceptNextReceipt();
            app.Execute("buy");
            Assert.Contains(Account.Characters, c => c.CharacterType == Item + "gold");
            Assert.True(shop.shopItems[2].GetComponent<Animator>().GetBool("Unlock"));
            Assert.True(buttons.buttonPlay.activeSelf);
            Assert.Equal("SnakeGold", preview[2].transform.GetChild(0).name);

            // Playing saves the choice as LastCharacterId and opens the game screen with the gold
            // snake as the character.
            app.Execute("play");
            Assert.Equal(Item + "gold", Account.UserData["LastCharacterId"].Value);
            Assert.Same(app.GameScreen, app.CurrentScreen);
            Assert.Equal("SnakeGold", app.ContentBB.GetValue<GameObject>("Character").name);
            Assert.True(app.ContentBB.GetValue<bool>("IsPlaying"));
        }

        [Fact]
        public void GotchaGrantsANewCharacterOrPaysCompensationAndNeedsTheCoins()
        {
            // 230 coins pay for two draws at 100 each but not a third. The balance goes from 230
            // to 130 for the first draw, up 30 in compensation to 160, then down 100 for red to
            // 60.
            var app = Start(230);
            app.Execute("shop");
            app.Execute("select 2");
            var gotcha = app.MenuScreen.GetComponentInChildren<GotchaUI>();
            var shop = app.MenuScreen.GetComponentInChildren<ShopUI>();
            var buttons = shop.shopButtonUI;

            // An owned character drawn pays compensation; the open popup covers the shop.
            PlayFabClientAPI.Title.Random = new Draw(0);
            app.Execute("gotcha");
            Assert.True(gotcha.buttonGroup.group[1].activeSelf);
            Assert.Equal("30", gotcha.textGotchaCompensation.text);
            // A second gotcha while the popup is open is ignored, so the balance shows only one
            // charge of 100.
            app.Execute("gotcha");
            Assert.Equal(130, Account.VirtualCurrency["CO"]);
            Assert.Equal("130", buttons.textTotalCoin.text);
            // Compensation arrives only after the comp command and a wait of 180, raising 130 to
            // 160 in the account and on the coin label.
            app.Execute("comp");
            app.Execute("wait 180");
            Assert.Equal(160, Account.VirtualCurrency["CO"]);
            Assert.Equal("160", buttons.textTotalCoin.text);

            // Selecting away and back reopens blue's gotcha. Red is not owned, so drawing it
            // grants the character and makes it the last character.
            app.Execute("select 3");
            app.Execute("select 2");
            PlayFabClientAPI.Title.Random = new Draw(5);
            app.Execute("gotcha");
            Assert.True(gotcha.buttonGroup.group[0].activeSelf);
            Assert.Equal("Red Snake", gotcha.textCharacterName.text);
            Assert.Contains(Account.Characters, c => c.CharacterType == Item + "red");
            Assert.Equal(Item + "red", Account.UserData["LastCharacterId"].Value);

            // Closed, the shop is shown anew: the last character is not one of its items, and at
            // too few coins the gotcha button does not answer.
            app.Execute("close");
            Assert.DoesNotContain(shop.shopItems, item => item.selectObj.activeSelf);
            app.Execute("select 2");
            Assert.False(buttons.buttonGotcha.GetComponent<Button>().interactable);
            app.Execute("gotcha");
            // At 60 coins the draw is refused, so the balance stays the same and only two gotcha
            // purchases are recorded.
            Assert.Equal(60, Account.VirtualCurrency["CO"]);
            Assert.Equal("60", buttons.textTotalCoin.text);
            Assert.Equal(2, Account.Inventory.Count(i => i.ItemId == Item + "gotcha.step1"));
        }

        [Fact]
        public void LeaderboardSwitchesTabsOpensAStatisticsRankersAndGoesBack()
        {
            // The board opens on the daily tab with one row per statistic, showing name, rank and
            // rank change.
            var app = Start();
            app.Execute("leaderboard");
            var board = app.MenuScreen.GetComponentInChildren<LeaderboardUI>();
            Assert.Equal("Daily", board.titleText.text);
            Assert.Equal(new[] { "Coin 3 +1", "Point 3 -1" }, board.scrollViewAnchor.GetComponentsInChildren<LeaderboardStatisticUI>()
                .Select(row => row.displayName.text + " " + row.rank.text + " " + row.rankChanges.text));

            app.Execute("tab 1");
            Assert.Equal("Weekly", board.titleText.text);
            Assert.Equal(new[] { false, true, false }, board.tab.Select(tab => tab.GetBool("On")));
            // Choosing the tab already shown must not rebuild the rows, so only output after the
            // last echo of that command is searched.
            app.Execute("tab 1");
            var again = output.ToString();
            Assert.DoesNotContain("CreateStatisticUI", again.Substring(again.LastIndexOf("> tab 1")));

            // Opening a statistic hides the statistic list and shows the top three rankers plus
            // five rows in the scroll view.
            app.Execute("stat 1");
            Assert.False(board.statisticAnchor.activeSelf);
            Assert.Equal(new[] { "1 Mia 60", "2 Kenji 44", "3 Rennie 30" }, board.leaderboardTopPlayers
                .Select(top => top.GetComponent<LeaderboardPlayerUI>())
                .Select(top => top.rank.text + " " + top.displayName.text + " " + top.statisticValue.text));
            Assert.Equal(5, board.scrollViewAnchor.GetComponentsInChildren<LeaderboardPlayerUI>().Length);

            // The first back returns to the two statistic rows, and the second closes the board
            // and shows the menu home.
            app.Execute("back");
            Assert.True(board.statisticAnchor.activeSelf);
            Assert.False(board.leaderboardTopPlayerAnchor.activeSelf);
            Assert.Equal(2, board.scrollViewAnchor.GetComponentsInChildren<LeaderboardStatisticUI>().Length);
            app.Execute("back");
            Assert.False(board.gameObject.activeSelf);
            Assert.True(app.MenuHome.activeSelf);
            Assert.Same(app.MenuScreen, app.CurrentScreen);
        }

        [Fact]
        public void ProfileShowsCoinsNameAndSoundAndChangesTheName()
        {
            // The profile is found as the parent of the display-name component, and it shows the
            // coins, the name and both sound toggles switched on.
            var app = Start();
            app.Execute("profile");
            var profile = app.MenuScreen.GetComponentInChildren<SnakeDisplayNameUI>().transform.parent;
            Assert.Equal("150", profile.GetComponentInChildren<SnakeCoinUI>().textCoin.text);
            Assert.Equal("Rennie", profile.GetComponentInChildren<SnakeDisplayNameUI>().textDisplayName.text);
            var sound = profile.GetComponentInChildren<SnakeSoundButtonToggler>();
            Assert.True(sound.musicVolumeButtonObj.GetComponent<Animator>().GetBool("On"));
            Assert.True(sound.fxVolumeButtonObj.GetComponent<Animator>().GetBool("On"));

            // Renaming changes the account's display name.
            app.Execute("name Renata");
            Assert.Equal("Renata", Account.DisplayName);
        }
    }
}
