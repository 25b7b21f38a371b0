/*
 * Sets AssetBundleManager's local file path, base URL and DLC list, then starts its
 * initialization. The action then checks the returned operation on every update and finishes once
 * it reports done.
 */
using System.Collections.Generic;
using NodeCanvas.Framework;
using ParadoxNotion.Design;
using PlayFab.ClientModels;
using List = System.Collections.Generic.List<string>;

namespace RennoRen.Tasks.Actions
{
	[Category("★ RennoRen/Scene")]
	public class InitializeAssetBundle : ActionTask
	{
		public BBParameter<string> baseUrl;
        public BBParameter<List<string>> dlcList;
		
		private AssetBundleLoadOperation  op;
	
		protected override void OnExecute()
		{
			AssetBundleManager.BaseFilePath = ApplicationSettings.GetStreamingAssetsPath(); 
			AssetBundleManager.BaseUrl      = baseUrl.value;
            foreach (var dlc in dlcList.value)
            {
                AssetBundleManager.AddDLC(dlc);
            }
			// Initialize runs last, after the paths and every DLC name have been set.
			op = AssetBundleManager.Initialize();
		}

		protected override void OnUpdate()
		{
			if (op.IsDone())
			{
				EndAction();
			}
		}
	}
}
