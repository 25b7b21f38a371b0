using System.Collections.Generic;
using ParadoxNotion;
using RennoRen;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
    public class MessagingTests
    {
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
    }
}
