/*
 * Loads a StringTableObject from an asset bundle and copies each of its key-value entries into the
 * string-table blackboard selected by type, setting or creating one string variable per key.
 */
using NodeCanvas.Framework;
using ParadoxNotion.Design;

namespace RennoRen.Tasks.Actions {
	[Category("★ RennoRen/Utils/String")]
	public class UpdateStringTable : ActionTask {
		public BBParameter<string> bundleName;
		public BBParameter<string> assetName;
		public StringTable.StringTableType type;

		protected override string info {
			get {
				return $"Update StringTable({type} {assetName})";
			}
		}
		
		protected override void OnExecute() {
			var stringTable = AssetBundleManager.LoadAsset<StringTableObject>(bundleName.value, assetName.value).stringTable;
			var destination = StringTable.Get(type);
			
			// Keys that are in the destination but not in the loaded table are left untouched.
			foreach (var stringEntry in stringTable) {
				BlackboardUtils.SetOrCreateValue<string>(destination, stringEntry.Key, stringEntry.Value);
			}

			EndAction();
		}
	}
}
