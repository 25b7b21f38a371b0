/*
 * Tests of blackboard lookups by path and of the blackboard tasks a graph runs, each on a new App
 * with its own output writer. Host feeds one typed command to the App and reads back the task's
 * result line, or drives an action task frame by frame on an agent's blackboard. The path tests
 * write values straight onto the main and content blackboards and read them back through
 * BlackboardUtils. The task tests seed values, run commands in a set order and then check the
 * blackboards those commands changed.
 */
using System.Collections.Generic;
using System.IO;
using Example;
using NodeCanvas.Framework;
using RennoRen;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// What a graph does with a task: the start's typed command, or a node run on an agent.
    /// </summary>
    internal static class Host
    {
        /// <summary>
        /// Runs one typed command and returns the first line it printed (a task's result).
        /// </summary>
        public static string Run(App app, StringWriter output, string command)
        {
            // Emptying the writer first keeps earlier commands' output out of the split below, so
            // line indexes count from this command only.
            output.GetStringBuilder().Clear();
            app.Execute(command);
            var lines = output.ToString().Split('\n');
            // The result is read from index 1, the second line written; the trailing \r is cut so
            // CRLF output compares equal, and output of fewer than two lines gives an empty
            // string.
            return lines.Length > 1 ? lines[1].TrimEnd('\r') : string.Empty;
        }

        /// <summary>
        /// Runs an action once a frame until it ends, on the agent's blackboard.
        /// </summary>
        public static Status Run(ActionTask task, Component agent, int maxFrames = App.TaskFrameCap)
        {
            var bb = agent.GetComponent<Blackboard>();
            // The first call runs before any frame passes, so an action that ends at once never
            // advances PlayerLoop, and maxFrames bounds only the repeats: with maxFrames 2 there
            // are at most three calls. A task still Running after the cap is returned as Running.
            var status = task.ExecuteAction(agent, bb);
            for (int i = 0; status == Status.Running && i < maxFrames; ++i)
            {
                PlayerLoop.Frame();
                status = task.ExecuteAction(agent, bb);
            }
            return status;
        }
    }

    public class BlackboardTests
    {
        [Fact]
        public void PathsStartAtTheMainTheContentOrTheGivenBlackboard()
        {
            var app = new App(TextWriter.Null, "device-paths");
            BlackboardUtils.SetOrCreateValue(app.MainBB.GetOrCreateBlackboard("Player"), "Name", "Ann");
            BlackboardUtils.SetOrCreateValue(app.MainBB, "Coin", 3);
            var other = app.ContentBB.GetOrCreateBlackboard("Other");
            BlackboardUtils.SetOrCreateValue(other, "Coin", 9);

            // A leading / is expected to start at the main blackboard whatever blackboard is
            // passed, so Player/Name is found from other.
            Assert.Equal("Ann", BlackboardUtils.FindValue(other, "/Player/Name"));
            // ./ is expected to start at the content blackboard instead of other, so its Coin, 0
            // in this set-up, comes back rather than other's 9.
            Assert.Equal(0, BlackboardUtils.FindValue(other, "./Coin"));
            // With no prefix the path starts at the given blackboard (other's 9); with a null
            // blackboard it starts at main (3).
            Assert.Equal(9, BlackboardUtils.FindValue(other, "Coin"));
            Assert.Equal(3, BlackboardUtils.FindValue(null, "Coin"));
            Assert.Equal("Ann", BlackboardUtils.FindVariable<string>("Player/Name").value);
            Assert.Same(other, BlackboardUtils.GetBlackboard("./Other"));
        }

        [Fact]
        public void MissingPathsFindNothingAndGetOrCreateMakesTheWay()
        {
            var app = new App(TextWriter.Null, "device-missing");
            BlackboardUtils.SetOrCreateValue(app.MainBB.GetOrCreateBlackboard("Player"), "Name", "Ann");

            // Each of these is expected to give null rather than throw: a missing blackboard, a
            // missing variable, a path that goes on past a variable, a variable of a type other
            // than int, and an empty path.
            Assert.Null(BlackboardUtils.FindVariable(app.MainBB, "/Nobody/Name"));
            Assert.Null(BlackboardUtils.FindVariable(app.MainBB, "/Player/Age"));
            Assert.Null(BlackboardUtils.FindVariable(app.MainBB, "/Player/Name/Value"));
            Assert.Null(BlackboardUtils.FindVariable<int>(app.MainBB, "/Player/Name"));
            Assert.Null(BlackboardUtils.FindValue(app.MainBB, string.Empty));

            // GetOrCreateVariable is expected to make the Game and Round blackboards on the way,
            // so the ./ lookup finds 4, while the same path without ./ starts at main and finds
            // nothing.
            app.ContentBB.GetOrCreateVariable<int>("Game/Round/Score").value = 4;
            Assert.Equal(4, BlackboardUtils.FindValue(null, "./Game/Round/Score"));
            Assert.Null(BlackboardUtils.FindVariable(null, "Game/Round/Score"));
            // Asking GetOrCreateVariable again for a path that exists must return the same
            // variable object, not a new one.
            Assert.Same(app.ContentBB.GetOrCreateVariable<int>("Game/Round/Score"), BlackboardUtils.FindVariable<int>("./Game/Round/Score"));
        }

        [Fact]
        public void BlackboardActionsRunFromTheGraphHost()
        {
            var output = new StringWriter();
            var app = new App(output, "device-actions");
            var main = app.MainBB;
            app.ContentBB.SetValue("Strip", new List<int> { 1, 2, 3, 4 });
            app.ContentBB.SetValue("Character", app.MenuScreen);
            BlackboardUtils.SetOrCreateList(main, "Items", new List<string> { "a", "b" }, (bb, id) => BlackboardUtils.SetOrCreateValue(bb, "Id", id));
            BlackboardUtils.SetOrCreateDict(main, "Shop", new Dictionary<string, string> { { "x", "c" }, { "y", "d" } },
                (bb, id) => BlackboardUtils.SetOrCreateValue(bb, "Id", id));

            // Add onto a Score that does not exist yet succeeds and creates it, which the output
            // marks as (new) with the value 5.
            Assert.Equal("SetInt32 (Score += 5): Success", Host.Run(app, output, "task SetInt32 valueA=Score Operation=Add valueB=5"));
            Assert.Contains("  /Score: (new) 5", output.ToString());
            // The commands run in this order and some rely on earlier ones: the three Strip edits
            // turn {1,2,3,4} into {3,6,9,12}, then {6,9,12}, then {6,12}, and ClearBlackboard on
            // Shop comes after ShopIds has been read from it. --content runs a task on the content
            // blackboard, as Strip, Pet and the $Main save show.
            foreach (var line in new[]
            {
                "task SetFloat valueA=Speed Operation=Set valueB=2.5",
                "task SetString valueA=Name valueB=Ann",
                "task SetInt32List --content valueA=Strip Operation=Multiply valueB=3",
                "task RemoveElementAtFromList<int> --content targetList=$Strip targetIndex=0",
                "task RemoveElementRangeFromList<int> --content targetList=$Strip startIndex=1 count=1",
                "task SetGameObject --content key=Pet value=$Character",
                "task SetMainBlackboard --content saveAs=$Main",
                "task SetContentBlackboard saveAs=$Content",
                "task GetBlackboardValue<int> path=./MaxHeart saveAs=$Hearts",
                "task GetBlackboardValueList<string> path=Items valueName=Id saveAs=$Ids",
                "task GetBlackboardValueList1<string> path=Shop valueName=Id saveAs=$ShopIds",
                "task GetBlackboardValueAtList<string> path=Items index=1 valueName=Id saveAs=$Second",
                "task ClearBlackboard target=Shop",
            })
            {
                Assert.EndsWith(": Success", Host.Run(app, output, line));
            }
            // A path that finds nothing fails the read, and SetInt32's Add onto Speed, stored as a
            // float, fails instead of converting.
            Assert.EndsWith(": Failure", Host.Run(app, output, "task GetBlackboardValue<int> path=./Missing saveAs=$Hearts"));
            Assert.EndsWith(": Failure", Host.Run(app, output, "task SetInt32 valueA=Speed Operation=Add valueB=1"));

            Assert.Equal(2.5f, main.GetValue<float>("Speed"));
            Assert.Equal("Ann", main.GetValue<string>("Name"));
            Assert.Equal(new List<int> { 6, 12 }, app.ContentBB.GetValue<List<int>>("Strip"));
            Assert.Same(app.MenuScreen, app.ContentBB.GetValue<GameObject>("Pet"));
            Assert.Same(main, app.ContentBB.GetValue<Blackboard>("Main"));
            Assert.Same(app.ContentBB, main.GetValue<Blackboard>("Content"));
            // Hearts was read through ./MaxHeart, so the content blackboard is expected to hold
            // MaxHeart 1 from the App's own set-up.
            Assert.Equal(1, main.GetValue<int>("Hearts"));
            // Ids and ShopIds collect the Id value of each child blackboard made by
            // SetOrCreateList and SetOrCreateDict, in the order the items were given.
            Assert.Equal(new List<string> { "a", "b" }, main.GetValue<List<string>>("Ids"));
            Assert.Equal(new List<string> { "c", "d" }, main.GetValue<List<string>>("ShopIds"));
            Assert.Equal("b", main.GetValue<string>("Second"));
            // Clearing Shop leaves the blackboard itself in place with no variables.
            Assert.Empty(main.GetValue<Blackboard>("Shop").variables);
        }

        [Fact]
        public void BlackboardConditionsCheckFromTheGraphHost()
        {
            var output = new StringWriter();
            var app = new App(output, "device-conditions");
            // The expected answers rest on values the App puts on its content blackboard, such as
            // IsPlaying false; the Simple checks compare two variables by name instead of a
            // variable with a constant. Each command text must differ, as a repeated key would
            // throw when the dictionary is built.
            var checks = new Dictionary<string, string>
            {
                { "task CheckBoolean --content valueA=IsPlaying valueB=false", "true" },
                { "task CheckFloat --content valueA=ComboTimeLimit checkType=LessThan valueB=4", "false" },
                { "task CheckInt32 --content valueA=MaxHeart checkType=GreaterOrEqualTo valueB=1", "true" },
                { "task CheckNull --content valueA=Character", "true" },
                { "task CheckNull --content valueA=Path", "false" },
                { "task CheckString --content valueA=MapId valueB=map", "false" },
                { "task SimpleCheckBoolean --content valueA=IsPlaying valueB=IsPlaying", "true" },
                { "task SimpleCheckInt32 --content valueA=Heart checkType=LessThan valueB=MaxHeart", "true" },
                { "task SimpleCheckString --content valueA=MapId valueB=CharacterId", "true" },
            };
            foreach (var check in checks)
            {
                Assert.EndsWith(": " + check.Value, Host.Run(app, output, check.Key));
            }
        }
    }
}
