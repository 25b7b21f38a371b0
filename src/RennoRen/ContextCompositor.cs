/*
 * Keeps the child context elements in a dictionary keyed by each child's GameObject name.
 * UpdateContext rebuilds that dictionary by walking the transform hierarchy through the base class
 * scan, which calls AddContextElement for every child element it finds. Find looks up a name among
 * direct children, or searches depth-first when deepSearch is set. FindWithFullName resolves a
 * slash-separated path one level at a time. ToString renders the tree as a nested, JSON-like
 * string.
 */
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

namespace RennoRen
{
    public class ContextCompositor : ContextElement, IContextCompositor
    {
        public override bool IsRoot { get { return this.isRoot; } }
        public bool isRoot;

        public override bool IsLeaf { get { return this.isLeaf; } }
        public bool isLeaf;
        
        /// <summary>
        /// Because the key is the GameObject name, only one child per name can be registered; a
        /// second child with the same name is logged and skipped.
        /// </summary>
        protected Dictionary<string, ContextElement> elementDic = new Dictionary<string, ContextElement>();

        //
        // IContextCompositor
        //
        public override void AddContextElement(ContextElement element)
        {
            element.Parent = this;
            if (elementDic.ContainsKey(element.ContextName))
            {
                Debug.LogError("[Context] Could not be added " + element.ContextName + " element in " + ContextName + " because already added");
                return;
            }
            elementDic[element.ContextName] = element;
        }

        public override void RemoveContextElement(ContextElement element)
        {
            element.Parent = null;
            elementDic.Remove(element.ContextName);
            element.DestroyElement();
        }

        public override ContextElement Find(string name, bool deepSearch = false)
        {
            if (deepSearch)
            {
                // Each child's whole subtree is searched before the next sibling is checked, so
                // the first match in dictionary enumeration order is the one returned.
                foreach (var e in elementDic)
                {
                    if (string.Equals(e.Key, name))
                    {
                        return e.Value;
                    }
                    else
                    {
                        ContextElement c = e.Value.Find(name, deepSearch);
                        if(c != null)
                        {
                            return c;
                        }
                    }

                }
                return null;
            }
            else
            {
                ContextElement element;
                elementDic.TryGetValue(name, out element);
                return element;
            }
        }

        public override ContextElement FindWithFullName(string fullName)
        {
            // EX)
            // #item/type/#weaponAxe1
            //
            string[] paths = fullName.Split('/');
            if (paths == null || paths.Length == 0)
            {
                return null;
            }
            ContextElement target = this;
            // Each segment is looked up among the direct children of the previous match, so "a/b"
            // finds child a and then a's child b. A missing segment at any level returns null.
            for (int i = 0; i < paths.Length; i++)
            {
                target = target.Find(paths[i], false);
                if (target == null)
                {
                    return null;
                }
            }
            return target;
        }

        public override int ChildCount
        {
            get
            {
                return elementDic.Count;
            }
        }

        public override ContextElement GetChildElement(int index)
        {
            return null;
        }

        public override IEnumerator GetEnumerator()
        {
            return this.elementDic.GetEnumerator();
        }
        //
        // Owner methods
        //
        public override void UpdateContext(bool forceUpdate = false)
        {
            // When the element is not dirty and no update is forced, the existing dictionary is
            // kept as it is.
            if (IsDirty() || forceUpdate)
            {
                if (forceUpdate)
                {
                    // Clearing first lets the scan rebuild from the current hierarchy, so children
                    // removed from the hierarchy drop out.
                    elementDic.Clear();
                }

                UpdateContext(this, this.transform, forceUpdate);

                dirty = false;
            }
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("{");
            int count = elementDic.Count;
            foreach (var e in elementDic)
            {
                // The count is decremented before the test, so a comma appears only between pairs;
                // children a and b give {"a":x,"b":y}.
                sb.Append(string.Format("\"{0}\":{1}{2}", e.Key, e.Value.ToString(), (--count) > 0 ? "," : string.Empty));
            }
            sb.Append("}");
            return sb.ToString();
        }
    }
}
