/*
 * Starts loading the named asset bundle through AssetBundleManager and keeps the action running
 * until the returned operation reports done.
 */
using NodeCanvas.Framework;
using ParadoxNotion.Design;

namespace RennoRen.Tasks.Actions
{
	[Category("★ RennoRen/Scene")]
	public class LoadAssetBundle : ActionTask
	{
		public BBParameter<string>  bundleName;
		private AssetBundleLoadOperation op;

		protected override void OnExecute()
		{
			op = AssetBundleManager.LoadAssetBundle(bundleName.value);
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
