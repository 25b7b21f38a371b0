// Stand-in for NodeCanvas's generic tasks that only ParadoxNotion/Internal/AOTDummy*.cs names (for
// an ahead-of-time build); nothing calls them, so they have no members.
using NodeCanvas.Framework;

namespace NodeCanvas.Tasks.Actions
{
    /// <summary>
    /// These actions and the conditions below do nothing when run, unlike the library's versions,
    /// which act on a list, dictionary, variable or event.
    /// </summary>
    public class AddElementToDictionary<T> : ActionTask { }
    public class AddElementToList<T> : ActionTask { }
    public class GetDictionaryElement<T> : ActionTask { }
    public class GetIndexOfElement<T> : ActionTask { }
    public class InsertElementToList<T> : ActionTask { }
    public class PickListElement<T> : ActionTask { }
    public class PickRandomListElement<T> : ActionTask { }
    public class RemoveElementFromList<T> : ActionTask { }
    public class SendEvent<T> : ActionTask { }
    public class SendEventToObjects<T> : ActionTask { }
    public class SendMessage<T> : ActionTask { }
    public class SetListElement<T> : ActionTask { }
    public class SetVariable<T> : ActionTask { }
}

namespace NodeCanvas.Tasks.Conditions
{
    public class CheckCSharpEvent<T> : ConditionTask { }
    public class CheckCSharpEventValue<T> : ConditionTask { }
    public class CheckEvent<T> : ConditionTask { }
    public class CheckEventValue<T> : ConditionTask { }
    public class CheckStaticCSharpEvent<T> : ConditionTask { }
    public class CheckUnityEvent<T> : ConditionTask { }
    public class CheckUnityEventValue<T> : ConditionTask { }
    public class CheckVariable<T> : ConditionTask { }
    public class ListContainsElement<T> : ConditionTask { }
}
