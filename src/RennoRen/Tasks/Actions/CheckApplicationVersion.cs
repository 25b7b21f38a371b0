/*
 * Compares the packed version from ApplicationSettings with the Android version in the main
 * blackboard's TitleData. The "ApplicationVersion" entry is JSON that carries a version, a catalog
 * version and a download link for each platform. When the local version is at least the published
 * one, the catalog version goes into catalogVersion and the action ends. Otherwise a NeedUpdate
 * event carrying the download link is dispatched to "Splash".
 */
using PlayFab.ClientModels;
using PlayFab.Json;
using System.Collections.Generic;
using UnityEngine;
using ParadoxNotion.Design;
using NodeCanvas.Framework;

namespace RennoRen.Tasks.Actions
{
    [Category("★ RennoRen/Application")]
    public class CheckApplicationVersion : ActionTask
    {
        private class ApplicationVersion
        {
            public PlatformVersion iOS;
            public PlatformVersion Android;
        }

        private class PlatformVersion
        {
            public string Version;
            public string CatalogVersion;
            public string DownloadURL;
        }



        public BBParameter<string> catalogVersion;


        protected override void OnExecute()
        {
            Blackboard mainBlackboard = MainBlackboard.Get();
            var TitleData = mainBlackboard.GetValue<System.Collections.Generic.Dictionary<string, string>>("TitleData");


            int resourceVersion = GetVersionNumber(ScriptableObjectSingleton<ApplicationSettings>.Instance.version);

            var platformVersion = GetPlatformVersion(TitleData["ApplicationVersion"]);

            int curVersion = GetVersionNumber(platformVersion.Version);


            // Equal versions count as up to date, so a build that matches the published version
            // goes ahead.
            if (resourceVersion >= curVersion)
            {
                catalogVersion.value = platformVersion.CatalogVersion;
                EndAction();
            }
            else
            {
                MessageDispatcher.Dispatch("Splash", new ParadoxNotion.EventData<string>("NeedUpdate", platformVersion.DownloadURL));
            }
        }


        /// <summary>
        /// Packs "major.minor.patch" into one integer, with two decimal places for each lower part:
        /// "1.2.3" gives 10000 + 200 + 3 = 10203. Fewer than three parts, or a part that is not
        /// numeric, throws.
        /// </summary>
        int GetVersionNumber(string version)
        {
            var split = version.Split('.');

            return int.Parse(split[0]) * 10000 + int.Parse(split[1]) * 100 + int.Parse(split[2]);
        }

        PlatformVersion GetPlatformVersion(string version)
        {
            var applicationVersion = JsonWrapper.DeserializeObject<ApplicationVersion>(version);

            return applicationVersion.Android;
        }
    }
}
