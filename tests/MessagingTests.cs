/*
 * Checks MessageDispatcher's static channels (register, dispatch, unregister), the App's
 * event-condition tasks that wait in the host, and the delayed DispatchEvent task. Channels are
 * static and shared, so each test unregisters what it registers. Said isolates one command's
 * printed output by clearing the shared writer before running it.
 */
using System.Collections.Generic;
using System.IO;
using Example;
using NodeCanvas.Framework;
using ParadoxNotion;
using RennoRen;
using UnityEngine;
using Xunit;
using DispatchEventTask = RennoRen.Tasks.Actions.DispatchEvent;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
    public class MessagingTests
    {
        /// <summary>
        /// Runs one typed command and returns all it printed.
        /// </summary>
        private static string Said(App app, StringWriter output, string command)
        {
            // Clearing first makes the return value hold only this command's output.
            output.GetStringBuilder().Clear();
            app.Execute(command);
            return output.ToString();
        }

        [Fact]
        public void ChannelMessageReachesNamedHandlerUntilUnregistered()
        {
            var received = new List<string>();
            // MessageDispatchers routes each event to the handler keyed by its name; a name with
            // no handler, such as "Unknown", is ignored.
            var dispatchers = new MessageDispatchers(new Dictionary<string, MessageDispatcher.EventDelegate>
            {
                { "CoinCollect", e => received.Add("coin:" + ((EventData<int>)e).value) },
                { "Die", e => received.Add("die") },
            });

            MessageDispatcher.Register("TestChannel", dispatchers.Delegate);
            MessageDispatcher.Dispatch("TestChannel", new EventData<int>("CoinCollect", 3));
            MessageDispatcher.Dispatch("TestChannel", new EventData("Unknown"));
            // A different channel is not heard, and after UnRegister this channel delivers
            // nothing.
            MessageDispatcher.Dispatch("OtherChannel", new EventData("Die"));
            MessageDispatcher.UnRegister("TestChannel", dispatchers.Delegate);
            MessageDispatcher.Dispatch("TestChannel", new EventData("Die"));

            Assert.Equal(new[] { "coin:3" }, received);
        }

        [Fact]
        public void ChannelCallsHandlersInRegistrationOrderAndOnlyRegisteredOnes()
        {
            var calls = new List<string>();
            MessageDispatcher.EventDelegate first = e => calls.Add("first " + e.name);
            MessageDispatcher.EventDelegate second = e => calls.Add("second " + e.name);

            // Handlers run in registration order. Unregistering one leaves the other, and
            // registering again after removal adds it back.
            MessageDispatcher.Register("Order", first);
            MessageDispatcher.Register("Order", second);
            MessageDispatcher.Dispatch("Order", new EventData("A"));
            MessageDispatcher.UnRegister("Order", first);
            MessageDispatcher.Dispatch("Order", new EventData("B"));
            MessageDispatcher.UnRegister("Order", second);
            MessageDispatcher.Dispatch("Order", new EventData("C"));
            MessageDispatcher.Register("Order", first);
            MessageDispatcher.Dispatch("Order", new EventData("D"));
            MessageDispatcher.UnRegister("Order", first);

            Assert.Equal(new[] { "first A", "second A", "second B", "first D" }, calls);
        }

        [Fact]
        public void EventConditionsWaitInTheHostUntilTheirOwnEventArrives()
        {
            var output = new StringWriter();
            var app = new App(output, "device-events");
            Assert.True(app.Boot());

            // A message sent before the condition starts does not count; another name never does.
            app.Execute("task DispatchEvent eventName=Meta messageName=Hello");
            // The check reports false and keeps waiting in the host; it prints "turned true" once
            // it is met.
            Assert.EndsWith(": false", Host.Run(app, output, "task CheckDispatchEvent eventName=Hello"));
            Assert.DoesNotContain("turned true", Said(app, output, "task DispatchEvent eventName=Meta messageName=Other"));
            Assert.Contains("CheckDispatchEvent (★ [Hello]): turned true", Said(app, output, "task DispatchEvent eventName=Meta messageName=Hello"));
            // A met check reports only once, so a second Hello prints nothing.
            Assert.DoesNotContain("turned true", Said(app, output, "task DispatchEvent eventName=Meta messageName=Hello"));

            // The framework panel's components send on their channel as it opens and on a click.
            app.Execute("task CheckDispatchEvent eventName=FrameworkShown");
            app.Execute("task CheckDispatchEvent eventName=Send");
            Assert.Contains("[FrameworkShown]): turned true", Said(app, output, "framework"));
            Assert.Contains("[Send]): turned true", Said(app, output, "click Send"));

            // A typed check matches only a payload of its own type. The string 7 is ignored, while
            // the int 7 meets the check and is saved into MainBB Coins.
            app.Execute("task CheckDispatchEvent<int> eventName=Coins saveEventValue=$Coins");
            Assert.DoesNotContain("turned true", Said(app, output, "task DispatchEvent<string> eventName=Game messageName=Coins eventValue=7"));
            Assert.Contains("turned true", Said(app, output, "task DispatchEvent<int> eventName=Game messageName=Coins eventValue=7"));
            Assert.Equal(7, app.MainBB.GetValue<int>("Coins"));

            // A value check needs an equal value, so 2 does not meet it and 3 does.
            app.Execute("task CheckDispatchEventValue<int> eventName=Lives value=3");
            Assert.DoesNotContain("turned true", Said(app, output, "task DispatchEvent<int> eventName=Game messageName=Lives eventValue=2"));
            Assert.Contains("turned true", Said(app, output, "task DispatchEvent<int> eventName=Game messageName=Lives eventValue=3"));

            // GreaterThan is strict, and an event with no value does not meet it. The lowercase
            // name still reaches the Score check.
            app.Execute("task CheckEventInt eventName=Score checkType=GreaterThan value=3");
            Assert.DoesNotContain("turned true", Said(app, output, "event Score 3"));
            Assert.DoesNotContain("turned true", Said(app, output, "event Score"));
            Assert.Contains("CheckEventInt (Event [Score].value  >  3): turned true", Said(app, output, "event score 5"));
        }

        [Fact]
        public void DispatchEventTaskWaitsForItsDelay()
        {
            PlayerLoop.Reset();
            var graph = new GameObject("Graph");
            var frames = new List<int>();
            MessageDispatcher.EventDelegate log = e => frames.Add(Time.frameCount);
            MessageDispatcher.Register("Delay", log);

            // With a 0.25 s delay, ExecuteAction returns Running each frame until it dispatches
            // and succeeds. The loop gives up after 60 frames.
            var task = new DispatchEventTask { eventName = "Delay", messageName = "Go", delay = 0.25f };
            var status = task.ExecuteAction(graph.transform, null);
            while (status == Status.Running && Time.frameCount < 60)
            {
                PlayerLoop.Frame();
                status = task.ExecuteAction(graph.transform, null);
            }
            MessageDispatcher.UnRegister("Delay", log);

            Assert.Equal(Status.Success, status);
            // The dispatch lands on frame 15, which is 0.25 × 60.
            Assert.Equal(new[] { 15 }, frames);
        }
    }
}
