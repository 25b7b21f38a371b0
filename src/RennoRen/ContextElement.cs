using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

namespace RennoRen
{
    /// <summary>
    /// Base of a tree of named UI elements built from the transform hierarchy. The tree is rebuilt
    /// lazily through the dirty flag.
    /// </summary>
    public abstract class ContextElement : MonoBehaviour, IContextElement, IEnumerable
    {
        public abstract bool IsRoot { get; }
        public ContextElement Root
        {
            get
            {
                // The root comes from the Parent chain, not from IsRoot. An element with no parent
                // is its own root.
                ContextElement root = this.Parent;
                if(this.Parent == null)
                {
                    return this;
                }
                while (root.Parent != null)
                {
                    root = root.Parent;
                }
                return root;
            }
        }


        /// <summary>
        /// A leaf collects no children during UpdateContext.
        /// </summary>
        public abstract bool IsLeaf { get; }
        
        /// <summary>
        /// Parent Property
        /// </summary>
        public ContextElement Parent { get; set; }

        /// <summary>
        /// Context Name Property 
        /// </summary>
        public string ContextName { get { return this.gameObject.name; } }
        
        /// <summary>
        /// Conext Element Reload after call thi method
        /// </summary>
        protected bool dirty = true;

        /// <summary>
        /// Parent Context에 해당하는 자식 Context를 추가한다.
        /// </summary>
        /// <param name="element">inserted element</param>
        public abstract void AddContextElement(ContextElement element);

        /// <summary>
        /// Parent Context에 해당하는 자식 Context를 제거한다.
        /// </summary>
        /// <param name="element">help to remove element</param>
        public abstract void RemoveContextElement(ContextElement element);

        public virtual void DestroyElement()
        {
            // Object.Destroy takes effect at the end of the frame, so the object still exists for
            // the rest of this frame.
            Object.Destroy(gameObject);
        }

        public virtual void SetDirty()
        {
            dirty = true;
        }

        public bool IsDirty()
        {
            return dirty;
        }

        /// <summary>
        /// Dictionary 를 리셋시킴 이로서 Self Token이 변경되었음을 알려주게 된다서
        /// 강제로 Update를 시킨다.
        /// </summary>
        public abstract void UpdateContext(bool forceUpdate = false);

        protected virtual void UpdateContext(ContextElement parentElement, Transform searchingTransform, bool forceUpdate = false)
        {
            // Leaf elements stop the walk, so their subtree is not indexed.
            if (parentElement.IsLeaf)
            {
                return;
            }

            for (int i = 0; i < searchingTransform.childCount; ++i)
            {
                Transform childTransform = searchingTransform.GetChild(i);
                ContextElement currentElement = childTransform.GetComponent<ContextElement>();
                if (currentElement != null)
                {
                    // Elements marked as root, and ignore groups, are skipped together with their
                    // whole subtree. A separate root indexes its own subtree.
                    if (currentElement.IsRoot || currentElement is IContextIgnoreGroup)
                    {
                        continue;
                    }
                    // The child is registered here and then builds its own subtree, so each
                    // element only holds its nearest context descendants.
                    parentElement.AddContextElement(currentElement);
                    currentElement.UpdateContext(forceUpdate);
                }
                else
                {
                    // Plain transforms are searched through, so elements nested under non-context
                    // objects attach to the nearest context ancestor.
                    UpdateContext(parentElement, childTransform, forceUpdate);
                }
            }
        }

        /// <summary>
        /// Unity calls this when a direct child is added or removed. Changes deeper down mark only
        /// that child's own parent.
        /// </summary>
        protected void OnTransformChildrenChanged()
        {
            SetDirty();
        }

        public abstract int ChildCount { get; }
        public abstract ContextElement GetChildElement(int index);
        public abstract IEnumerator GetEnumerator();

        /// <summary>
        /// 이름으로 검색
        /// </summary>
        /// <param name="name">Context Name</param>
        /// <returns>검색한 Context Componet</returns>
        public abstract ContextElement Find(string name, bool deepSearch = false);

        /// <summary>
        /// 전체 경로로 검색
        /// </summary>
        /// <param name="fullName">Context Full Path separated by slash.</param>
        /// <returns>검색한 Context Componet</returns>
        /// [ EX ]
        /// ContextElement element = rootContext.FindWithFullName("foo/goo/hoo");
        /// element.ContextName == "hoo"
        public abstract ContextElement FindWithFullName(string fullName);
        public override string ToString()
        {
            return ContextName;
        }

        /// <summary>
        /// ContextElement 를 searchingType으로 검색
        /// </summary>
        /// <param name="parentElement">부모</param>
        /// <param name="elementName">찾고자 하는 이름</param>
        /// <param name="searchingType">검색 타입</param>
        /// <returns></returns>
        public static ContextElement FindElement(ContextElement parentElement, string elementName, ContextSearchingType searchingType)
        {
            switch (searchingType)
            {
                case ContextSearchingType.ChildrenSearch:
                    return parentElement.Find(elementName);
                case ContextSearchingType.ChildrenDeepSearch:
                    return parentElement.Find(elementName, true);
                case ContextSearchingType.FullNameSearch:
                    return parentElement.FindWithFullName(elementName);
                case ContextSearchingType.SelfContext:
                    return parentElement;
                default:
                    // Unknown search types return null.
                    return null;
            }
        }
    }
}
