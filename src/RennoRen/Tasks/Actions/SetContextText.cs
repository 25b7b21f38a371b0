/*
 * Three actions fill a context element's text from a localized string table. Each one finds the
 * target element from the agent's own ContextElement, resolves three, five or six arguments on the
 * agent's Blackboard, and builds the string chosen by tableType and key. That string is then
 * handed to the element. The variants differ only in how many arguments they take, and any
 * argument that fails to resolve stops the action before the string lookup.
 */
using System.Text;
using NodeCanvas.Framework;
using ParadoxNotion.Design;

namespace RennoRen.Tasks.Actions {
	/// <summary>
	/// Three-argument form.
	/// </summary>
	[Category("★ RennoRen/Context")]
	public class SetContextText3 : ActionTask {
		public BBParameter<string>  elementName;
        public ContextSearchingType searchingType;
		public BBParameter<string> key;
		public StringTable.StringTableType tableType;
		public BBParameter<string> arg1;
		public BBParameter<string> arg2;
		public BBParameter<string> arg3;

		protected override string info {
			get {
				// Summary shown in the graph editor, built from the parameter fields.
				return string.Format("{0}.text = {1}.{2}({3}, {4}, {5})", elementName, tableType, key, arg1, arg2, arg3);
			}
		}

		protected override void OnExecute() {
            // The agent's ContextElement, elementName and searchingType all go to FindElement to
            // locate the target.
            var element = ContextElement.FindElement(agent.GetComponent<ContextElement>(), elementName.value, searchingType);
            var blackboard = agent.GetComponent<Blackboard>();
            // Each arg field holds a name that FindValue resolves against the agent's Blackboard;
            // the resolved values, not the names, reach GetString.
            var arg01 = BlackboardUtils.FindValue(blackboard, arg1.value);
            var arg02 = BlackboardUtils.FindValue(blackboard, arg2.value);
            var arg03 = BlackboardUtils.FindValue(blackboard, arg3.value);                        
            // Any unresolved argument ends the action as failed, leaving the element's text
            // unchanged.
            if (arg01 == null || arg02 == null || arg03 == null)
            {
                EndAction(false);
                return;
            }

            // error starts true, so when the element cannot take text the action fails after
            // logging.
            var error = true;
            var contextText = element as IContextText;
            if (contextText != null)
            {
                // The lookup sets error, and tableType chooses which localized table is read.
                var text = StringTableUtils.GetString(tableType, key.value, arg01, arg02, arg03, out error);
                contextText.SetText(text);
            }
            else
            {
                UnityEngine.Debug.LogError($"[Context] {elementName.value} is not exist");
            }
            // The text is set even when the lookup reports an error, but the action then fails; it
            // succeeds only when the element took text and the lookup was clean.
            EndAction(!error);
		}
	}

	/// <summary>
	/// Five-argument form of the same flow; all five names must resolve before the lookup runs.
	/// </summary>
	[Category("★ RennoRen/Context")]
	public class SetContextText5 : ActionTask {
		public BBParameter<string>  elementName;
        public ContextSearchingType searchingType;
		public BBParameter<string> key;
		public StringTable.StringTableType tableType;
		public BBParameter<string> arg1;
		public BBParameter<string> arg2;
		public BBParameter<string> arg3;
		public BBParameter<string> arg4;
		public BBParameter<string> arg5;

		protected override string info {
			get {
				return string.Format("{0}.text = {1}.{2}({3}, {4}, {5}, {6}, {7})", elementName, tableType, key, arg1, arg2, arg3, arg4, arg5);
			}
		}

		protected override void OnExecute() {
            var element = ContextElement.FindElement(agent.GetComponent<ContextElement>(), elementName.value, searchingType);
            var blackboard = agent.GetComponent<Blackboard>();
            var arg01 = BlackboardUtils.FindValue(blackboard, arg1.value);
            var arg02 = BlackboardUtils.FindValue(blackboard, arg2.value);
            var arg03 = BlackboardUtils.FindValue(blackboard, arg3.value);
            var arg04 = BlackboardUtils.FindValue(blackboard, arg4.value);
            var arg05 = BlackboardUtils.FindValue(blackboard, arg5.value);                        
            // One unresolved argument is enough to fail the action, even if the other four
            // resolved.
            if (arg01 == null || arg02 == null || arg03 == null || arg04 == null || arg05 == null)
            {
                EndAction(false);
                return;
            }
            
            // As in the three-argument form, error stays true when the element is not an
            // IContextText.
            var error = true;
            var contextText = element as IContextText;
            if (contextText != null)
            {
                var text = StringTableUtils.GetString(tableType, key.value, arg01, arg02, arg03, arg04, arg05, out error);
                contextText.SetText(text);
            }
            else
            {
                UnityEngine.Debug.LogError($"[Context] {elementName.value} is not exist");
            }
            // Success requires both a text-capable element and an error-free lookup.
            EndAction(!error);
		}
	}

	/// <summary>
	/// Six-argument form of the same flow; every one of arg1 through arg6 must resolve.
	/// </summary>
	[Category("★ RennoRen/Context")]
	public class SetContextText6 : ActionTask {
		public BBParameter<string>  elementName;
        public ContextSearchingType searchingType;
		public BBParameter<string> key;
		public StringTable.StringTableType tableType;
		public BBParameter<string> arg1;
		public BBParameter<string> arg2;
		public BBParameter<string> arg3;
		public BBParameter<string> arg4;
		public BBParameter<string> arg5;
		public BBParameter<string> arg6;

		protected override string info {
			get {
				return string.Format("{0}.text = {1}.{2}({3}, {4}, {5}, {6}, {7}, {8})", elementName, tableType, key, arg1, arg2, arg3, arg4, arg5, arg6);
			}
		}

		protected override void OnExecute() {
            var element = ContextElement.FindElement(agent.GetComponent<ContextElement>(), elementName.value, searchingType);
            var blackboard = agent.GetComponent<Blackboard>();
            var arg01 = BlackboardUtils.FindValue(blackboard, arg1.value);
            var arg02 = BlackboardUtils.FindValue(blackboard, arg2.value);
            var arg03 = BlackboardUtils.FindValue(blackboard, arg3.value);
            var arg04 = BlackboardUtils.FindValue(blackboard, arg4.value);
            var arg05 = BlackboardUtils.FindValue(blackboard, arg5.value);
            var arg06 = BlackboardUtils.FindValue(blackboard, arg6.value);                        
            // Any null among the six resolved values fails the action before the element is
            // touched.
            if (arg01 == null || arg02 == null || arg03 == null || arg04 == null || arg05 == null || arg06 == null)
            {
                EndAction(false);
                return;
            }

            var error = true;
            var contextText = element as IContextText;
            if (contextText != null)
            {
                var text = StringTableUtils.GetString(tableType, key.value, arg01, arg02, arg03, arg04, arg05, arg06, out error);
                contextText.SetText(text);
            }
            else
            {
                UnityEngine.Debug.LogError($"[Context] {elementName.value} is not exist");
            }
            // A missing element or a failed lookup each make the action report failure.
            EndAction(!error);
		}
	}
}
