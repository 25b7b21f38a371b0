using System;
using System.Collections.Generic;
using MeldeTo.Tasks.Conditions;
using NodeCanvas.Framework;
using ParadoxNotion;
using RennoRen;
using RennoRen.Task.Condition;
using UnityEngine;
using Xunit;
using DispatchEventTask = RennoRen.Tasks.Actions.DispatchEvent;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
    public class MessagingTests
    {
        /// <summary>
        /// A graph's object listening on the given channels: graph owner, blackboard and register.
        /// </summary>
        private static GameObject MakeGraph(params string[] channels)
        {
            PlayerLoop.Reset();
            var graph = new GameObject("Graph");
            graph.SetActive(false);
            graph.AddComponent<GraphOwner>();
            graph.AddComponent<Blackboard>();
            graph.AddComponent<DispatchEventRegister>().eventNames = new List<string>(channels);
            graph.SetActive(true);
            return graph;
        }

        [Fact]
        public void ChannelMessageReachesNamedHandlerUntilUnregistered()
        {
            var received = new List<string>();
            var dispatchers = new MessageDispatchers(new Dictionary<string, MessageDispatcher.EventDelegate>
            {
                { "CoinCollect", e => received.Add("coin:" + ((EventData<int>)e).value) },
                { "Die", e => received.Add("die") },
            });

            MessageDispatcher.Register("TestChannel", dispatchers.Delegate);
            MessageDispatcher.Dispatch("TestChannel", new EventData<int>("CoinCollect", 3));
            MessageDispatcher.Dispatch("TestChannel", new EventData("Unknown"));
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
        public void DispatchedMessagesReachTheGraphsConditions()
        {
            var graph = MakeGraph("Game");
            var bb = graph.GetComponent<Blackboard>();
            var start = new CheckDispatchEvent { eventName = "Start" };
            var coins = new CheckDispatchEvent<int> { eventName = "Coins" };
            coins.saveEventValue.name = "Coins";
            start.Enable(bb, bb);
            coins.Enable(bb, bb);

            // A screen that sends "Start" on the Game channel as it opens.
            var screen = new GameObject("Screen");
            screen.SetActive(false);
            screen.AddComponent<DispatchEventOnEnable>().messageName = "Start";
            screen.SetActive(true);
            Assert.True(start.CheckCondition(bb, bb));

            var send = new RennoRen.Tasks.Actions.DispatchEvent<int> { messageName = "Coins", eventValue = 7 };
            Assert.Equal(Status.Success, send.ExecuteAction(bb, bb));
            Assert.True(coins.CheckCondition(bb, bb));
            Assert.Equal(7, bb.GetValue<int>("Coins"));

            graph.AddComponent<RennoRen.DispatchEvent>().DispatchNow("Start");
            Assert.True(start.CheckCondition(bb, bb));
        }

        [Fact]
        public void DispatchEventTaskWaitsForItsDelay()
        {
            var graph = MakeGraph();
            var frames = new List<int>();
            MessageDispatcher.EventDelegate log = e => frames.Add(Time.frameCount);
            MessageDispatcher.Register("Delay", log);

            var task = new DispatchEventTask { eventName = "Delay", messageName = "Go", delay = 0.25f };
            var status = task.ExecuteAction(graph.transform, null);
            while (status == Status.Running && Time.frameCount < 60)
            {
                PlayerLoop.Frame();
                status = task.ExecuteAction(graph.transform, null);
            }
            MessageDispatcher.UnRegister("Delay", log);

            Assert.Equal(Status.Success, status);
            Assert.Equal(new[] { 15 }, frames);
        }

        /// <summary>
        /// The condition turns true once for a "Match" sent while it is active, never for another
        /// name, nor for one sent before it is enabled or after it is disabled.
        /// </summary>
        private static void AssertTrueOnlyWhileActiveOnItsName(ConditionTask condition, GameObject graph, Action<string> send)
        {
            var bb = graph.GetComponent<Blackboard>();
            send("Match");
            condition.Enable(bb, bb);
            Assert.False(condition.CheckCondition(bb, bb));
            send("Other");
            Assert.False(condition.CheckCondition(bb, bb));
            send("Match");
            Assert.True(condition.CheckCondition(bb, bb));
            Assert.False(condition.CheckCondition(bb, bb));
            condition.Disable();
            send("Match");
            condition.Enable(bb, bb);
            Assert.False(condition.CheckCondition(bb, bb));
            condition.Disable();
        }

        [Fact]
        public void EventConditionsAnswerOnlyWhileActiveAndOnlyToTheirName()
        {
            var graph = MakeGraph("Game");
            var owner = graph.GetComponent<GraphOwner>();

            AssertTrueOnlyWhileActiveOnItsName(new CheckDispatchEvent { eventName = "Match" }, graph,
                name => MessageDispatcher.Dispatch("Game", new EventData(name)));

            var generic = new CheckDispatchEvent<int> { eventName = "Match" };
            AssertTrueOnlyWhileActiveOnItsName(generic, graph, name =>
            {
                MessageDispatcher.Dispatch("Game", new EventData<string>(name, "not an int"));
                MessageDispatcher.Dispatch("Game", new EventData<int>(name, 4));
            });

            var value = new CheckDispatchEventValue<int> { eventName = "Match", value = 3 };
            AssertTrueOnlyWhileActiveOnItsName(value, graph, name =>
            {
                MessageDispatcher.Dispatch("Game", new EventData<int>(name, 2));
                MessageDispatcher.Dispatch("Game", new EventData<int>(name, 3));
            });
            value.Enable(graph.transform, graph.GetComponent<Blackboard>());
            MessageDispatcher.Dispatch("Game", new EventData<int>("Match", 2));
            Assert.False(value.CheckCondition(graph.transform, graph.GetComponent<Blackboard>()));
            value.Disable();

            var number = new CheckEventInt { eventName = "Match", checkType = CompareMethod.GreaterThan, value = 3 };
            AssertTrueOnlyWhileActiveOnItsName(number, graph, name => owner.SendEvent(name, 5));
            number.Enable(graph.transform, graph.GetComponent<Blackboard>());
            owner.SendEvent("Match", 3);
            owner.SendEvent("Match");
            Assert.False(number.CheckCondition(graph.transform, graph.GetComponent<Blackboard>()));
        }
    }
}
