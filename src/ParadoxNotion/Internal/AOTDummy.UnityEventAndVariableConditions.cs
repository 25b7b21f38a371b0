/*
 * Declares empty nested classes inside the partial AOTDummy class. Each one derives from a generic
 * condition type in NodeCanvas.Tasks.Conditions, closed over one concrete type argument. Because
 * each declaration names a closed constructed type as its base, the compiler records that exact
 * instantiation in the assembly, which gives ahead-of-time compilation such as IL2CPP a concrete
 * reference to generate code for. The classes add no members and hold no state, so only the base
 * type and the type argument of each row matter. Rows are grouped by generic base and, within a
 * group, follow one fixed order of type arguments.
 */
using UnityEngine;
using UnityEngine.Events;

namespace ParadoxNotion.Internal
{
    partial class AOTDummy
    {
        /// <summary>
        /// Each name is the base type's namespace and class name with dots turned into underscores,
        /// followed by the argument's namespace and name. For example,
        /// CheckEventValue&lt;UnityEngine.Rect&gt; becomes
        /// NodeCanvas_Tasks_Conditions_CheckEventValue_UnityEngine_Rect. Names must stay unique
        /// across every partial declaration of AOTDummy, because two nested types with the same
        /// name in one class do not compile.
        /// </summary>
        class NodeCanvas_Tasks_Conditions_CheckEventValue_UnityEngine_Rect : NodeCanvas.Tasks.Conditions.CheckEventValue<UnityEngine.Rect> { }
        /// <summary>
        /// Nested classes declared without an access modifier are private, so nothing outside
        /// AOTDummy can name these types. They take effect by being declared, not by being
        /// constructed or called.
        /// </summary>
        class NodeCanvas_Tasks_Conditions_CheckEventValue_UnityEngine_ContactPoint : NodeCanvas.Tasks.Conditions.CheckEventValue<UnityEngine.ContactPoint> { }
        class NodeCanvas_Tasks_Conditions_CheckEventValue_UnityEngine_ContactPoint2D : NodeCanvas.Tasks.Conditions.CheckEventValue<UnityEngine.ContactPoint2D> { }
        /// <summary>
        /// UnityEngine.Collision is a class, while most arguments here are structs or enums.
        /// Ahead-of-time compilers commonly share one body of generic code across reference-type
        /// arguments, whereas each value-type argument, such as Rect or ContactPoint, gets its own
        /// generated code.
        /// </summary>
        class NodeCanvas_Tasks_Conditions_CheckEventValue_UnityEngine_Collision : NodeCanvas.Tasks.Conditions.CheckEventValue<UnityEngine.Collision> { }
        /// <summary>
        /// Collision2D is also a reference type, like Collision two rows above. It still keeps its
        /// own row so that the closed type CheckEventValue&lt;Collision2D&gt; is named explicitly.
        /// </summary>
        class NodeCanvas_Tasks_Conditions_CheckEventValue_UnityEngine_Collision2D : NodeCanvas.Tasks.Conditions.CheckEventValue<UnityEngine.Collision2D> { }
        class NodeCanvas_Tasks_Conditions_CheckEventValue_UnityEngine_RaycastHit : NodeCanvas.Tasks.Conditions.CheckEventValue<UnityEngine.RaycastHit> { }
        class NodeCanvas_Tasks_Conditions_CheckEventValue_UnityEngine_RaycastHit2D : NodeCanvas.Tasks.Conditions.CheckEventValue<UnityEngine.RaycastHit2D> { }
        class NodeCanvas_Tasks_Conditions_CheckEventValue_UnityEngine_Ray : NodeCanvas.Tasks.Conditions.CheckEventValue<UnityEngine.Ray> { }
        /// <summary>
        /// UnityEngine.Space is an enum. Enum arguments are value types, so this closed type is a
        /// separate instantiation and is not shared with any reference-type argument.
        /// </summary>
        class NodeCanvas_Tasks_Conditions_CheckEventValue_UnityEngine_Space : NodeCanvas.Tasks.Conditions.CheckEventValue<UnityEngine.Space> { }
        /// <summary>
        /// System.DateTime comes from the core library rather than UnityEngine, which is why its
        /// name segment reads System_DateTime. Every base and argument in this file is written
        /// fully qualified, so the using directives do not change how any row resolves.
        /// </summary>
        class NodeCanvas_Tasks_Conditions_CheckEventValue_System_DateTime : NodeCanvas.Tasks.Conditions.CheckEventValue<System.DateTime> { }
        /// <summary>
        /// LayerMask ends this group. The same ordered list of arguments repeats in the groups
        /// below, so placing a new argument at the matching position in each group keeps the groups
        /// easy to compare row by row.
        /// </summary>
        class NodeCanvas_Tasks_Conditions_CheckEventValue_UnityEngine_LayerMask : NodeCanvas.Tasks.Conditions.CheckEventValue<UnityEngine.LayerMask> { }
        /// <summary>
        /// The CheckStaticCSharpEvent group holds all 21 arguments in the shared order, from
        /// Boolean through LayerMask. An empty class body gets an implicit constructor that calls
        /// the base's parameterless constructor. So each row compiles only while the base is not
        /// sealed, keeps an accessible parameterless constructor and leaves no abstract member
        /// unimplemented.
        /// </summary>
        class NodeCanvas_Tasks_Conditions_CheckStaticCSharpEvent_System_Boolean : NodeCanvas.Tasks.Conditions.CheckStaticCSharpEvent<System.Boolean> { }
        class NodeCanvas_Tasks_Conditions_CheckStaticCSharpEvent_System_Single : NodeCanvas.Tasks.Conditions.CheckStaticCSharpEvent<System.Single> { }
        class NodeCanvas_Tasks_Conditions_CheckStaticCSharpEvent_System_Int32 : NodeCanvas.Tasks.Conditions.CheckStaticCSharpEvent<System.Int32> { }
        class NodeCanvas_Tasks_Conditions_CheckStaticCSharpEvent_UnityEngine_Vector2 : NodeCanvas.Tasks.Conditions.CheckStaticCSharpEvent<UnityEngine.Vector2> { }
        class NodeCanvas_Tasks_Conditions_CheckStaticCSharpEvent_UnityEngine_Vector3 : NodeCanvas.Tasks.Conditions.CheckStaticCSharpEvent<UnityEngine.Vector3> { }
        class NodeCanvas_Tasks_Conditions_CheckStaticCSharpEvent_UnityEngine_Vector4 : NodeCanvas.Tasks.Conditions.CheckStaticCSharpEvent<UnityEngine.Vector4> { }
        class NodeCanvas_Tasks_Conditions_CheckStaticCSharpEvent_UnityEngine_Quaternion : NodeCanvas.Tasks.Conditions.CheckStaticCSharpEvent<UnityEngine.Quaternion> { }
        /// <summary>
        /// Keyframe is a struct, so like Vector2 through Quaternion above, it yields its own
        /// value-type instantiation of the base.
        /// </summary>
        class NodeCanvas_Tasks_Conditions_CheckStaticCSharpEvent_UnityEngine_Keyframe : NodeCanvas.Tasks.Conditions.CheckStaticCSharpEvent<UnityEngine.Keyframe> { }
        class NodeCanvas_Tasks_Conditions_CheckStaticCSharpEvent_UnityEngine_Bounds : NodeCanvas.Tasks.Conditions.CheckStaticCSharpEvent<UnityEngine.Bounds> { }
        class NodeCanvas_Tasks_Conditions_CheckStaticCSharpEvent_UnityEngine_Color : NodeCanvas.Tasks.Conditions.CheckStaticCSharpEvent<UnityEngine.Color> { }
        class NodeCanvas_Tasks_Conditions_CheckStaticCSharpEvent_UnityEngine_Rect : NodeCanvas.Tasks.Conditions.CheckStaticCSharpEvent<UnityEngine.Rect> { }
        class NodeCanvas_Tasks_Conditions_CheckStaticCSharpEvent_UnityEngine_ContactPoint : NodeCanvas.Tasks.Conditions.CheckStaticCSharpEvent<UnityEngine.ContactPoint> { }
        class NodeCanvas_Tasks_Conditions_CheckStaticCSharpEvent_UnityEngine_ContactPoint2D : NodeCanvas.Tasks.Conditions.CheckStaticCSharpEvent<UnityEngine.ContactPoint2D> { }
        /// <summary>
        /// In this group, Collision is again the reference-type argument. Any change to what
        /// CheckStaticCSharpEvent&lt;T&gt; requires of T must still accept it, or this row stops
        /// compiling.
        /// </summary>
        class NodeCanvas_Tasks_Conditions_CheckStaticCSharpEvent_UnityEngine_Collision : NodeCanvas.Tasks.Conditions.CheckStaticCSharpEvent<UnityEngine.Collision> { }
        class NodeCanvas_Tasks_Conditions_CheckStaticCSharpEvent_UnityEngine_Collision2D : NodeCanvas.Tasks.Conditions.CheckStaticCSharpEvent<UnityEngine.Collision2D> { }
        class NodeCanvas_Tasks_Conditions_CheckStaticCSharpEvent_UnityEngine_RaycastHit : NodeCanvas.Tasks.Conditions.CheckStaticCSharpEvent<UnityEngine.RaycastHit> { }
        class NodeCanvas_Tasks_Conditions_CheckStaticCSharpEvent_UnityEngine_RaycastHit2D : NodeCanvas.Tasks.Conditions.CheckStaticCSharpEvent<UnityEngine.RaycastHit2D> { }
        class NodeCanvas_Tasks_Conditions_CheckStaticCSharpEvent_UnityEngine_Ray : NodeCanvas.Tasks.Conditions.CheckStaticCSharpEvent<UnityEngine.Ray> { }
        class NodeCanvas_Tasks_Conditions_CheckStaticCSharpEvent_UnityEngine_Space : NodeCanvas.Tasks.Conditions.CheckStaticCSharpEvent<UnityEngine.Space> { }
        class NodeCanvas_Tasks_Conditions_CheckStaticCSharpEvent_System_DateTime : NodeCanvas.Tasks.Conditions.CheckStaticCSharpEvent<System.DateTime> { }
        class NodeCanvas_Tasks_Conditions_CheckStaticCSharpEvent_UnityEngine_LayerMask : NodeCanvas.Tasks.Conditions.CheckStaticCSharpEvent<UnityEngine.LayerMask> { }
        /// <summary>
        /// The CheckUnityEvent group repeats the same 21 arguments in the same order. A new
        /// argument added here must satisfy any constraint the base declares on its type parameter.
        /// Otherwise this single row fails and, with it, the whole partial class.
        /// </summary>
        class NodeCanvas_Tasks_Conditions_CheckUnityEvent_System_Boolean : NodeCanvas.Tasks.Conditions.CheckUnityEvent<System.Boolean> { }
        class NodeCanvas_Tasks_Conditions_CheckUnityEvent_System_Single : NodeCanvas.Tasks.Conditions.CheckUnityEvent<System.Single> { }
        class NodeCanvas_Tasks_Conditions_CheckUnityEvent_System_Int32 : NodeCanvas.Tasks.Conditions.CheckUnityEvent<System.Int32> { }
        class NodeCanvas_Tasks_Conditions_CheckUnityEvent_UnityEngine_Vector2 : NodeCanvas.Tasks.Conditions.CheckUnityEvent<UnityEngine.Vector2> { }
        class NodeCanvas_Tasks_Conditions_CheckUnityEvent_UnityEngine_Vector3 : NodeCanvas.Tasks.Conditions.CheckUnityEvent<UnityEngine.Vector3> { }
        class NodeCanvas_Tasks_Conditions_CheckUnityEvent_UnityEngine_Vector4 : NodeCanvas.Tasks.Conditions.CheckUnityEvent<UnityEngine.Vector4> { }
        class NodeCanvas_Tasks_Conditions_CheckUnityEvent_UnityEngine_Quaternion : NodeCanvas.Tasks.Conditions.CheckUnityEvent<UnityEngine.Quaternion> { }
        /// <summary>
        /// Keyframe and Bounds follow Quaternion here in the same order as in the other groups, so
        /// gaps or swaps show up when the group is compared with the rows above.
        /// </summary>
        class NodeCanvas_Tasks_Conditions_CheckUnityEvent_UnityEngine_Keyframe : NodeCanvas.Tasks.Conditions.CheckUnityEvent<UnityEngine.Keyframe> { }
        class NodeCanvas_Tasks_Conditions_CheckUnityEvent_UnityEngine_Bounds : NodeCanvas.Tasks.Conditions.CheckUnityEvent<UnityEngine.Bounds> { }
        class NodeCanvas_Tasks_Conditions_CheckUnityEvent_UnityEngine_Color : NodeCanvas.Tasks.Conditions.CheckUnityEvent<UnityEngine.Color> { }
        class NodeCanvas_Tasks_Conditions_CheckUnityEvent_UnityEngine_Rect : NodeCanvas.Tasks.Conditions.CheckUnityEvent<UnityEngine.Rect> { }
        class NodeCanvas_Tasks_Conditions_CheckUnityEvent_UnityEngine_ContactPoint : NodeCanvas.Tasks.Conditions.CheckUnityEvent<UnityEngine.ContactPoint> { }
        class NodeCanvas_Tasks_Conditions_CheckUnityEvent_UnityEngine_ContactPoint2D : NodeCanvas.Tasks.Conditions.CheckUnityEvent<UnityEngine.ContactPoint2D> { }
        class NodeCanvas_Tasks_Conditions_CheckUnityEvent_UnityEngine_Collision : NodeCanvas.Tasks.Conditions.CheckUnityEvent<UnityEngine.Collision> { }
        /// <summary>
        /// Collision2D is the second reference-type argument in the group, paired with Collision on
        /// the row before it, matching the arrangement in every other full group.
        /// </summary>
        class NodeCanvas_Tasks_Conditions_CheckUnityEvent_UnityEngine_Collision2D : NodeCanvas.Tasks.Conditions.CheckUnityEvent<UnityEngine.Collision2D> { }
        class NodeCanvas_Tasks_Conditions_CheckUnityEvent_UnityEngine_RaycastHit : NodeCanvas.Tasks.Conditions.CheckUnityEvent<UnityEngine.RaycastHit> { }
        class NodeCanvas_Tasks_Conditions_CheckUnityEvent_UnityEngine_RaycastHit2D : NodeCanvas.Tasks.Conditions.CheckUnityEvent<UnityEngine.RaycastHit2D> { }
        class NodeCanvas_Tasks_Conditions_CheckUnityEvent_UnityEngine_Ray : NodeCanvas.Tasks.Conditions.CheckUnityEvent<UnityEngine.Ray> { }
        class NodeCanvas_Tasks_Conditions_CheckUnityEvent_UnityEngine_Space : NodeCanvas.Tasks.Conditions.CheckUnityEvent<UnityEngine.Space> { }
        class NodeCanvas_Tasks_Conditions_CheckUnityEvent_System_DateTime : NodeCanvas.Tasks.Conditions.CheckUnityEvent<System.DateTime> { }
        class NodeCanvas_Tasks_Conditions_CheckUnityEvent_UnityEngine_LayerMask : NodeCanvas.Tasks.Conditions.CheckUnityEvent<UnityEngine.LayerMask> { }
        /// <summary>
        /// CheckUnityEventValue is a different generic base from CheckUnityEvent. Its closed types
        /// therefore need their own rows even though the 21 arguments match the group above one for
        /// one.
        /// </summary>
        class NodeCanvas_Tasks_Conditions_CheckUnityEventValue_System_Boolean : NodeCanvas.Tasks.Conditions.CheckUnityEventValue<System.Boolean> { }
        class NodeCanvas_Tasks_Conditions_CheckUnityEventValue_System_Single : NodeCanvas.Tasks.Conditions.CheckUnityEventValue<System.Single> { }
        class NodeCanvas_Tasks_Conditions_CheckUnityEventValue_System_Int32 : NodeCanvas.Tasks.Conditions.CheckUnityEventValue<System.Int32> { }
        class NodeCanvas_Tasks_Conditions_CheckUnityEventValue_UnityEngine_Vector2 : NodeCanvas.Tasks.Conditions.CheckUnityEventValue<UnityEngine.Vector2> { }
        class NodeCanvas_Tasks_Conditions_CheckUnityEventValue_UnityEngine_Vector3 : NodeCanvas.Tasks.Conditions.CheckUnityEventValue<UnityEngine.Vector3> { }
        class NodeCanvas_Tasks_Conditions_CheckUnityEventValue_UnityEngine_Vector4 : NodeCanvas.Tasks.Conditions.CheckUnityEventValue<UnityEngine.Vector4> { }
        class NodeCanvas_Tasks_Conditions_CheckUnityEventValue_UnityEngine_Quaternion : NodeCanvas.Tasks.Conditions.CheckUnityEventValue<UnityEngine.Quaternion> { }
        class NodeCanvas_Tasks_Conditions_CheckUnityEventValue_UnityEngine_Keyframe : NodeCanvas.Tasks.Conditions.CheckUnityEventValue<UnityEngine.Keyframe> { }
        class NodeCanvas_Tasks_Conditions_CheckUnityEventValue_UnityEngine_Bounds : NodeCanvas.Tasks.Conditions.CheckUnityEventValue<UnityEngine.Bounds> { }
        /// <summary>
        /// Color is a struct argument. Each value-type row in a group like this one names a
        /// separate closed type that would otherwise have no explicit declaration in this class.
        /// </summary>
        class NodeCanvas_Tasks_Conditions_CheckUnityEventValue_UnityEngine_Color : NodeCanvas.Tasks.Conditions.CheckUnityEventValue<UnityEngine.Color> { }
        class NodeCanvas_Tasks_Conditions_CheckUnityEventValue_UnityEngine_Rect : NodeCanvas.Tasks.Conditions.CheckUnityEventValue<UnityEngine.Rect> { }
        class NodeCanvas_Tasks_Conditions_CheckUnityEventValue_UnityEngine_ContactPoint : NodeCanvas.Tasks.Conditions.CheckUnityEventValue<UnityEngine.ContactPoint> { }
        class NodeCanvas_Tasks_Conditions_CheckUnityEventValue_UnityEngine_ContactPoint2D : NodeCanvas.Tasks.Conditions.CheckUnityEventValue<UnityEngine.ContactPoint2D> { }
        class NodeCanvas_Tasks_Conditions_CheckUnityEventValue_UnityEngine_Collision : NodeCanvas.Tasks.Conditions.CheckUnityEventValue<UnityEngine.Collision> { }
        /// <summary>
        /// Collision2D again appears as a reference-type argument, directly after Collision,
        /// keeping this group aligned with the earlier ones.
        /// </summary>
        class NodeCanvas_Tasks_Conditions_CheckUnityEventValue_UnityEngine_Collision2D : NodeCanvas.Tasks.Conditions.CheckUnityEventValue<UnityEngine.Collision2D> { }
        class NodeCanvas_Tasks_Conditions_CheckUnityEventValue_UnityEngine_RaycastHit : NodeCanvas.Tasks.Conditions.CheckUnityEventValue<UnityEngine.RaycastHit> { }
        class NodeCanvas_Tasks_Conditions_CheckUnityEventValue_UnityEngine_RaycastHit2D : NodeCanvas.Tasks.Conditions.CheckUnityEventValue<UnityEngine.RaycastHit2D> { }
        class NodeCanvas_Tasks_Conditions_CheckUnityEventValue_UnityEngine_Ray : NodeCanvas.Tasks.Conditions.CheckUnityEventValue<UnityEngine.Ray> { }
        class NodeCanvas_Tasks_Conditions_CheckUnityEventValue_UnityEngine_Space : NodeCanvas.Tasks.Conditions.CheckUnityEventValue<UnityEngine.Space> { }
        class NodeCanvas_Tasks_Conditions_CheckUnityEventValue_System_DateTime : NodeCanvas.Tasks.Conditions.CheckUnityEventValue<System.DateTime> { }
        /// <summary>
        /// LayerMask closes the CheckUnityEventValue group. At this point the group has the same 21
        /// rows as CheckStaticCSharpEvent and CheckUnityEvent.
        /// </summary>
        class NodeCanvas_Tasks_Conditions_CheckUnityEventValue_UnityEngine_LayerMask : NodeCanvas.Tasks.Conditions.CheckUnityEventValue<UnityEngine.LayerMask> { }
        /// <summary>
        /// The CheckVariable group again covers all 21 arguments in the shared order. As with every
        /// row here, renaming or moving the base type out of NodeCanvas.Tasks.Conditions means
        /// updating both the base reference and the generated-style name.
        /// </summary>
        class NodeCanvas_Tasks_Conditions_CheckVariable_System_Boolean : NodeCanvas.Tasks.Conditions.CheckVariable<System.Boolean> { }
        class NodeCanvas_Tasks_Conditions_CheckVariable_System_Single : NodeCanvas.Tasks.Conditions.CheckVariable<System.Single> { }
        class NodeCanvas_Tasks_Conditions_CheckVariable_System_Int32 : NodeCanvas.Tasks.Conditions.CheckVariable<System.Int32> { }
        class NodeCanvas_Tasks_Conditions_CheckVariable_UnityEngine_Vector2 : NodeCanvas.Tasks.Conditions.CheckVariable<UnityEngine.Vector2> { }
        class NodeCanvas_Tasks_Conditions_CheckVariable_UnityEngine_Vector3 : NodeCanvas.Tasks.Conditions.CheckVariable<UnityEngine.Vector3> { }
        class NodeCanvas_Tasks_Conditions_CheckVariable_UnityEngine_Vector4 : NodeCanvas.Tasks.Conditions.CheckVariable<UnityEngine.Vector4> { }
        class NodeCanvas_Tasks_Conditions_CheckVariable_UnityEngine_Quaternion : NodeCanvas.Tasks.Conditions.CheckVariable<UnityEngine.Quaternion> { }
        class NodeCanvas_Tasks_Conditions_CheckVariable_UnityEngine_Keyframe : NodeCanvas.Tasks.Conditions.CheckVariable<UnityEngine.Keyframe> { }
        class NodeCanvas_Tasks_Conditions_CheckVariable_UnityEngine_Bounds : NodeCanvas.Tasks.Conditions.CheckVariable<UnityEngine.Bounds> { }
        class NodeCanvas_Tasks_Conditions_CheckVariable_UnityEngine_Color : NodeCanvas.Tasks.Conditions.CheckVariable<UnityEngine.Color> { }
        class NodeCanvas_Tasks_Conditions_CheckVariable_UnityEngine_Rect : NodeCanvas.Tasks.Conditions.CheckVariable<UnityEngine.Rect> { }
        class NodeCanvas_Tasks_Conditions_CheckVariable_UnityEngine_ContactPoint : NodeCanvas.Tasks.Conditions.CheckVariable<UnityEngine.ContactPoint> { }
        class NodeCanvas_Tasks_Conditions_CheckVariable_UnityEngine_ContactPoint2D : NodeCanvas.Tasks.Conditions.CheckVariable<UnityEngine.ContactPoint2D> { }
        /// <summary>
        /// Collision is once more the reference-type argument of the group, and its row follows
        /// ContactPoint2D as in the other groups.
        /// </summary>
        class NodeCanvas_Tasks_Conditions_CheckVariable_UnityEngine_Collision : NodeCanvas.Tasks.Conditions.CheckVariable<UnityEngine.Collision> { }
        class NodeCanvas_Tasks_Conditions_CheckVariable_UnityEngine_Collision2D : NodeCanvas.Tasks.Conditions.CheckVariable<UnityEngine.Collision2D> { }
        class NodeCanvas_Tasks_Conditions_CheckVariable_UnityEngine_RaycastHit : NodeCanvas.Tasks.Conditions.CheckVariable<UnityEngine.RaycastHit> { }
        class NodeCanvas_Tasks_Conditions_CheckVariable_UnityEngine_RaycastHit2D : NodeCanvas.Tasks.Conditions.CheckVariable<UnityEngine.RaycastHit2D> { }
        class NodeCanvas_Tasks_Conditions_CheckVariable_UnityEngine_Ray : NodeCanvas.Tasks.Conditions.CheckVariable<UnityEngine.Ray> { }
        /// <summary>
        /// Space is the enum argument in this group as well. It keeps its own value-type
        /// instantiation of CheckVariable.
        /// </summary>
        class NodeCanvas_Tasks_Conditions_CheckVariable_UnityEngine_Space : NodeCanvas.Tasks.Conditions.CheckVariable<UnityEngine.Space> { }
        class NodeCanvas_Tasks_Conditions_CheckVariable_System_DateTime : NodeCanvas.Tasks.Conditions.CheckVariable<System.DateTime> { }
        class NodeCanvas_Tasks_Conditions_CheckVariable_UnityEngine_LayerMask : NodeCanvas.Tasks.Conditions.CheckVariable<UnityEngine.LayerMask> { }
        /// <summary>
        /// The ListContainsElement group lists four arguments: Boolean, Single, Int32 and Vector2.
        /// These are the first four entries of the shared order.
        /// </summary>
        class NodeCanvas_Tasks_Conditions_ListContainsElement_System_Boolean : NodeCanvas.Tasks.Conditions.ListContainsElement<System.Boolean> { }
        class NodeCanvas_Tasks_Conditions_ListContainsElement_System_Single : NodeCanvas.Tasks.Conditions.ListContainsElement<System.Single> { }
        class NodeCanvas_Tasks_Conditions_ListContainsElement_System_Int32 : NodeCanvas.Tasks.Conditions.ListContainsElement<System.Int32> { }
        /// <summary>
        /// Vector2 is the last row declared in this file. Removing a row removes this file's only
        /// reference to that closed type, so whether the instantiation still reaches compiled code
        /// then depends on references elsewhere.
        /// </summary>
        class NodeCanvas_Tasks_Conditions_ListContainsElement_UnityEngine_Vector2 : NodeCanvas.Tasks.Conditions.ListContainsElement<UnityEngine.Vector2> { }
    }

}
