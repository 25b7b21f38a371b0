// Stand-in for the PlayFab client SDK: settings, errors, the shared model bases and the JSON wrapper.
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace PlayFab
{
    public static class PlayFabSettings
    {
        /// <summary>The title the client talks to (the real SDK reads it from its settings asset).</summary>
        public static string TitleId { get; set; } = "5E7A";

        /// <summary>The device's id (the real SDK reads SystemInfo.deviceUniqueIdentifier). A host sets it
        /// to log in as a given device; the default is a device the title does not know yet.</summary>
        public static string DeviceUniqueIdentifier { get; set; } = "stand-in-device";
    }

    /// <summary>The error codes the stand-in title answers with (names as in the real SDK).</summary>
    public enum PlayFabErrorCode
    {
        Unknown,
        InternalServerError,
        NotAuthenticated,
        InvalidParams,
        InvalidTitleId,
        AccountNotFound,
        CatalogNotFound,
        ItemNotFound,
        CharacterNotFound,
        NameNotAvailable,
        InsufficientFunds,
        WrongVirtualCurrency,
        WrongPrice,
        InvalidVirtualCurrency,
        InvalidReceipt,
        StatisticNotFound,
        StatisticVersionInvalid,
        CloudScriptNotFound,
    }

    public class PlayFabError
    {
        public int HttpCode;
        public string HttpStatus;
        public PlayFabErrorCode Error;
        public string ErrorMessage;
        public Dictionary<string, List<string>> ErrorDetails;
        public object CustomData;

        public override string ToString()
        {
            return Error + ": " + ErrorMessage;
        }
    }

    /// <summary>Thrown inside the stand-in title for a bad call; PlayFabClientAPI turns it into the error callback.</summary>
    internal class PlayFabCallException : Exception
    {
        public readonly PlayFabError Error;

        public PlayFabCallException(PlayFabErrorCode code, string message, int httpCode = 400)
            : base(message)
        {
            Error = new PlayFabError
            {
                HttpCode = httpCode,
                HttpStatus = httpCode == 401 ? "Unauthorized" : httpCode == 500 ? "InternalServerError" : "BadRequest",
                Error = code,
                ErrorMessage = message,
            };
        }
    }
}

namespace PlayFab.SharedModels
{
    public class PlayFabRequestCommon
    {
    }

    public class PlayFabResultCommon
    {
    }
}

namespace PlayFab.Json
{
    /// <summary>The SDK's JSON entry point, done by Newtonsoft.Json.</summary>
    public static class JsonWrapper
    {
        public static string SerializeObject(object obj)
        {
            return JsonConvert.SerializeObject(obj);
        }

        public static T DeserializeObject<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }
    }
}
