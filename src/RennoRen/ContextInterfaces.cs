using System;
using UnityEngine.Events;

namespace RennoRen
{
    /// <summary>
    /// How a context element is looked up from its parent.
    /// </summary>
    public enum ContextSearchingType
    {
        ChildrenSearch,
        ChildrenDeepSearch,
        FullNameSearch,
        SelfContext,
    }

    public interface IContextElement { }

    public interface IContextCompositor { }

    public interface IContextText
    {
        void SetText(string text);
    }

    public interface IContextClickable
    {
        void AddEvent(UnityAction<ContextElement> action);
    }

    public interface IContextImage { }

    public interface IContextInteractable { }

    /// <summary>
    /// Marks an element that a parent's context update skips, with its whole subtree.
    /// </summary>
    public interface IContextIgnoreGroup { }

    public interface IObjectPool { }

    public interface IPooledObject { }

    /// <summary>
    /// Base of serializable data shared by reference.
    /// </summary>
    [Serializable]
    public abstract class SharedPtr { }
}
