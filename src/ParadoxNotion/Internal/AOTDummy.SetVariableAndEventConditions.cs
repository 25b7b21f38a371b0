/*
 * Declares empty private classes nested in AOTDummy. Each one derives from a NodeCanvas generic
 * task type closed over one concrete type argument. The classes hold no members and never run.
 * Their only effect is that every closed base type they name, such as
 * SetVariable<UnityEngine.Vector3>, is referenced statically in the compiled assembly, which gives
 * an ahead-of-time compiler such as Unity's IL2CPP a concrete instantiation to generate code for.
 * The SetVariable, CheckCSharpEvent, CheckCSharpEventValue and CheckEvent groups each list the
 * same 21 type arguments in the same order. SetListElement covers the last nine of that list and
 * CheckEventValue covers the first ten.
 */
using System;

namespace ParadoxNotion.Internal
{
    partial class AOTDummy
    {
        /// <summary>
        /// Each name is the base type's full name with dots turned into underscores, followed by
        /// the type argument's full name treated the same way. For example,
        /// NodeCanvas.Tasks.Actions.SetListElement&lt;UnityEngine.ContactPoint2D&gt; becomes
        /// NodeCanvas_Tasks_Actions_SetListElement_UnityEngine_ContactPoint2D. Because of that
        /// scheme, repeating an entry gives a duplicate-name compile error rather than a silent
        /// second copy. With no modifier, each nested class is private to AOTDummy.
        /// </summary>
        class NodeCanvas_Tasks_Actions_SetListElement_UnityEngine_ContactPoint2D: NodeCanvas.Tasks.Actions.SetListElement<UnityEngine.ContactPoint2D>
        {
        }

        /// <summary>
        /// Each class body is empty and the class is not abstract, so the compiler gives it an
        /// implicit parameterless constructor that calls the base one. Every base task type here
        /// must therefore have an accessible parameterless constructor and no abstract members left
        /// to implement. Otherwise every entry in its group fails to compile.
        /// </summary>
        class NodeCanvas_Tasks_Actions_SetListElement_UnityEngine_Collision: NodeCanvas.Tasks.Actions.SetListElement<UnityEngine.Collision>
        {
        }

        class NodeCanvas_Tasks_Actions_SetListElement_UnityEngine_Collision2D: NodeCanvas.Tasks.Actions.SetListElement<UnityEngine.Collision2D>
        {
        }

        /// <summary>
        /// Each type argument must also meet any constraint declared on the generic base's type
        /// parameter. If that constraint were limited to reference types, for example, struct
        /// entries such as RaycastHit would stop compiling while the Collision and Collision2D
        /// entries would still pass.
        /// </summary>
        class NodeCanvas_Tasks_Actions_SetListElement_UnityEngine_RaycastHit: NodeCanvas.Tasks.Actions.SetListElement<UnityEngine.RaycastHit>
        {
        }

        class NodeCanvas_Tasks_Actions_SetListElement_UnityEngine_RaycastHit2D: NodeCanvas.Tasks.Actions.SetListElement<UnityEngine.RaycastHit2D>
        {
        }

        class NodeCanvas_Tasks_Actions_SetListElement_UnityEngine_Ray: NodeCanvas.Tasks.Actions.SetListElement<UnityEngine.Ray>
        {
        }

        class NodeCanvas_Tasks_Actions_SetListElement_UnityEngine_Space: NodeCanvas.Tasks.Actions.SetListElement<UnityEngine.Space>
        {
        }

        /// <summary>
        /// DateTime, LayerMask and most other arguments in this file are value types. Ahead-of-time
        /// compilers can share one body of generic code among reference-type arguments, but each
        /// value-type argument needs code of its own. For that reason structs and enums are listed
        /// one by one rather than being covered by a single entry.
        /// </summary>
        class NodeCanvas_Tasks_Actions_SetListElement_System_DateTime: NodeCanvas.Tasks.Actions.SetListElement<System.DateTime>
        {
        }

        class NodeCanvas_Tasks_Actions_SetListElement_UnityEngine_LayerMask: NodeCanvas.Tasks.Actions.SetListElement<UnityEngine.LayerMask>
        {
        }

        /// <summary>
        /// The SetVariable group runs through all 21 arguments, Boolean through LayerMask. The
        /// three condition groups after it follow the same order, so the groups can be compared
        /// line by line when a type is added or removed.
        /// </summary>
        class NodeCanvas_Tasks_Actions_SetVariable_System_Boolean: NodeCanvas.Tasks.Actions.SetVariable<System.Boolean>
        {
        }

        /// <summary>
        /// System.Boolean, System.Single and System.Int32 are the types behind the C# keywords
        /// bool, float and int. A base closed over float anywhere else is therefore the same
        /// constructed type as the one named here.
        /// </summary>
        class NodeCanvas_Tasks_Actions_SetVariable_System_Single: NodeCanvas.Tasks.Actions.SetVariable<System.Single>
        {
        }

        class NodeCanvas_Tasks_Actions_SetVariable_System_Int32: NodeCanvas.Tasks.Actions.SetVariable<System.Int32>
        {
        }

        class NodeCanvas_Tasks_Actions_SetVariable_UnityEngine_Vector2: NodeCanvas.Tasks.Actions.SetVariable<UnityEngine.Vector2>
        {
        }

        /// <summary>
        /// Vector2, Vector3 and Vector4 are separate struct types with no generic relationship
        /// between them. An entry for one of them does nothing for the others.
        /// </summary>
        class NodeCanvas_Tasks_Actions_SetVariable_UnityEngine_Vector3: NodeCanvas.Tasks.Actions.SetVariable<UnityEngine.Vector3>
        {
        }

        class NodeCanvas_Tasks_Actions_SetVariable_UnityEngine_Vector4: NodeCanvas.Tasks.Actions.SetVariable<UnityEngine.Vector4>
        {
        }

        class NodeCanvas_Tasks_Actions_SetVariable_UnityEngine_Quaternion: NodeCanvas.Tasks.Actions.SetVariable<UnityEngine.Quaternion>
        {
        }

        class NodeCanvas_Tasks_Actions_SetVariable_UnityEngine_Keyframe: NodeCanvas.Tasks.Actions.SetVariable<UnityEngine.Keyframe>
        {
        }

        class NodeCanvas_Tasks_Actions_SetVariable_UnityEngine_Bounds: NodeCanvas.Tasks.Actions.SetVariable<UnityEngine.Bounds>
        {
        }

        class NodeCanvas_Tasks_Actions_SetVariable_UnityEngine_Color: NodeCanvas.Tasks.Actions.SetVariable<UnityEngine.Color>
        {
        }

        class NodeCanvas_Tasks_Actions_SetVariable_UnityEngine_Rect: NodeCanvas.Tasks.Actions.SetVariable<UnityEngine.Rect>
        {
        }

        class NodeCanvas_Tasks_Actions_SetVariable_UnityEngine_ContactPoint: NodeCanvas.Tasks.Actions.SetVariable<UnityEngine.ContactPoint>
        {
        }

        class NodeCanvas_Tasks_Actions_SetVariable_UnityEngine_ContactPoint2D: NodeCanvas.Tasks.Actions.SetVariable<UnityEngine.ContactPoint2D>
        {
        }

        /// <summary>
        /// UnityEngine.Collision and Collision2D are classes, not structs, so these two entries
        /// close the base over reference types. Unlike the struct entries around them, the code
        /// generated for these two can be shared with other reference-type arguments.
        /// </summary>
        class NodeCanvas_Tasks_Actions_SetVariable_UnityEngine_Collision: NodeCanvas.Tasks.Actions.SetVariable<UnityEngine.Collision>
        {
        }

        class NodeCanvas_Tasks_Actions_SetVariable_UnityEngine_Collision2D: NodeCanvas.Tasks.Actions.SetVariable<UnityEngine.Collision2D>
        {
        }

        class NodeCanvas_Tasks_Actions_SetVariable_UnityEngine_RaycastHit: NodeCanvas.Tasks.Actions.SetVariable<UnityEngine.RaycastHit>
        {
        }

        class NodeCanvas_Tasks_Actions_SetVariable_UnityEngine_RaycastHit2D: NodeCanvas.Tasks.Actions.SetVariable<UnityEngine.RaycastHit2D>
        {
        }

        class NodeCanvas_Tasks_Actions_SetVariable_UnityEngine_Ray: NodeCanvas.Tasks.Actions.SetVariable<UnityEngine.Ray>
        {
        }

        /// <summary>
        /// UnityEngine.Space is an enum. SetVariable&lt;Space&gt; is a different constructed type
        /// from SetVariable&lt;Int32&gt;, even though an enum is stored as an integer, so the Int32
        /// entry above does not stand in for this one.
        /// </summary>
        class NodeCanvas_Tasks_Actions_SetVariable_UnityEngine_Space: NodeCanvas.Tasks.Actions.SetVariable<UnityEngine.Space>
        {
        }

        class NodeCanvas_Tasks_Actions_SetVariable_System_DateTime: NodeCanvas.Tasks.Actions.SetVariable<System.DateTime>
        {
        }

        class NodeCanvas_Tasks_Actions_SetVariable_UnityEngine_LayerMask: NodeCanvas.Tasks.Actions.SetVariable<UnityEngine.LayerMask>
        {
        }

        /// <summary>
        /// The condition groups start here and repeat the SetVariable argument list unchanged. A
        /// type added only to SetVariable gets no closed condition type from this file unless it is
        /// also added to each group below.
        /// </summary>
        class NodeCanvas_Tasks_Conditions_CheckCSharpEvent_System_Boolean: NodeCanvas.Tasks.Conditions.CheckCSharpEvent<System.Boolean>
        {
        }

        class NodeCanvas_Tasks_Conditions_CheckCSharpEvent_System_Single: NodeCanvas.Tasks.Conditions.CheckCSharpEvent<System.Single>
        {
        }

        class NodeCanvas_Tasks_Conditions_CheckCSharpEvent_System_Int32: NodeCanvas.Tasks.Conditions.CheckCSharpEvent<System.Int32>
        {
        }

        class NodeCanvas_Tasks_Conditions_CheckCSharpEvent_UnityEngine_Vector2: NodeCanvas.Tasks.Conditions.CheckCSharpEvent<UnityEngine.Vector2>
        {
        }

        class NodeCanvas_Tasks_Conditions_CheckCSharpEvent_UnityEngine_Vector3: NodeCanvas.Tasks.Conditions.CheckCSharpEvent<UnityEngine.Vector3>
        {
        }

        class NodeCanvas_Tasks_Conditions_CheckCSharpEvent_UnityEngine_Vector4: NodeCanvas.Tasks.Conditions.CheckCSharpEvent<UnityEngine.Vector4>
        {
        }

        class NodeCanvas_Tasks_Conditions_CheckCSharpEvent_UnityEngine_Quaternion: NodeCanvas.Tasks.Conditions.CheckCSharpEvent<UnityEngine.Quaternion>
        {
        }

        class NodeCanvas_Tasks_Conditions_CheckCSharpEvent_UnityEngine_Keyframe: NodeCanvas.Tasks.Conditions.CheckCSharpEvent<UnityEngine.Keyframe>
        {
        }

        class NodeCanvas_Tasks_Conditions_CheckCSharpEvent_UnityEngine_Bounds: NodeCanvas.Tasks.Conditions.CheckCSharpEvent<UnityEngine.Bounds>
        {
        }

        class NodeCanvas_Tasks_Conditions_CheckCSharpEvent_UnityEngine_Color: NodeCanvas.Tasks.Conditions.CheckCSharpEvent<UnityEngine.Color>
        {
        }

        class NodeCanvas_Tasks_Conditions_CheckCSharpEvent_UnityEngine_Rect: NodeCanvas.Tasks.Conditions.CheckCSharpEvent<UnityEngine.Rect>
        {
        }

        class NodeCanvas_Tasks_Conditions_CheckCSharpEvent_UnityEngine_ContactPoint: NodeCanvas.Tasks.Conditions.CheckCSharpEvent<UnityEngine.ContactPoint>
        {
        }

        class NodeCanvas_Tasks_Conditions_CheckCSharpEvent_UnityEngine_ContactPoint2D: NodeCanvas.Tasks.Conditions.CheckCSharpEvent<UnityEngine.ContactPoint2D>
        {
        }

        class NodeCanvas_Tasks_Conditions_CheckCSharpEvent_UnityEngine_Collision: NodeCanvas.Tasks.Conditions.CheckCSharpEvent<UnityEngine.Collision>
        {
        }

        class NodeCanvas_Tasks_Conditions_CheckCSharpEvent_UnityEngine_Collision2D: NodeCanvas.Tasks.Conditions.CheckCSharpEvent<UnityEngine.Collision2D>
        {
        }

        /// <summary>
        /// RaycastHit and RaycastHit2D are two unrelated structs, as are ContactPoint and
        /// ContactPoint2D. In each 21-entry group, every pair sits side by side, and both halves
        /// need their own entry.
        /// </summary>
        class NodeCanvas_Tasks_Conditions_CheckCSharpEvent_UnityEngine_RaycastHit: NodeCanvas.Tasks.Conditions.CheckCSharpEvent<UnityEngine.RaycastHit>
        {
        }

        class NodeCanvas_Tasks_Conditions_CheckCSharpEvent_UnityEngine_RaycastHit2D: NodeCanvas.Tasks.Conditions.CheckCSharpEvent<UnityEngine.RaycastHit2D>
        {
        }

        class NodeCanvas_Tasks_Conditions_CheckCSharpEvent_UnityEngine_Ray: NodeCanvas.Tasks.Conditions.CheckCSharpEvent<UnityEngine.Ray>
        {
        }

        class NodeCanvas_Tasks_Conditions_CheckCSharpEvent_UnityEngine_Space: NodeCanvas.Tasks.Conditions.CheckCSharpEvent<UnityEngine.Space>
        {
        }

        class NodeCanvas_Tasks_Conditions_CheckCSharpEvent_System_DateTime: NodeCanvas.Tasks.Conditions.CheckCSharpEvent<System.DateTime>
        {
        }

        class NodeCanvas_Tasks_Conditions_CheckCSharpEvent_UnityEngine_LayerMask: NodeCanvas.Tasks.Conditions.CheckCSharpEvent<UnityEngine.LayerMask>
        {
        }

        /// <summary>
        /// The CheckCSharpEventValue group lists the same 21 arguments as CheckCSharpEvent above
        /// it. Closing CheckCSharpEvent over a type does not produce any CheckCSharpEventValue
        /// instantiation, because the two are separate generic definitions.
        /// </summary>
        class NodeCanvas_Tasks_Conditions_CheckCSharpEventValue_System_Boolean: NodeCanvas.Tasks.Conditions.CheckCSharpEventValue<System.Boolean>
        {
        }

        class NodeCanvas_Tasks_Conditions_CheckCSharpEventValue_System_Single: NodeCanvas.Tasks.Conditions.CheckCSharpEventValue<System.Single>
        {
        }

        class NodeCanvas_Tasks_Conditions_CheckCSharpEventValue_System_Int32: NodeCanvas.Tasks.Conditions.CheckCSharpEventValue<System.Int32>
        {
        }

        class NodeCanvas_Tasks_Conditions_CheckCSharpEventValue_UnityEngine_Vector2: NodeCanvas.Tasks.Conditions.CheckCSharpEventValue<UnityEngine.Vector2>
        {
        }

        class NodeCanvas_Tasks_Conditions_CheckCSharpEventValue_UnityEngine_Vector3: NodeCanvas.Tasks.Conditions.CheckCSharpEventValue<UnityEngine.Vector3>
        {
        }

        class NodeCanvas_Tasks_Conditions_CheckCSharpEventValue_UnityEngine_Vector4: NodeCanvas.Tasks.Conditions.CheckCSharpEventValue<UnityEngine.Vector4>
        {
        }

        class NodeCanvas_Tasks_Conditions_CheckCSharpEventValue_UnityEngine_Quaternion: NodeCanvas.Tasks.Conditions.CheckCSharpEventValue<UnityEngine.Quaternion>
        {
        }

        class NodeCanvas_Tasks_Conditions_CheckCSharpEventValue_UnityEngine_Keyframe: NodeCanvas.Tasks.Conditions.CheckCSharpEventValue<UnityEngine.Keyframe>
        {
        }

        class NodeCanvas_Tasks_Conditions_CheckCSharpEventValue_UnityEngine_Bounds: NodeCanvas.Tasks.Conditions.CheckCSharpEventValue<UnityEngine.Bounds>
        {
        }

        class NodeCanvas_Tasks_Conditions_CheckCSharpEventValue_UnityEngine_Color: NodeCanvas.Tasks.Conditions.CheckCSharpEventValue<UnityEngine.Color>
        {
        }

        class NodeCanvas_Tasks_Conditions_CheckCSharpEventValue_UnityEngine_Rect: NodeCanvas.Tasks.Conditions.CheckCSharpEventValue<UnityEngine.Rect>
        {
        }

        class NodeCanvas_Tasks_Conditions_CheckCSharpEventValue_UnityEngine_ContactPoint: NodeCanvas.Tasks.Conditions.CheckCSharpEventValue<UnityEngine.ContactPoint>
        {
        }

        class NodeCanvas_Tasks_Conditions_CheckCSharpEventValue_UnityEngine_ContactPoint2D: NodeCanvas.Tasks.Conditions.CheckCSharpEventValue<UnityEngine.ContactPoint2D>
        {
        }

        /// <summary>
        /// Entries for reference types such as Collision still compile into distinct closed types.
        /// The shared generic code only changes how much machine code is generated, not whether the
        /// type exists.
        /// </summary>
        class NodeCanvas_Tasks_Conditions_CheckCSharpEventValue_UnityEngine_Collision: NodeCanvas.Tasks.Conditions.CheckCSharpEventValue<UnityEngine.Collision>
        {
        }

        class NodeCanvas_Tasks_Conditions_CheckCSharpEventValue_UnityEngine_Collision2D: NodeCanvas.Tasks.Conditions.CheckCSharpEventValue<UnityEngine.Collision2D>
        {
        }

        class NodeCanvas_Tasks_Conditions_CheckCSharpEventValue_UnityEngine_RaycastHit: NodeCanvas.Tasks.Conditions.CheckCSharpEventValue<UnityEngine.RaycastHit>
        {
        }

        class NodeCanvas_Tasks_Conditions_CheckCSharpEventValue_UnityEngine_RaycastHit2D: NodeCanvas.Tasks.Conditions.CheckCSharpEventValue<UnityEngine.RaycastHit2D>
        {
        }

        class NodeCanvas_Tasks_Conditions_CheckCSharpEventValue_UnityEngine_Ray: NodeCanvas.Tasks.Conditions.CheckCSharpEventValue<UnityEngine.Ray>
        {
        }

        class NodeCanvas_Tasks_Conditions_CheckCSharpEventValue_UnityEngine_Space: NodeCanvas.Tasks.Conditions.CheckCSharpEventValue<UnityEngine.Space>
        {
        }

        class NodeCanvas_Tasks_Conditions_CheckCSharpEventValue_System_DateTime: NodeCanvas.Tasks.Conditions.CheckCSharpEventValue<System.DateTime>
        {
        }

        class NodeCanvas_Tasks_Conditions_CheckCSharpEventValue_UnityEngine_LayerMask: NodeCanvas.Tasks.Conditions.CheckCSharpEventValue<UnityEngine.LayerMask>
        {
        }

        /// <summary>
        /// The CheckEvent group again holds 21 entries, Boolean through LayerMask, in the same
        /// order as the three groups before it.
        /// </summary>
        class NodeCanvas_Tasks_Conditions_CheckEvent_System_Boolean: NodeCanvas.Tasks.Conditions.CheckEvent<System.Boolean>
        {
        }

        class NodeCanvas_Tasks_Conditions_CheckEvent_System_Single: NodeCanvas.Tasks.Conditions.CheckEvent<System.Single>
        {
        }

        class NodeCanvas_Tasks_Conditions_CheckEvent_System_Int32: NodeCanvas.Tasks.Conditions.CheckEvent<System.Int32>
        {
        }

        class NodeCanvas_Tasks_Conditions_CheckEvent_UnityEngine_Vector2: NodeCanvas.Tasks.Conditions.CheckEvent<UnityEngine.Vector2>
        {
        }

        class NodeCanvas_Tasks_Conditions_CheckEvent_UnityEngine_Vector3: NodeCanvas.Tasks.Conditions.CheckEvent<UnityEngine.Vector3>
        {
        }

        class NodeCanvas_Tasks_Conditions_CheckEvent_UnityEngine_Vector4: NodeCanvas.Tasks.Conditions.CheckEvent<UnityEngine.Vector4>
        {
        }

        class NodeCanvas_Tasks_Conditions_CheckEvent_UnityEngine_Quaternion: NodeCanvas.Tasks.Conditions.CheckEvent<UnityEngine.Quaternion>
        {
        }

        class NodeCanvas_Tasks_Conditions_CheckEvent_UnityEngine_Keyframe: NodeCanvas.Tasks.Conditions.CheckEvent<UnityEngine.Keyframe>
        {
        }

        class NodeCanvas_Tasks_Conditions_CheckEvent_UnityEngine_Bounds: NodeCanvas.Tasks.Conditions.CheckEvent<UnityEngine.Bounds>
        {
        }

        class NodeCanvas_Tasks_Conditions_CheckEvent_UnityEngine_Color: NodeCanvas.Tasks.Conditions.CheckEvent<UnityEngine.Color>
        {
        }

        class NodeCanvas_Tasks_Conditions_CheckEvent_UnityEngine_Rect: NodeCanvas.Tasks.Conditions.CheckEvent<UnityEngine.Rect>
        {
        }

        class NodeCanvas_Tasks_Conditions_CheckEvent_UnityEngine_ContactPoint: NodeCanvas.Tasks.Conditions.CheckEvent<UnityEngine.ContactPoint>
        {
        }

        class NodeCanvas_Tasks_Conditions_CheckEvent_UnityEngine_ContactPoint2D: NodeCanvas.Tasks.Conditions.CheckEvent<UnityEngine.ContactPoint2D>
        {
        }

        class NodeCanvas_Tasks_Conditions_CheckEvent_UnityEngine_Collision: NodeCanvas.Tasks.Conditions.CheckEvent<UnityEngine.Collision>
        {
        }

        class NodeCanvas_Tasks_Conditions_CheckEvent_UnityEngine_Collision2D: NodeCanvas.Tasks.Conditions.CheckEvent<UnityEngine.Collision2D>
        {
        }

        class NodeCanvas_Tasks_Conditions_CheckEvent_UnityEngine_RaycastHit: NodeCanvas.Tasks.Conditions.CheckEvent<UnityEngine.RaycastHit>
        {
        }

        class NodeCanvas_Tasks_Conditions_CheckEvent_UnityEngine_RaycastHit2D: NodeCanvas.Tasks.Conditions.CheckEvent<UnityEngine.RaycastHit2D>
        {
        }

        class NodeCanvas_Tasks_Conditions_CheckEvent_UnityEngine_Ray: NodeCanvas.Tasks.Conditions.CheckEvent<UnityEngine.Ray>
        {
        }

        class NodeCanvas_Tasks_Conditions_CheckEvent_UnityEngine_Space: NodeCanvas.Tasks.Conditions.CheckEvent<UnityEngine.Space>
        {
        }

        class NodeCanvas_Tasks_Conditions_CheckEvent_System_DateTime: NodeCanvas.Tasks.Conditions.CheckEvent<System.DateTime>
        {
        }

        class NodeCanvas_Tasks_Conditions_CheckEvent_UnityEngine_LayerMask: NodeCanvas.Tasks.Conditions.CheckEvent<UnityEngine.LayerMask>
        {
        }

        /// <summary>
        /// This group holds ten entries, Boolean through Color. For the CheckEventValue base, only
        /// those ten closed types are referenced in this file; arguments such as Rect or LayerMask
        /// get no entry from this group here.
        /// </summary>
        class NodeCanvas_Tasks_Conditions_CheckEventValue_System_Boolean: NodeCanvas.Tasks.Conditions.CheckEventValue<System.Boolean>
        {
        }

        class NodeCanvas_Tasks_Conditions_CheckEventValue_System_Single: NodeCanvas.Tasks.Conditions.CheckEventValue<System.Single>
        {
        }

        class NodeCanvas_Tasks_Conditions_CheckEventValue_System_Int32: NodeCanvas.Tasks.Conditions.CheckEventValue<System.Int32>
        {
        }

        class NodeCanvas_Tasks_Conditions_CheckEventValue_UnityEngine_Vector2: NodeCanvas.Tasks.Conditions.CheckEventValue<UnityEngine.Vector2>
        {
        }

        class NodeCanvas_Tasks_Conditions_CheckEventValue_UnityEngine_Vector3: NodeCanvas.Tasks.Conditions.CheckEventValue<UnityEngine.Vector3>
        {
        }

        class NodeCanvas_Tasks_Conditions_CheckEventValue_UnityEngine_Vector4: NodeCanvas.Tasks.Conditions.CheckEventValue<UnityEngine.Vector4>
        {
        }

        class NodeCanvas_Tasks_Conditions_CheckEventValue_UnityEngine_Quaternion: NodeCanvas.Tasks.Conditions.CheckEventValue<UnityEngine.Quaternion>
        {
        }

        class NodeCanvas_Tasks_Conditions_CheckEventValue_UnityEngine_Keyframe: NodeCanvas.Tasks.Conditions.CheckEventValue<UnityEngine.Keyframe>
        {
        }

        class NodeCanvas_Tasks_Conditions_CheckEventValue_UnityEngine_Bounds: NodeCanvas.Tasks.Conditions.CheckEventValue<UnityEngine.Bounds>
        {
        }

        /// <summary>
        /// Nested class declarations have no effect on each other. The order of entries therefore
        /// changes no behaviour and only keeps the groups aligned for comparison.
        /// </summary>
        class NodeCanvas_Tasks_Conditions_CheckEventValue_UnityEngine_Color: NodeCanvas.Tasks.Conditions.CheckEventValue<UnityEngine.Color>
        {
        }
    }
}
