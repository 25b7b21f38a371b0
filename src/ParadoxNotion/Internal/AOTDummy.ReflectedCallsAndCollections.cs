/*
 * Declares private nested subclasses of closed generic NodeCanvas types, one class for each
 * pairing of a generic base type with a concrete type argument, so that every instantiation, such
 * as AddElementToList<Vector3>, is written out in compiled code. Under IL2CPP's ahead-of-time
 * compilation, code for a generic instantiation is available at runtime only if the build can see
 * that instantiation, and these declarations make it visible. Every class has only an empty public
 * parameterless constructor, so all behavior comes from the base types. The groups list their type
 * arguments in one fixed order. The classes share no state and need no particular call order.
 */
using System;
using UnityEngine;
using NodeCanvas.Tasks.Actions;
using NodeCanvas.Framework.Internal;
using ParadoxNotion;

namespace ParadoxNotion.Internal
{
    ///<summary>Used for AOT compilation on IL2CPP builds</summary>
    internal partial class AOTDummy
    {
        /// <summary>
        /// Each class name is the base type's full name followed by the type argument's full name,
        /// with every dot replaced by an underscore:
        /// ReflectedAction&lt;UnityEngine.ContactPoint2D&gt; becomes
        /// NodeCanvas_Framework_Internal_ReflectedAction_UnityEngine_ContactPoint2D. AOTDummy is
        /// partial, so nested type names must be unique across all of its parts, or the compiler
        /// reports a duplicate definition. Following this scheme when adding an entry keeps names
        /// from clashing.
        /// </summary>
        private class NodeCanvas_Framework_Internal_ReflectedAction_UnityEngine_ContactPoint2D : NodeCanvas.Framework.Internal.ReflectedAction<UnityEngine.ContactPoint2D>
        {
            /// <summary>
            /// The empty constructor implicitly calls the base type's parameterless constructor, so
            /// ReflectedAction&lt;T&gt; must keep one that this class can reach. If the base
            /// offered only constructors with parameters, every constructor in this file that
            /// derives from it would stop compiling. Because the nested class is private, the
            /// public modifier grants no access beyond AOTDummy.
            /// </summary>
            public NodeCanvas_Framework_Internal_ReflectedAction_UnityEngine_ContactPoint2D() {}
        }

        /// <summary>
        /// UnityEngine.Collision is a class, so unlike most type arguments here it is a reference
        /// type. IL2CPP can serve reference-type instantiations with shared generic code, while
        /// each value-type argument, such as ContactPoint2D or RaycastHit, needs its own generated
        /// copy.
        /// </summary>
        private class NodeCanvas_Framework_Internal_ReflectedAction_UnityEngine_Collision : NodeCanvas.Framework.Internal.ReflectedAction<UnityEngine.Collision>
        {
            public NodeCanvas_Framework_Internal_ReflectedAction_UnityEngine_Collision() {}
        }

        /// <summary>
        /// Collision2D is also a reference type, the 2D counterpart of Collision. The argument list
        /// pairs several 3D Unity types with their 2D variants (ContactPoint, Collision,
        /// RaycastHit), and each pair is kept adjacent in every group.
        /// </summary>
        private class NodeCanvas_Framework_Internal_ReflectedAction_UnityEngine_Collision2D : NodeCanvas.Framework.Internal.ReflectedAction<UnityEngine.Collision2D>
        {
            public NodeCanvas_Framework_Internal_ReflectedAction_UnityEngine_Collision2D() {}
        }

        /// <summary>
        /// RaycastHit is a struct, so ReflectedAction&lt;RaycastHit&gt; is a distinct value-type
        /// instantiation that has to be declared for an AOT build. RaycastHit2D, next, is an
        /// unrelated struct and needs its own entry.
        /// </summary>
        private class NodeCanvas_Framework_Internal_ReflectedAction_UnityEngine_RaycastHit : NodeCanvas.Framework.Internal.ReflectedAction<UnityEngine.RaycastHit>
        {
            public NodeCanvas_Framework_Internal_ReflectedAction_UnityEngine_RaycastHit() {}
        }

        private class NodeCanvas_Framework_Internal_ReflectedAction_UnityEngine_RaycastHit2D : NodeCanvas.Framework.Internal.ReflectedAction<UnityEngine.RaycastHit2D>
        {
            public NodeCanvas_Framework_Internal_ReflectedAction_UnityEngine_RaycastHit2D() {}
        }

        /// <summary>
        /// Ray is a value type made of an origin and a direction. It gets its own entry because
        /// generic code generated for RaycastHit or any other struct cannot be reused for Ray.
        /// </summary>
        private class NodeCanvas_Framework_Internal_ReflectedAction_UnityEngine_Ray : NodeCanvas.Framework.Internal.ReflectedAction<UnityEngine.Ray>
        {
            public NodeCanvas_Framework_Internal_ReflectedAction_UnityEngine_Ray() {}
        }

        /// <summary>
        /// UnityEngine.Space is an enum. ReflectedAction&lt;Space&gt; is a different constructed
        /// type from ReflectedAction&lt;Int32&gt;, even though enums are stored as integers, so it
        /// is declared separately.
        /// </summary>
        private class NodeCanvas_Framework_Internal_ReflectedAction_UnityEngine_Space : NodeCanvas.Framework.Internal.ReflectedAction<UnityEngine.Space>
        {
            public NodeCanvas_Framework_Internal_ReflectedAction_UnityEngine_Space() {}
        }

        /// <summary>
        /// Full CLR names are used even for built-in types: bool, float and int appear as
        /// System_Boolean, System_Single and System_Int32, matching this System.DateTime entry.
        /// Each suffix can therefore be derived mechanically from the type's namespace and name.
        /// </summary>
        private class NodeCanvas_Framework_Internal_ReflectedAction_System_DateTime : NodeCanvas.Framework.Internal.ReflectedAction<System.DateTime>
        {
            public NodeCanvas_Framework_Internal_ReflectedAction_System_DateTime() {}
        }

        /// <summary>
        /// LayerMask closes the ReflectedAction, ReflectedFunction, AddElementToDictionary,
        /// AddElementToList and GetDictionaryElement groups. Because every group uses the same
        /// order, an entry missing from a group can be spotted by comparing that group with its
        /// neighbor line by line.
        /// </summary>
        private class NodeCanvas_Framework_Internal_ReflectedAction_UnityEngine_LayerMask : NodeCanvas.Framework.Internal.ReflectedAction<UnityEngine.LayerMask>
        {
            public NodeCanvas_Framework_Internal_ReflectedAction_UnityEngine_LayerMask() {}
        }

        /// <summary>
        /// ReflectedFunction&lt;T&gt; entries start here and cover 21 type arguments, from
        /// System.Boolean through LayerMask. ReflectedAction and ReflectedFunction each need their
        /// own entries because they are separate generic type definitions, so an instantiation of
        /// one never supplies code for the other.
        /// </summary>
        private class NodeCanvas_Framework_Internal_ReflectedFunction_System_Boolean : NodeCanvas.Framework.Internal.ReflectedFunction<System.Boolean>
        {
            /// <summary>
            /// No member is overridden, so this class inherits all behavior of
            /// ReflectedFunction&lt;Boolean&gt;. Declaring the subclass is what brings the closed
            /// base type into the compiled output.
            /// </summary>
            public NodeCanvas_Framework_Internal_ReflectedFunction_System_Boolean() {}
        }

        private class NodeCanvas_Framework_Internal_ReflectedFunction_System_Single : NodeCanvas.Framework.Internal.ReflectedFunction<System.Single>
        {
            public NodeCanvas_Framework_Internal_ReflectedFunction_System_Single() {}
        }

        private class NodeCanvas_Framework_Internal_ReflectedFunction_System_Int32 : NodeCanvas.Framework.Internal.ReflectedFunction<System.Int32>
        {
            public NodeCanvas_Framework_Internal_ReflectedFunction_System_Int32() {}
        }

        /// <summary>
        /// Vector2, Vector3 and Vector4 are separate structs holding two, three and four floats.
        /// Each needs its own entry, since generic code built for one struct layout cannot serve
        /// another.
        /// </summary>
        private class NodeCanvas_Framework_Internal_ReflectedFunction_UnityEngine_Vector2 : NodeCanvas.Framework.Internal.ReflectedFunction<UnityEngine.Vector2>
        {
            public NodeCanvas_Framework_Internal_ReflectedFunction_UnityEngine_Vector2() {}
        }

        private class NodeCanvas_Framework_Internal_ReflectedFunction_UnityEngine_Vector3 : NodeCanvas.Framework.Internal.ReflectedFunction<UnityEngine.Vector3>
        {
            public NodeCanvas_Framework_Internal_ReflectedFunction_UnityEngine_Vector3() {}
        }

        private class NodeCanvas_Framework_Internal_ReflectedFunction_UnityEngine_Vector4 : NodeCanvas.Framework.Internal.ReflectedFunction<UnityEngine.Vector4>
        {
            public NodeCanvas_Framework_Internal_ReflectedFunction_UnityEngine_Vector4() {}
        }

        private class NodeCanvas_Framework_Internal_ReflectedFunction_UnityEngine_Quaternion : NodeCanvas.Framework.Internal.ReflectedFunction<UnityEngine.Quaternion>
        {
            public NodeCanvas_Framework_Internal_ReflectedFunction_UnityEngine_Quaternion() {}
        }

        /// <summary>
        /// Keyframe, Bounds, Color and Rect are all Unity structs. Each is its own instantiation
        /// and shares no generic code with the vector types above, even though all of them are
        /// built from floats.
        /// </summary>
        private class NodeCanvas_Framework_Internal_ReflectedFunction_UnityEngine_Keyframe : NodeCanvas.Framework.Internal.ReflectedFunction<UnityEngine.Keyframe>
        {
            public NodeCanvas_Framework_Internal_ReflectedFunction_UnityEngine_Keyframe() {}
        }

        private class NodeCanvas_Framework_Internal_ReflectedFunction_UnityEngine_Bounds : NodeCanvas.Framework.Internal.ReflectedFunction<UnityEngine.Bounds>
        {
            public NodeCanvas_Framework_Internal_ReflectedFunction_UnityEngine_Bounds() {}
        }

        private class NodeCanvas_Framework_Internal_ReflectedFunction_UnityEngine_Color : NodeCanvas.Framework.Internal.ReflectedFunction<UnityEngine.Color>
        {
            public NodeCanvas_Framework_Internal_ReflectedFunction_UnityEngine_Color() {}
        }

        private class NodeCanvas_Framework_Internal_ReflectedFunction_UnityEngine_Rect : NodeCanvas.Framework.Internal.ReflectedFunction<UnityEngine.Rect>
        {
            public NodeCanvas_Framework_Internal_ReflectedFunction_UnityEngine_Rect() {}
        }

        private class NodeCanvas_Framework_Internal_ReflectedFunction_UnityEngine_ContactPoint : NodeCanvas.Framework.Internal.ReflectedFunction<UnityEngine.ContactPoint>
        {
            public NodeCanvas_Framework_Internal_ReflectedFunction_UnityEngine_ContactPoint() {}
        }

        private class NodeCanvas_Framework_Internal_ReflectedFunction_UnityEngine_ContactPoint2D : NodeCanvas.Framework.Internal.ReflectedFunction<UnityEngine.ContactPoint2D>
        {
            public NodeCanvas_Framework_Internal_ReflectedFunction_UnityEngine_ContactPoint2D() {}
        }

        private class NodeCanvas_Framework_Internal_ReflectedFunction_UnityEngine_Collision : NodeCanvas.Framework.Internal.ReflectedFunction<UnityEngine.Collision>
        {
            public NodeCanvas_Framework_Internal_ReflectedFunction_UnityEngine_Collision() {}
        }

        /// <summary>
        /// Collision2D is a reference type, like Collision above. It still gets an explicit entry,
        /// so the list stays identical to the other groups.
        /// </summary>
        private class NodeCanvas_Framework_Internal_ReflectedFunction_UnityEngine_Collision2D : NodeCanvas.Framework.Internal.ReflectedFunction<UnityEngine.Collision2D>
        {
            public NodeCanvas_Framework_Internal_ReflectedFunction_UnityEngine_Collision2D() {}
        }

        private class NodeCanvas_Framework_Internal_ReflectedFunction_UnityEngine_RaycastHit : NodeCanvas.Framework.Internal.ReflectedFunction<UnityEngine.RaycastHit>
        {
            public NodeCanvas_Framework_Internal_ReflectedFunction_UnityEngine_RaycastHit() {}
        }

        private class NodeCanvas_Framework_Internal_ReflectedFunction_UnityEngine_RaycastHit2D : NodeCanvas.Framework.Internal.ReflectedFunction<UnityEngine.RaycastHit2D>
        {
            public NodeCanvas_Framework_Internal_ReflectedFunction_UnityEngine_RaycastHit2D() {}
        }

        private class NodeCanvas_Framework_Internal_ReflectedFunction_UnityEngine_Ray : NodeCanvas.Framework.Internal.ReflectedFunction<UnityEngine.Ray>
        {
            public NodeCanvas_Framework_Internal_ReflectedFunction_UnityEngine_Ray() {}
        }

        private class NodeCanvas_Framework_Internal_ReflectedFunction_UnityEngine_Space : NodeCanvas.Framework.Internal.ReflectedFunction<UnityEngine.Space>
        {
            public NodeCanvas_Framework_Internal_ReflectedFunction_UnityEngine_Space() {}
        }

        private class NodeCanvas_Framework_Internal_ReflectedFunction_System_DateTime : NodeCanvas.Framework.Internal.ReflectedFunction<System.DateTime>
        {
            public NodeCanvas_Framework_Internal_ReflectedFunction_System_DateTime() {}
        }

        /// <summary>
        /// LayerMask wraps an integer bit mask, but as a struct it is a different type argument
        /// from Int32. ReflectedFunction&lt;LayerMask&gt; and ReflectedFunction&lt;Int32&gt;
        /// therefore each need an entry.
        /// </summary>
        private class NodeCanvas_Framework_Internal_ReflectedFunction_UnityEngine_LayerMask : NodeCanvas.Framework.Internal.ReflectedFunction<UnityEngine.LayerMask>
        {
            public NodeCanvas_Framework_Internal_ReflectedFunction_UnityEngine_LayerMask() {}
        }

        /// <summary>
        /// AddElementToDictionary&lt;T&gt; entries begin here and repeat the 21 type arguments of
        /// the ReflectedFunction group in the same order. Only T varies between entries, so
        /// supporting a new type for this task takes one more class here, named by the same scheme.
        /// </summary>
        private class NodeCanvas_Tasks_Actions_AddElementToDictionary_System_Boolean : NodeCanvas.Tasks.Actions.AddElementToDictionary<System.Boolean>
        {
            public NodeCanvas_Tasks_Actions_AddElementToDictionary_System_Boolean() {}
        }

        private class NodeCanvas_Tasks_Actions_AddElementToDictionary_System_Single : NodeCanvas.Tasks.Actions.AddElementToDictionary<System.Single>
        {
            public NodeCanvas_Tasks_Actions_AddElementToDictionary_System_Single() {}
        }

        private class NodeCanvas_Tasks_Actions_AddElementToDictionary_System_Int32 : NodeCanvas.Tasks.Actions.AddElementToDictionary<System.Int32>
        {
            public NodeCanvas_Tasks_Actions_AddElementToDictionary_System_Int32() {}
        }

        private class NodeCanvas_Tasks_Actions_AddElementToDictionary_UnityEngine_Vector2 : NodeCanvas.Tasks.Actions.AddElementToDictionary<UnityEngine.Vector2>
        {
            public NodeCanvas_Tasks_Actions_AddElementToDictionary_UnityEngine_Vector2() {}
        }

        private class NodeCanvas_Tasks_Actions_AddElementToDictionary_UnityEngine_Vector3 : NodeCanvas.Tasks.Actions.AddElementToDictionary<UnityEngine.Vector3>
        {
            public NodeCanvas_Tasks_Actions_AddElementToDictionary_UnityEngine_Vector3() {}
        }

        private class NodeCanvas_Tasks_Actions_AddElementToDictionary_UnityEngine_Vector4 : NodeCanvas.Tasks.Actions.AddElementToDictionary<UnityEngine.Vector4>
        {
            public NodeCanvas_Tasks_Actions_AddElementToDictionary_UnityEngine_Vector4() {}
        }

        private class NodeCanvas_Tasks_Actions_AddElementToDictionary_UnityEngine_Quaternion : NodeCanvas.Tasks.Actions.AddElementToDictionary<UnityEngine.Quaternion>
        {
            public NodeCanvas_Tasks_Actions_AddElementToDictionary_UnityEngine_Quaternion() {}
        }

        private class NodeCanvas_Tasks_Actions_AddElementToDictionary_UnityEngine_Keyframe : NodeCanvas.Tasks.Actions.AddElementToDictionary<UnityEngine.Keyframe>
        {
            public NodeCanvas_Tasks_Actions_AddElementToDictionary_UnityEngine_Keyframe() {}
        }

        private class NodeCanvas_Tasks_Actions_AddElementToDictionary_UnityEngine_Bounds : NodeCanvas.Tasks.Actions.AddElementToDictionary<UnityEngine.Bounds>
        {
            public NodeCanvas_Tasks_Actions_AddElementToDictionary_UnityEngine_Bounds() {}
        }

        private class NodeCanvas_Tasks_Actions_AddElementToDictionary_UnityEngine_Color : NodeCanvas.Tasks.Actions.AddElementToDictionary<UnityEngine.Color>
        {
            public NodeCanvas_Tasks_Actions_AddElementToDictionary_UnityEngine_Color() {}
        }

        private class NodeCanvas_Tasks_Actions_AddElementToDictionary_UnityEngine_Rect : NodeCanvas.Tasks.Actions.AddElementToDictionary<UnityEngine.Rect>
        {
            public NodeCanvas_Tasks_Actions_AddElementToDictionary_UnityEngine_Rect() {}
        }

        private class NodeCanvas_Tasks_Actions_AddElementToDictionary_UnityEngine_ContactPoint : NodeCanvas.Tasks.Actions.AddElementToDictionary<UnityEngine.ContactPoint>
        {
            public NodeCanvas_Tasks_Actions_AddElementToDictionary_UnityEngine_ContactPoint() {}
        }

        private class NodeCanvas_Tasks_Actions_AddElementToDictionary_UnityEngine_ContactPoint2D : NodeCanvas.Tasks.Actions.AddElementToDictionary<UnityEngine.ContactPoint2D>
        {
            public NodeCanvas_Tasks_Actions_AddElementToDictionary_UnityEngine_ContactPoint2D() {}
        }

        /// <summary>
        /// Collision is the first reference-type argument in this group. default(Collision) is
        /// null, while the default of every struct argument around it is a zero-filled value.
        /// </summary>
        private class NodeCanvas_Tasks_Actions_AddElementToDictionary_UnityEngine_Collision : NodeCanvas.Tasks.Actions.AddElementToDictionary<UnityEngine.Collision>
        {
            public NodeCanvas_Tasks_Actions_AddElementToDictionary_UnityEngine_Collision() {}
        }

        private class NodeCanvas_Tasks_Actions_AddElementToDictionary_UnityEngine_Collision2D : NodeCanvas.Tasks.Actions.AddElementToDictionary<UnityEngine.Collision2D>
        {
            public NodeCanvas_Tasks_Actions_AddElementToDictionary_UnityEngine_Collision2D() {}
        }

        private class NodeCanvas_Tasks_Actions_AddElementToDictionary_UnityEngine_RaycastHit : NodeCanvas.Tasks.Actions.AddElementToDictionary<UnityEngine.RaycastHit>
        {
            public NodeCanvas_Tasks_Actions_AddElementToDictionary_UnityEngine_RaycastHit() {}
        }

        private class NodeCanvas_Tasks_Actions_AddElementToDictionary_UnityEngine_RaycastHit2D : NodeCanvas.Tasks.Actions.AddElementToDictionary<UnityEngine.RaycastHit2D>
        {
            public NodeCanvas_Tasks_Actions_AddElementToDictionary_UnityEngine_RaycastHit2D() {}
        }

        private class NodeCanvas_Tasks_Actions_AddElementToDictionary_UnityEngine_Ray : NodeCanvas.Tasks.Actions.AddElementToDictionary<UnityEngine.Ray>
        {
            public NodeCanvas_Tasks_Actions_AddElementToDictionary_UnityEngine_Ray() {}
        }

        private class NodeCanvas_Tasks_Actions_AddElementToDictionary_UnityEngine_Space : NodeCanvas.Tasks.Actions.AddElementToDictionary<UnityEngine.Space>
        {
            public NodeCanvas_Tasks_Actions_AddElementToDictionary_UnityEngine_Space() {}
        }

        private class NodeCanvas_Tasks_Actions_AddElementToDictionary_System_DateTime : NodeCanvas.Tasks.Actions.AddElementToDictionary<System.DateTime>
        {
            public NodeCanvas_Tasks_Actions_AddElementToDictionary_System_DateTime() {}
        }

        private class NodeCanvas_Tasks_Actions_AddElementToDictionary_UnityEngine_LayerMask : NodeCanvas.Tasks.Actions.AddElementToDictionary<UnityEngine.LayerMask>
        {
            public NodeCanvas_Tasks_Actions_AddElementToDictionary_UnityEngine_LayerMask() {}
        }

        /// <summary>
        /// AddElementToList&lt;T&gt; entries cover the same 21 arguments again.
        /// AddElementToList&lt;Bounds&gt; and AddElementToDictionary&lt;Bounds&gt; are unrelated
        /// constructed types, so an entry in one group does nothing for the other.
        /// </summary>
        private class NodeCanvas_Tasks_Actions_AddElementToList_System_Boolean : NodeCanvas.Tasks.Actions.AddElementToList<System.Boolean>
        {
            public NodeCanvas_Tasks_Actions_AddElementToList_System_Boolean() {}
        }

        private class NodeCanvas_Tasks_Actions_AddElementToList_System_Single : NodeCanvas.Tasks.Actions.AddElementToList<System.Single>
        {
            public NodeCanvas_Tasks_Actions_AddElementToList_System_Single() {}
        }

        private class NodeCanvas_Tasks_Actions_AddElementToList_System_Int32 : NodeCanvas.Tasks.Actions.AddElementToList<System.Int32>
        {
            public NodeCanvas_Tasks_Actions_AddElementToList_System_Int32() {}
        }

        private class NodeCanvas_Tasks_Actions_AddElementToList_UnityEngine_Vector2 : NodeCanvas.Tasks.Actions.AddElementToList<UnityEngine.Vector2>
        {
            public NodeCanvas_Tasks_Actions_AddElementToList_UnityEngine_Vector2() {}
        }

        private class NodeCanvas_Tasks_Actions_AddElementToList_UnityEngine_Vector3 : NodeCanvas.Tasks.Actions.AddElementToList<UnityEngine.Vector3>
        {
            public NodeCanvas_Tasks_Actions_AddElementToList_UnityEngine_Vector3() {}
        }

        private class NodeCanvas_Tasks_Actions_AddElementToList_UnityEngine_Vector4 : NodeCanvas.Tasks.Actions.AddElementToList<UnityEngine.Vector4>
        {
            public NodeCanvas_Tasks_Actions_AddElementToList_UnityEngine_Vector4() {}
        }

        private class NodeCanvas_Tasks_Actions_AddElementToList_UnityEngine_Quaternion : NodeCanvas.Tasks.Actions.AddElementToList<UnityEngine.Quaternion>
        {
            public NodeCanvas_Tasks_Actions_AddElementToList_UnityEngine_Quaternion() {}
        }

        private class NodeCanvas_Tasks_Actions_AddElementToList_UnityEngine_Keyframe : NodeCanvas.Tasks.Actions.AddElementToList<UnityEngine.Keyframe>
        {
            public NodeCanvas_Tasks_Actions_AddElementToList_UnityEngine_Keyframe() {}
        }

        private class NodeCanvas_Tasks_Actions_AddElementToList_UnityEngine_Bounds : NodeCanvas.Tasks.Actions.AddElementToList<UnityEngine.Bounds>
        {
            public NodeCanvas_Tasks_Actions_AddElementToList_UnityEngine_Bounds() {}
        }

        private class NodeCanvas_Tasks_Actions_AddElementToList_UnityEngine_Color : NodeCanvas.Tasks.Actions.AddElementToList<UnityEngine.Color>
        {
            public NodeCanvas_Tasks_Actions_AddElementToList_UnityEngine_Color() {}
        }

        private class NodeCanvas_Tasks_Actions_AddElementToList_UnityEngine_Rect : NodeCanvas.Tasks.Actions.AddElementToList<UnityEngine.Rect>
        {
            public NodeCanvas_Tasks_Actions_AddElementToList_UnityEngine_Rect() {}
        }

        private class NodeCanvas_Tasks_Actions_AddElementToList_UnityEngine_ContactPoint : NodeCanvas.Tasks.Actions.AddElementToList<UnityEngine.ContactPoint>
        {
            public NodeCanvas_Tasks_Actions_AddElementToList_UnityEngine_ContactPoint() {}
        }

        private class NodeCanvas_Tasks_Actions_AddElementToList_UnityEngine_ContactPoint2D : NodeCanvas.Tasks.Actions.AddElementToList<UnityEngine.ContactPoint2D>
        {
            public NodeCanvas_Tasks_Actions_AddElementToList_UnityEngine_ContactPoint2D() {}
        }

        private class NodeCanvas_Tasks_Actions_AddElementToList_UnityEngine_Collision : NodeCanvas.Tasks.Actions.AddElementToList<UnityEngine.Collision>
        {
            public NodeCanvas_Tasks_Actions_AddElementToList_UnityEngine_Collision() {}
        }

        private class NodeCanvas_Tasks_Actions_AddElementToList_UnityEngine_Collision2D : NodeCanvas.Tasks.Actions.AddElementToList<UnityEngine.Collision2D>
        {
            public NodeCanvas_Tasks_Actions_AddElementToList_UnityEngine_Collision2D() {}
        }

        /// <summary>
        /// RaycastHit and RaycastHit2D are unrelated structs, so AddElementToList&lt;RaycastHit&gt;
        /// and the RaycastHit2D entry next to it are independent instantiations, and neither covers
        /// the other.
        /// </summary>
        private class NodeCanvas_Tasks_Actions_AddElementToList_UnityEngine_RaycastHit : NodeCanvas.Tasks.Actions.AddElementToList<UnityEngine.RaycastHit>
        {
            public NodeCanvas_Tasks_Actions_AddElementToList_UnityEngine_RaycastHit() {}
        }

        private class NodeCanvas_Tasks_Actions_AddElementToList_UnityEngine_RaycastHit2D : NodeCanvas.Tasks.Actions.AddElementToList<UnityEngine.RaycastHit2D>
        {
            public NodeCanvas_Tasks_Actions_AddElementToList_UnityEngine_RaycastHit2D() {}
        }

        private class NodeCanvas_Tasks_Actions_AddElementToList_UnityEngine_Ray : NodeCanvas.Tasks.Actions.AddElementToList<UnityEngine.Ray>
        {
            public NodeCanvas_Tasks_Actions_AddElementToList_UnityEngine_Ray() {}
        }

        private class NodeCanvas_Tasks_Actions_AddElementToList_UnityEngine_Space : NodeCanvas.Tasks.Actions.AddElementToList<UnityEngine.Space>
        {
            public NodeCanvas_Tasks_Actions_AddElementToList_UnityEngine_Space() {}
        }

        private class NodeCanvas_Tasks_Actions_AddElementToList_System_DateTime : NodeCanvas.Tasks.Actions.AddElementToList<System.DateTime>
        {
            public NodeCanvas_Tasks_Actions_AddElementToList_System_DateTime() {}
        }

        private class NodeCanvas_Tasks_Actions_AddElementToList_UnityEngine_LayerMask : NodeCanvas.Tasks.Actions.AddElementToList<UnityEngine.LayerMask>
        {
            public NodeCanvas_Tasks_Actions_AddElementToList_UnityEngine_LayerMask() {}
        }

        /// <summary>
        /// GetDictionaryElement&lt;T&gt; entries close over the same 21 arguments. A gap in this
        /// list does not show in the editor, where Mono's JIT builds generic instantiations on
        /// demand; it matters only in an ahead-of-time build.
        /// </summary>
        private class NodeCanvas_Tasks_Actions_GetDictionaryElement_System_Boolean : NodeCanvas.Tasks.Actions.GetDictionaryElement<System.Boolean>
        {
            public NodeCanvas_Tasks_Actions_GetDictionaryElement_System_Boolean() {}
        }

        private class NodeCanvas_Tasks_Actions_GetDictionaryElement_System_Single : NodeCanvas.Tasks.Actions.GetDictionaryElement<System.Single>
        {
            public NodeCanvas_Tasks_Actions_GetDictionaryElement_System_Single() {}
        }

        private class NodeCanvas_Tasks_Actions_GetDictionaryElement_System_Int32 : NodeCanvas.Tasks.Actions.GetDictionaryElement<System.Int32>
        {
            public NodeCanvas_Tasks_Actions_GetDictionaryElement_System_Int32() {}
        }

        private class NodeCanvas_Tasks_Actions_GetDictionaryElement_UnityEngine_Vector2 : NodeCanvas.Tasks.Actions.GetDictionaryElement<UnityEngine.Vector2>
        {
            public NodeCanvas_Tasks_Actions_GetDictionaryElement_UnityEngine_Vector2() {}
        }

        private class NodeCanvas_Tasks_Actions_GetDictionaryElement_UnityEngine_Vector3 : NodeCanvas.Tasks.Actions.GetDictionaryElement<UnityEngine.Vector3>
        {
            public NodeCanvas_Tasks_Actions_GetDictionaryElement_UnityEngine_Vector3() {}
        }

        private class NodeCanvas_Tasks_Actions_GetDictionaryElement_UnityEngine_Vector4 : NodeCanvas.Tasks.Actions.GetDictionaryElement<UnityEngine.Vector4>
        {
            public NodeCanvas_Tasks_Actions_GetDictionaryElement_UnityEngine_Vector4() {}
        }

        private class NodeCanvas_Tasks_Actions_GetDictionaryElement_UnityEngine_Quaternion : NodeCanvas.Tasks.Actions.GetDictionaryElement<UnityEngine.Quaternion>
        {
            public NodeCanvas_Tasks_Actions_GetDictionaryElement_UnityEngine_Quaternion() {}
        }

        private class NodeCanvas_Tasks_Actions_GetDictionaryElement_UnityEngine_Keyframe : NodeCanvas.Tasks.Actions.GetDictionaryElement<UnityEngine.Keyframe>
        {
            public NodeCanvas_Tasks_Actions_GetDictionaryElement_UnityEngine_Keyframe() {}
        }

        private class NodeCanvas_Tasks_Actions_GetDictionaryElement_UnityEngine_Bounds : NodeCanvas.Tasks.Actions.GetDictionaryElement<UnityEngine.Bounds>
        {
            public NodeCanvas_Tasks_Actions_GetDictionaryElement_UnityEngine_Bounds() {}
        }

        private class NodeCanvas_Tasks_Actions_GetDictionaryElement_UnityEngine_Color : NodeCanvas.Tasks.Actions.GetDictionaryElement<UnityEngine.Color>
        {
            public NodeCanvas_Tasks_Actions_GetDictionaryElement_UnityEngine_Color() {}
        }

        private class NodeCanvas_Tasks_Actions_GetDictionaryElement_UnityEngine_Rect : NodeCanvas.Tasks.Actions.GetDictionaryElement<UnityEngine.Rect>
        {
            public NodeCanvas_Tasks_Actions_GetDictionaryElement_UnityEngine_Rect() {}
        }

        private class NodeCanvas_Tasks_Actions_GetDictionaryElement_UnityEngine_ContactPoint : NodeCanvas.Tasks.Actions.GetDictionaryElement<UnityEngine.ContactPoint>
        {
            public NodeCanvas_Tasks_Actions_GetDictionaryElement_UnityEngine_ContactPoint() {}
        }

        private class NodeCanvas_Tasks_Actions_GetDictionaryElement_UnityEngine_ContactPoint2D : NodeCanvas.Tasks.Actions.GetDictionaryElement<UnityEngine.ContactPoint2D>
        {
            public NodeCanvas_Tasks_Actions_GetDictionaryElement_UnityEngine_ContactPoint2D() {}
        }

        private class NodeCanvas_Tasks_Actions_GetDictionaryElement_UnityEngine_Collision : NodeCanvas.Tasks.Actions.GetDictionaryElement<UnityEngine.Collision>
        {
            public NodeCanvas_Tasks_Actions_GetDictionaryElement_UnityEngine_Collision() {}
        }

        private class NodeCanvas_Tasks_Actions_GetDictionaryElement_UnityEngine_Collision2D : NodeCanvas.Tasks.Actions.GetDictionaryElement<UnityEngine.Collision2D>
        {
            public NodeCanvas_Tasks_Actions_GetDictionaryElement_UnityEngine_Collision2D() {}
        }

        private class NodeCanvas_Tasks_Actions_GetDictionaryElement_UnityEngine_RaycastHit : NodeCanvas.Tasks.Actions.GetDictionaryElement<UnityEngine.RaycastHit>
        {
            public NodeCanvas_Tasks_Actions_GetDictionaryElement_UnityEngine_RaycastHit() {}
        }

        private class NodeCanvas_Tasks_Actions_GetDictionaryElement_UnityEngine_RaycastHit2D : NodeCanvas.Tasks.Actions.GetDictionaryElement<UnityEngine.RaycastHit2D>
        {
            public NodeCanvas_Tasks_Actions_GetDictionaryElement_UnityEngine_RaycastHit2D() {}
        }

        private class NodeCanvas_Tasks_Actions_GetDictionaryElement_UnityEngine_Ray : NodeCanvas.Tasks.Actions.GetDictionaryElement<UnityEngine.Ray>
        {
            public NodeCanvas_Tasks_Actions_GetDictionaryElement_UnityEngine_Ray() {}
        }

        private class NodeCanvas_Tasks_Actions_GetDictionaryElement_UnityEngine_Space : NodeCanvas.Tasks.Actions.GetDictionaryElement<UnityEngine.Space>
        {
            public NodeCanvas_Tasks_Actions_GetDictionaryElement_UnityEngine_Space() {}
        }

        private class NodeCanvas_Tasks_Actions_GetDictionaryElement_System_DateTime : NodeCanvas.Tasks.Actions.GetDictionaryElement<System.DateTime>
        {
            public NodeCanvas_Tasks_Actions_GetDictionaryElement_System_DateTime() {}
        }

        private class NodeCanvas_Tasks_Actions_GetDictionaryElement_UnityEngine_LayerMask : NodeCanvas.Tasks.Actions.GetDictionaryElement<UnityEngine.LayerMask>
        {
            public NodeCanvas_Tasks_Actions_GetDictionaryElement_UnityEngine_LayerMask() {}
        }

        /// <summary>
        /// GetIndexOfElement&lt;T&gt; entries run from System.Boolean through
        /// UnityEngine.ContactPoint, twelve arguments in the shared order. In an AOT build, each
        /// type used as T with this task relies on a declaration like these.
        /// </summary>
        private class NodeCanvas_Tasks_Actions_GetIndexOfElement_System_Boolean : NodeCanvas.Tasks.Actions.GetIndexOfElement<System.Boolean>
        {
            public NodeCanvas_Tasks_Actions_GetIndexOfElement_System_Boolean() {}
        }

        private class NodeCanvas_Tasks_Actions_GetIndexOfElement_System_Single : NodeCanvas.Tasks.Actions.GetIndexOfElement<System.Single>
        {
            public NodeCanvas_Tasks_Actions_GetIndexOfElement_System_Single() {}
        }

        private class NodeCanvas_Tasks_Actions_GetIndexOfElement_System_Int32 : NodeCanvas.Tasks.Actions.GetIndexOfElement<System.Int32>
        {
            public NodeCanvas_Tasks_Actions_GetIndexOfElement_System_Int32() {}
        }

        private class NodeCanvas_Tasks_Actions_GetIndexOfElement_UnityEngine_Vector2 : NodeCanvas.Tasks.Actions.GetIndexOfElement<UnityEngine.Vector2>
        {
            public NodeCanvas_Tasks_Actions_GetIndexOfElement_UnityEngine_Vector2() {}
        }

        private class NodeCanvas_Tasks_Actions_GetIndexOfElement_UnityEngine_Vector3 : NodeCanvas.Tasks.Actions.GetIndexOfElement<UnityEngine.Vector3>
        {
            public NodeCanvas_Tasks_Actions_GetIndexOfElement_UnityEngine_Vector3() {}
        }

        private class NodeCanvas_Tasks_Actions_GetIndexOfElement_UnityEngine_Vector4 : NodeCanvas.Tasks.Actions.GetIndexOfElement<UnityEngine.Vector4>
        {
            public NodeCanvas_Tasks_Actions_GetIndexOfElement_UnityEngine_Vector4() {}
        }

        /// <summary>
        /// Quaternion holds four floats like Vector4 but is a distinct struct, so
        /// GetIndexOfElement&lt;Quaternion&gt; and GetIndexOfElement&lt;Vector4&gt; need separate
        /// entries.
        /// </summary>
        private class NodeCanvas_Tasks_Actions_GetIndexOfElement_UnityEngine_Quaternion : NodeCanvas.Tasks.Actions.GetIndexOfElement<UnityEngine.Quaternion>
        {
            public NodeCanvas_Tasks_Actions_GetIndexOfElement_UnityEngine_Quaternion() {}
        }

        private class NodeCanvas_Tasks_Actions_GetIndexOfElement_UnityEngine_Keyframe : NodeCanvas.Tasks.Actions.GetIndexOfElement<UnityEngine.Keyframe>
        {
            public NodeCanvas_Tasks_Actions_GetIndexOfElement_UnityEngine_Keyframe() {}
        }

        private class NodeCanvas_Tasks_Actions_GetIndexOfElement_UnityEngine_Bounds : NodeCanvas.Tasks.Actions.GetIndexOfElement<UnityEngine.Bounds>
        {
            public NodeCanvas_Tasks_Actions_GetIndexOfElement_UnityEngine_Bounds() {}
        }

        private class NodeCanvas_Tasks_Actions_GetIndexOfElement_UnityEngine_Color : NodeCanvas.Tasks.Actions.GetIndexOfElement<UnityEngine.Color>
        {
            public NodeCanvas_Tasks_Actions_GetIndexOfElement_UnityEngine_Color() {}
        }

        private class NodeCanvas_Tasks_Actions_GetIndexOfElement_UnityEngine_Rect : NodeCanvas.Tasks.Actions.GetIndexOfElement<UnityEngine.Rect>
        {
            public NodeCanvas_Tasks_Actions_GetIndexOfElement_UnityEngine_Rect() {}
        }

        /// <summary>
        /// ContactPoint ends the GetIndexOfElement entries. Like every class here, it only derives
        /// from its closed base type and defines nothing of its own beyond the empty constructor.
        /// </summary>
        private class NodeCanvas_Tasks_Actions_GetIndexOfElement_UnityEngine_ContactPoint : NodeCanvas.Tasks.Actions.GetIndexOfElement<UnityEngine.ContactPoint>
        {
            public NodeCanvas_Tasks_Actions_GetIndexOfElement_UnityEngine_ContactPoint() {}
        }


    }
}
