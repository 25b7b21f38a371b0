/*
 * Exercises the client wrapper around the PlayFab test title. Each call writes its result or error
 * onto a given blackboard and announces the request, response or error on the ClientAPI message
 * channel. Tests either run tasks through Host on a booted App or call ClientAPI directly, using
 * Listen to record channel messages and check the order of calls.
 */
using System.Collections.Generic;
using System.IO;
using Example;
using NodeCanvas.Framework;
using PlayFab;
using PlayFab.ClientModels;
using RennoRen;
using Xunit;

namespace Game.Tests
{
    public class PlayFabTests
    {
        /// <summary>
        /// Names of ClientAPI channel messages in order of arrival, filled only while Listen runs.
        /// </summary>
        private readonly List<string> messages = new List<string>();

        private void Login(Blackboard saveAs, bool createAccount)
        {
            // createAccount is the only flag the tests vary, and results land on saveAs.
            ClientAPI.Login(createAccount, true, false, true, null, null, false, true, null, null, false, saveAs, null, null);
        }

        /// <summary>
        /// Runs the calls with the "ClientAPI" channel's messages kept in messages.
        /// </summary>
        private void Listen(System.Action calls)
        {
            MessageDispatcher.EventDelegate log = e => messages.Add(e.name);
            MessageDispatcher.Register("ClientAPI", log);
            try
            {
                calls();
            }
            finally
            {
                // Unregistered in finally, so a failing call or assertion cannot leave this test's
                // delegate on the shared channel.
                MessageDispatcher.UnRegister("ClientAPI", log);
            }
        }

        [Fact]
        public void PlayFabTasksRunFromTheGraphHost()
        {
            var output = new StringWriter();
            var app = new App(output, "device-playfab-tasks");
            Assert.True(app.Boot());
            // Each line runs in order on the same app and must report success. Later lines use
            // $PlayFabId and data saved by earlier ones.
            foreach (var line in new[]
            {
                "task Authenticate",
                "task SetMainBlackboard saveAs=$Self",
                "task UpdateUserData data=LastMapId:map2",
                "task GrantCharacterToUser itemId=red",
                "task GetPlayerCombinedInfo playFabId=$PlayFabId getCharacterList=true saveAs=$Self",
            })
            {
                Assert.EndsWith(": Success", Host.Run(app, output, line));
            }
            Assert.Contains("/UserDataVersion: ", output.ToString());
            Assert.Equal("map2", BlackboardUtils.FindValue(null, "UserData/LastMapId/Value"));
            Assert.Equal("Red Snake", BlackboardUtils.FindValue(null, "CharacterList/com.example.snake.red/CharacterName"));

            // An unknown player id fails the task and logs its error code.
            Assert.EndsWith(": Failure", Host.Run(app, output, "task GetPlayerCombinedInfo playFabId=F0000BAD saveAs=$Self"));
            Assert.Contains("  /Error: (new) AccountNotFound", output.ToString());
        }

        [Fact]
        public void ClientCallsWriteTheirResultsToTheBlackboard()
        {
            var app = new App(TextWriter.Null, "device-client");
            var bb = app.MainBB;
            var shop = bb.GetOrCreateBlackboard("Shop");
            ModifyUserVirtualCurrencyResult added = null;

            Listen(() =>
            {
                // A fresh device logged in with createAccount true gets a new id starting with F
                // and has NewlyCreated set. Adding 25 to an empty CO balance gives 25 both in the
                // result and on the blackboard. The expected message list shows that the currency
                // call sends no channel messages.
                Login(bb, true);
                ClientAPI.AddUserVirtualCurrency("CO", 25, bb.GetValue<Blackboard>("UserVirtualCurrency"), result => added = result);
                ClientAPI.GetCatalogItems("1.0", shop, null, null);
            });

            Assert.StartsWith("F", bb.GetValue<string>("PlayFabId"));
            Assert.True(bb.GetValue<bool>("NewlyCreated"));
            Assert.Equal(25, added.Balance);
            Assert.Equal(25, BlackboardUtils.FindValue(bb, "UserVirtualCurrency/CO"));
            Assert.Equal("Basic Snake", BlackboardUtils.FindValue(shop, "Catalog/com.example.snake.basic/DisplayName"));
            Assert.Equal(new[] { "Request.Login", "Response.Login", "Request.GetCatalogItems", "Response.GetCatalogItems" }, messages);
        }

        [Fact]
        public void ClientCallErrorsAreWrittenToTheBlackboard()
        {
            var app = new App(TextWriter.Null, "device-unknown");
            var bb = app.MainBB;
            var shop = bb.GetOrCreateBlackboard("Shop");
            PlayFabError error = null;
            // Without an account, the login task fails.
            Assert.Equal(Status.Failure, Host.Run(new RennoRen.Tasks.Actions.Login { saveAs = bb }, bb, 1));

            Listen(() =>
            {
                // Logging in without creating an account leaves PlayFabId unset and records the
                // error code and HTTP 400. The second login, with creation, succeeds.
                Login(bb, false);
                Assert.Null(BlackboardUtils.FindVariable(bb, "PlayFabId"));
                Assert.Equal(PlayFabErrorCode.AccountNotFound, bb.GetValue<PlayFabErrorCode>("Error"));
                Assert.Equal(400, bb.GetValue<int>("HttpCode"));
                Login(bb, true);
                // An unknown catalog version reaches the error callback and the shop blackboard,
                // and no Catalog variable is written.
                ClientAPI.GetCatalogItems("9.9", shop, null, e => error = e);
            });

            Assert.Equal(PlayFabErrorCode.CatalogNotFound, error.Error);
            Assert.Equal(PlayFabErrorCode.CatalogNotFound, shop.GetValue<PlayFabErrorCode>("Error"));
            Assert.Equal("No catalog 9.9.", shop.GetValue<string>("ErrorMessage"));
            Assert.Null(BlackboardUtils.FindVariable(shop, "Catalog"));
            Assert.Equal(new[] { "Request.Login", "Error.Login", "Request.Login", "Response.Login", "Request.GetCatalogItems", "Error.GetCatalogItems" }, messages);
        }
    }
}
