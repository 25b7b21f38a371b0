/*
 * Runs single graph tasks through Host, either from a task command line on an App or as task
 * objects on an agent. Each test checks what the task leaves on blackboards, UI text, the audio
 * mixer, analytics and transforms. Tests that build their own agents call PlayerLoop.Reset first,
 * and PlayerLoop.Frames advances time where a task runs over several frames.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Example;
using NodeCanvas.Framework;
using RennoRen;
using RennoRen.Audio;
using RennoRen.Tasks.Actions;
using TMPro;
using UnityEngine;
using UnityEngine.Analytics.Experimental;
using Xunit;
using Random = UnityEngine.Random;

namespace Game.Tests
{
    public class TaskTests
    {
        [Fact]
        public void StringTableTextsFormatBlackboardValues()
        {
            var output = new StringWriter();
            var app = new App(output, "device-texts");
            BlackboardUtils.SetOrCreateValue(app.MainBB, "Name", "Ann");
            BlackboardUtils.SetOrCreateValue(app.MainBB, "Points", 40);
            // The bundle system must be initialized and basic loaded before basic's string table
            // can be read into the Content table.
            foreach (var line in new[]
            {
                "task InitializeAssetBundle dlcList=",
                "task LoadAssetBundle bundleName=basic",
                "task UpdateStringTable bundleName=basic assetName=StringTable type=Content",
            })
            {
                Assert.EndsWith(": Success", Host.Run(app, output, line));
            }
            // The key is overridden after loading, so the expected text does not depend on the
            // bundle's wording. With Name as Ann, ./Coin as 0 and Points as 40, SetString3 builds
            // the summary. The same call with Coin in place of ./Coin fails.
            BlackboardUtils.SetOrCreateValue(StringTable.Content(), "PlayerSummary", "{0} has {1} coins and {2} points");
            Assert.EndsWith(": Success", Host.Run(app, output, "task SetString3 key=PlayerSummary arg1=Name arg2=./Coin arg3=Points saveAs=$Summary"));
            // SetString0 formats a single value, here MaxHeart as "1".
            Assert.EndsWith(": Success", Host.Run(app, output, "task SetString0 arg0=./MaxHeart saveAs=$Hearts"));
            Assert.Equal("Ann has 0 coins and 40 points", app.MainBB.GetValue<string>("Summary"));
            Assert.Equal("1", app.MainBB.GetValue<string>("Hearts"));
            Assert.EndsWith(": Failure", Host.Run(app, output, "task SetString3 key=PlayerSummary arg1=Name arg2=Coin arg3=Points saveAs=$Summary"));

            // A context text on a screen, filled the same way from the screen's blackboard.
            var screen = app.MakeUI("Screen");
            var root = screen.AddComponent<ContextCompositor>();
            root.isRoot = true;
            BlackboardUtils.CopyTo(app.MainBB, screen.AddComponent<Blackboard>());
            var label = app.MakeUI("Summary", screen.transform).AddComponent<ContextTextMeshProUGUI>();
            label.textMeshProUGUI = label.gameObject.AddComponent<TextMeshProUGUI>();
            app.Activate(screen);
            root.UpdateContext();
            var text = new SetContextText3 { elementName = "Summary", key = "PlayerSummary", arg1 = "Name", arg2 = "Points", arg3 = "Points" };
            Assert.Equal(Status.Success, Host.Run(text, root));
            Assert.Equal("Ann has 40 coins and 40 points", label.GetText());
        }

        [Fact]
        public void StringTableReportsAMissingKeyAndABadFormat()
        {
            PlayerLoop.Reset();
            // Score takes three arguments, while Broken refers to index 3, which three arguments
            // cannot supply.
            BlackboardUtils.SetOrCreateValue(StringTable.Content(), "Score", "{0} scored {1} in {2}");
            BlackboardUtils.SetOrCreateValue(StringTable.Content(), "Broken", "{0} and {3}");
            var content = StringTable.StringTableType.Content;
            bool error;

            Assert.Equal("Ann scored 5 in 2", StringTableUtils.GetString(content, "Score", "Ann", 5, 2, out error));
            Assert.False(error);
            // A missing key returns the key itself with error set.
            Assert.Equal("Nope", StringTableUtils.GetString(content, "Nope", 1, 2, 3, 4, out error));
            Assert.True(error);
            // A template that string.Format rejects is returned raw with error set.
            Assert.Equal("{0} and {3}", StringTableUtils.GetString(content, "Broken", 1, 2, 3, out error));
            Assert.True(error);
        }

        [Fact]
        public void AssetBundlesLoadFromStreamingAssetsAndDlcFolders()
        {
            PlayerLoop.Reset();
            var agent = new GameObject("Loader").transform;
            // The DLC folder under the temp path holds a JSON string table for extra, which is
            // read alongside the built-in basic bundle.
            var dlcRoot = Path.Combine(Path.GetTempPath(), "graph-tests-dlc");
            Directory.CreateDirectory(Path.Combine(dlcRoot, "extra"));
            File.WriteAllText(Path.Combine(dlcRoot, "extra", "StringTable.json"), "{ \"stringTable\": { \"Hi\": \"Hello\" } }");

            var initialize = new InitializeAssetBundle { baseUrl = dlcRoot, dlcList = new List<string> { "extra" } };
            Assert.Equal(Status.Success, Host.Run(initialize, agent));
            Assert.Equal(Status.Success, Host.Run(new LoadAssetBundle { bundleName = "extra" }, agent));
            Assert.Equal(Status.Success, Host.Run(new LoadAssetBundle { bundleName = "basic" }, agent));
            // A missing bundle ends the load too; the log tells why.
            var log = new StringWriter();
            UnityEngine.Debug.output = log;
            // A missing bundle still ends with success and logs the reason, and later lookups of
            // its assets return null.
            Assert.Equal(Status.Success, Host.Run(new LoadAssetBundle { bundleName = "missing" }, agent, 3));
            Assert.Contains("Could not load missing", log.ToString());

            Assert.Equal("Hello", AssetBundleManager.LoadAsset<StringTableObject>("extra", "StringTable").stringTable["Hi"]);
            Assert.Equal("Icon {0}", AssetBundleManager.LoadAsset<StringTableObject>("basic", "StringTable").stringTable["Format Leaderboard Icon"]);
            Assert.Null(AssetBundleManager.LoadAsset<StringTableObject>("missing", "StringTable"));
        }

        [Fact]
        public void ApplicationVersionPassesWhenTheServerIsOlder()
        {
            var app = new App(TextWriter.Null, "device-version");
            // The server's Android entry is the older version, so the check passes and copies
            // CatalogVersion 2.0 to the blackboard. No download URL is posted to the Splash
            // channel.
            var json = "{ \"Android\": { \"Version\": \"0.9.12\", \"CatalogVersion\": \"2.0\", \"DownloadURL\": \"https://example.com/new\" } }";
            app.MainBB.AddVariable("TitleData", new Dictionary<string, string> { { "ApplicationVersion", json } });
            var urls = new List<object>();
            MessageDispatcher.EventDelegate onSplash = e => urls.Add(e.name + " " + e.value);
            MessageDispatcher.Register("Splash", onSplash);

            var check = new CheckApplicationVersion();
            check.catalogVersion.name = "CatalogVersion";
            var status = Host.Run(check, app.MainBB, 10);
            MessageDispatcher.UnRegister("Splash", onSplash);

            Assert.Equal(Status.Success, status);
            Assert.Equal("2.0", BlackboardUtils.FindValue(app.MainBB, "CatalogVersion"));
            Assert.Empty(urls);
        }

        [Fact]
        public void SnapshotTaskSwitchesTheMixer()
        {
            var output = new StringWriter();
            var app = new App(output, "device-audio");
            var mixer = AudioManager.Instance.audioMixer;

            // An unknown snapshot name still reports success and leaves Game as the current
            // snapshot.
            Assert.EndsWith(": Success", Host.Run(app, output, "task TranslationSnapshot snapshot=Game timeToReach=0.5"));
            Assert.Equal("Game", mixer.currentSnapshot.name);
            Assert.EndsWith(": Success", Host.Run(app, output, "task TranslationSnapshot snapshot=Nope timeToReach=1"));
            Assert.Equal("Game", mixer.currentSnapshot.name);
        }

        [Fact]
        public void StandardEventsRejectAnUnknownCurrencyOrStoreType()
        {
            // The event list is cleared first because it is shared. The two valid events are
            // recorded, while the rejected ones throw ArgumentException and add nothing, which
            // leaves 2.
            AnalyticsEvent.events.Clear();

            StandardEvent.ItemAcquired("Virtual", "shop", 1, "red", 10);
            StandardEvent.StoreOpened("Premium");
            Assert.Throws<ArgumentException>(() => StandardEvent.ItemSpent("Gems", "shop", 1, "red", 10));
            Assert.Throws<ArgumentException>(() => StandardEvent.StoreItemClick("Bogus", "red"));

            Assert.Equal(2, AnalyticsEvent.events.Count);
        }

        [Fact]
        public void RandomTasksMoveTurnAndSpinTheirAgent()
        {
            PlayerLoop.Reset();
            var agent = new GameObject("Wheel");
            agent.AddComponent<UIWheel>();

            // The agent lands within radius 2 in the XY plane and not at the origin.
            Assert.Equal(Status.Success, Host.Run(new InsideUnitCircle { radius = 2 }, agent.transform));
            var position = agent.transform.localPosition;
            Assert.True(position.magnitude > 0 && position.magnitude <= 2 && position.z == 0);

            // Seeding 5 and drawing once gives the expected angle. Reseeding lets the task draw
            // the same value, which is compared to two decimals.
            Random.InitState(5);
            var turn = Random.value * 360;
            Random.InitState(5);
            Assert.Equal(Status.Success, Host.Run(new RandomRotation { axis = new Vector3(0, 0, 1) }, agent.transform));
            Assert.Equal(turn, agent.transform.localEulerAngles.z, 2);

            // After 10 frames the wheel is still turning and has not reached 90. After 300 more
            // frames it has stopped at the desired angle.
            var spin = new SimulationUIWheel { initialTorque = 720, desiredAngle = 90, additionalRotationCount = 1 };
            Assert.Equal(Status.Success, Host.Run(spin, agent.transform));
            PlayerLoop.Frames(10);
            Assert.NotEqual(90, agent.transform.localEulerAngles.z, 1);
            PlayerLoop.Frames(300);
            Assert.Equal(90, agent.transform.localEulerAngles.z, 2);
        }
    }
}
