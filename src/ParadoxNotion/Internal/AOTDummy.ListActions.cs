/*
 * Declares empty private nested subclasses of NodeCanvas list actions, each closing one generic
 * action over one concrete element type, so that those closed generic constructions are named in
 * compiled code. Nothing in the shown code creates or calls these classes. Their value lies in the
 * declarations themselves, which put constructions such as InsertElementToList<Vector3> into the
 * assembly, where ahead-of-time compilation can find them and generate their code. The lines are
 * grouped by action, and every group lists its element types in the same relative order, from
 * Boolean through LayerMask.
 */
using System;
using UnityEngine;
using NodeCanvas.Framework;
using NodeCanvas.Tasks.Actions;
using NodeCanvas.Tasks.Conditions;
using System.Runtime;

namespace ParadoxNotion.Internal
{
	// This class is never instantiated
	partial class AOTDummy
	{
		/// <summary>
		/// The GetIndexOfElement group covers nine element types, ContactPoint2D through LayerMask.
		/// Each body is empty, so a line compiles only while its base is not sealed and has no
		/// abstract member left unimplemented. If an abstract member is added to a base action,
		/// every line in that action's group fails until the member is implemented here or in the
		/// base.
		/// </summary>
		class NodeCanvas_Tasks_Actions_GetIndexOfElement_UnityEngine_ContactPoint2D : GetIndexOfElement<UnityEngine.ContactPoint2D> { }
		class NodeCanvas_Tasks_Actions_GetIndexOfElement_UnityEngine_Collision : GetIndexOfElement<UnityEngine.Collision> { }
		class NodeCanvas_Tasks_Actions_GetIndexOfElement_UnityEngine_Collision2D : GetIndexOfElement<UnityEngine.Collision2D> { }
		class NodeCanvas_Tasks_Actions_GetIndexOfElement_UnityEngine_RaycastHit : GetIndexOfElement<UnityEngine.RaycastHit> { }
		class NodeCanvas_Tasks_Actions_GetIndexOfElement_UnityEngine_RaycastHit2D : GetIndexOfElement<UnityEngine.RaycastHit2D> { }
		class NodeCanvas_Tasks_Actions_GetIndexOfElement_UnityEngine_Ray : GetIndexOfElement<UnityEngine.Ray> { }
		/// <summary>
		/// Space is an enum, and it is closed over as its own type argument. The construction
		/// GetIndexOfElement&lt;Space&gt; is distinct from one over Int32, so each needs its own
		/// line even though the enum's underlying values are integers.
		/// </summary>
		class NodeCanvas_Tasks_Actions_GetIndexOfElement_UnityEngine_Space : GetIndexOfElement<UnityEngine.Space> { }
		/// <summary>
		/// DateTime comes from System rather than UnityEngine, so its class name carries the
		/// System_ prefix. Names follow base namespace, then base name, then the type argument's
		/// full name, with dots turned into underscores. A name repeated anywhere in AOTDummy,
		/// including in another partial declaration of it, is a compile error.
		/// </summary>
		class NodeCanvas_Tasks_Actions_GetIndexOfElement_System_DateTime : GetIndexOfElement<System.DateTime> { }
		class NodeCanvas_Tasks_Actions_GetIndexOfElement_UnityEngine_LayerMask : GetIndexOfElement<UnityEngine.LayerMask> { }
		/// <summary>
		/// The InsertElementToList group covers 21 types, opening with the primitives Boolean,
		/// Single and Int32 (bool, float and int in C#). Any type added here must satisfy whatever
		/// generic constraints the base action puts on its type parameter, or this line will not
		/// compile.
		/// </summary>
		class NodeCanvas_Tasks_Actions_InsertElementToList_System_Boolean : InsertElementToList<System.Boolean> { }
		class NodeCanvas_Tasks_Actions_InsertElementToList_System_Single : InsertElementToList<System.Single> { }
		class NodeCanvas_Tasks_Actions_InsertElementToList_System_Int32 : InsertElementToList<System.Int32> { }
		class NodeCanvas_Tasks_Actions_InsertElementToList_UnityEngine_Vector2 : InsertElementToList<UnityEngine.Vector2> { }
		class NodeCanvas_Tasks_Actions_InsertElementToList_UnityEngine_Vector3 : InsertElementToList<UnityEngine.Vector3> { }
		class NodeCanvas_Tasks_Actions_InsertElementToList_UnityEngine_Vector4 : InsertElementToList<UnityEngine.Vector4> { }
		class NodeCanvas_Tasks_Actions_InsertElementToList_UnityEngine_Quaternion : InsertElementToList<UnityEngine.Quaternion> { }
		class NodeCanvas_Tasks_Actions_InsertElementToList_UnityEngine_Keyframe : InsertElementToList<UnityEngine.Keyframe> { }
		class NodeCanvas_Tasks_Actions_InsertElementToList_UnityEngine_Bounds : InsertElementToList<UnityEngine.Bounds> { }
		class NodeCanvas_Tasks_Actions_InsertElementToList_UnityEngine_Color : InsertElementToList<UnityEngine.Color> { }
		class NodeCanvas_Tasks_Actions_InsertElementToList_UnityEngine_Rect : InsertElementToList<UnityEngine.Rect> { }
		class NodeCanvas_Tasks_Actions_InsertElementToList_UnityEngine_ContactPoint : InsertElementToList<UnityEngine.ContactPoint> { }
		class NodeCanvas_Tasks_Actions_InsertElementToList_UnityEngine_ContactPoint2D : InsertElementToList<UnityEngine.ContactPoint2D> { }
		/// <summary>
		/// None of these classes declares a constructor, so each gets an implicit parameterless one
		/// that calls the base's parameterless constructor. That base constructor must therefore
		/// stay accessible from here; removing it or making it private breaks every line of the
		/// group.
		/// </summary>
		class NodeCanvas_Tasks_Actions_InsertElementToList_UnityEngine_Collision : InsertElementToList<UnityEngine.Collision> { }
		class NodeCanvas_Tasks_Actions_InsertElementToList_UnityEngine_Collision2D : InsertElementToList<UnityEngine.Collision2D> { }
		class NodeCanvas_Tasks_Actions_InsertElementToList_UnityEngine_RaycastHit : InsertElementToList<UnityEngine.RaycastHit> { }
		class NodeCanvas_Tasks_Actions_InsertElementToList_UnityEngine_RaycastHit2D : InsertElementToList<UnityEngine.RaycastHit2D> { }
		class NodeCanvas_Tasks_Actions_InsertElementToList_UnityEngine_Ray : InsertElementToList<UnityEngine.Ray> { }
		class NodeCanvas_Tasks_Actions_InsertElementToList_UnityEngine_Space : InsertElementToList<UnityEngine.Space> { }
		class NodeCanvas_Tasks_Actions_InsertElementToList_System_DateTime : InsertElementToList<System.DateTime> { }
		class NodeCanvas_Tasks_Actions_InsertElementToList_UnityEngine_LayerMask : InsertElementToList<UnityEngine.LayerMask> { }
		/// <summary>
		/// The PickListElement group repeats the same 21 element types in the same order as
		/// InsertElementToList. To cover a new element type for one of these actions, add one line
		/// to that action's group using the same naming pattern.
		/// </summary>
		class NodeCanvas_Tasks_Actions_PickListElement_System_Boolean : PickListElement<System.Boolean> { }
		class NodeCanvas_Tasks_Actions_PickListElement_System_Single : PickListElement<System.Single> { }
		class NodeCanvas_Tasks_Actions_PickListElement_System_Int32 : PickListElement<System.Int32> { }
		class NodeCanvas_Tasks_Actions_PickListElement_UnityEngine_Vector2 : PickListElement<UnityEngine.Vector2> { }
		class NodeCanvas_Tasks_Actions_PickListElement_UnityEngine_Vector3 : PickListElement<UnityEngine.Vector3> { }
		class NodeCanvas_Tasks_Actions_PickListElement_UnityEngine_Vector4 : PickListElement<UnityEngine.Vector4> { }
		class NodeCanvas_Tasks_Actions_PickListElement_UnityEngine_Quaternion : PickListElement<UnityEngine.Quaternion> { }
		class NodeCanvas_Tasks_Actions_PickListElement_UnityEngine_Keyframe : PickListElement<UnityEngine.Keyframe> { }
		class NodeCanvas_Tasks_Actions_PickListElement_UnityEngine_Bounds : PickListElement<UnityEngine.Bounds> { }
		class NodeCanvas_Tasks_Actions_PickListElement_UnityEngine_Color : PickListElement<UnityEngine.Color> { }
		class NodeCanvas_Tasks_Actions_PickListElement_UnityEngine_Rect : PickListElement<UnityEngine.Rect> { }
		class NodeCanvas_Tasks_Actions_PickListElement_UnityEngine_ContactPoint : PickListElement<UnityEngine.ContactPoint> { }
		class NodeCanvas_Tasks_Actions_PickListElement_UnityEngine_ContactPoint2D : PickListElement<UnityEngine.ContactPoint2D> { }
		class NodeCanvas_Tasks_Actions_PickListElement_UnityEngine_Collision : PickListElement<UnityEngine.Collision> { }
		class NodeCanvas_Tasks_Actions_PickListElement_UnityEngine_Collision2D : PickListElement<UnityEngine.Collision2D> { }
		class NodeCanvas_Tasks_Actions_PickListElement_UnityEngine_RaycastHit : PickListElement<UnityEngine.RaycastHit> { }
		class NodeCanvas_Tasks_Actions_PickListElement_UnityEngine_RaycastHit2D : PickListElement<UnityEngine.RaycastHit2D> { }
		class NodeCanvas_Tasks_Actions_PickListElement_UnityEngine_Ray : PickListElement<UnityEngine.Ray> { }
		class NodeCanvas_Tasks_Actions_PickListElement_UnityEngine_Space : PickListElement<UnityEngine.Space> { }
		class NodeCanvas_Tasks_Actions_PickListElement_System_DateTime : PickListElement<System.DateTime> { }
		class NodeCanvas_Tasks_Actions_PickListElement_UnityEngine_LayerMask : PickListElement<UnityEngine.LayerMask> { }

		/// <summary>
		/// The PickRandomListElement group again covers the 21 types. Nested classes with no access
		/// modifier are private to AOTDummy, so no outside code can name or instantiate them.
		/// Declaring them is still enough to make each closed base type appear in the compiled
		/// output.
		/// </summary>
		class NodeCanvas_Tasks_Actions_PickRandomListElement_System_Boolean : PickRandomListElement<System.Boolean> { }
		class NodeCanvas_Tasks_Actions_PickRandomListElement_System_Single : PickRandomListElement<System.Single> { }
		class NodeCanvas_Tasks_Actions_PickRandomListElement_System_Int32 : PickRandomListElement<System.Int32> { }
		class NodeCanvas_Tasks_Actions_PickRandomListElement_UnityEngine_Vector2 : PickRandomListElement<UnityEngine.Vector2> { }
		class NodeCanvas_Tasks_Actions_PickRandomListElement_UnityEngine_Vector3 : PickRandomListElement<UnityEngine.Vector3> { }
		class NodeCanvas_Tasks_Actions_PickRandomListElement_UnityEngine_Vector4 : PickRandomListElement<UnityEngine.Vector4> { }
		class NodeCanvas_Tasks_Actions_PickRandomListElement_UnityEngine_Quaternion : PickRandomListElement<UnityEngine.Quaternion> { }
		class NodeCanvas_Tasks_Actions_PickRandomListElement_UnityEngine_Keyframe : PickRandomListElement<UnityEngine.Keyframe> { }
		class NodeCanvas_Tasks_Actions_PickRandomListElement_UnityEngine_Bounds : PickRandomListElement<UnityEngine.Bounds> { }
		class NodeCanvas_Tasks_Actions_PickRandomListElement_UnityEngine_Color : PickRandomListElement<UnityEngine.Color> { }
		class NodeCanvas_Tasks_Actions_PickRandomListElement_UnityEngine_Rect : PickRandomListElement<UnityEngine.Rect> { }
		class NodeCanvas_Tasks_Actions_PickRandomListElement_UnityEngine_ContactPoint : PickRandomListElement<UnityEngine.ContactPoint> { }
		class NodeCanvas_Tasks_Actions_PickRandomListElement_UnityEngine_ContactPoint2D : PickRandomListElement<UnityEngine.ContactPoint2D> { }
		class NodeCanvas_Tasks_Actions_PickRandomListElement_UnityEngine_Collision : PickRandomListElement<UnityEngine.Collision> { }
		class NodeCanvas_Tasks_Actions_PickRandomListElement_UnityEngine_Collision2D : PickRandomListElement<UnityEngine.Collision2D> { }
		class NodeCanvas_Tasks_Actions_PickRandomListElement_UnityEngine_RaycastHit : PickRandomListElement<UnityEngine.RaycastHit> { }
		class NodeCanvas_Tasks_Actions_PickRandomListElement_UnityEngine_RaycastHit2D : PickRandomListElement<UnityEngine.RaycastHit2D> { }
		class NodeCanvas_Tasks_Actions_PickRandomListElement_UnityEngine_Ray : PickRandomListElement<UnityEngine.Ray> { }
		class NodeCanvas_Tasks_Actions_PickRandomListElement_UnityEngine_Space : PickRandomListElement<UnityEngine.Space> { }
		class NodeCanvas_Tasks_Actions_PickRandomListElement_System_DateTime : PickRandomListElement<System.DateTime> { }
		class NodeCanvas_Tasks_Actions_PickRandomListElement_UnityEngine_LayerMask : PickRandomListElement<UnityEngine.LayerMask> { }

		/// <summary>
		/// In the RemoveElementAtFromList group, each name is built mechanically from its base. For
		/// example, RemoveElementAtFromList&lt;UnityEngine.Vector2&gt; becomes
		/// NodeCanvas_Tasks_Actions_RemoveElementAtFromList_UnityEngine_Vector2: the namespace
		/// NodeCanvas.Tasks.Actions and the type UnityEngine.Vector2 each have their dots replaced
		/// by underscores.
		/// </summary>
		class NodeCanvas_Tasks_Actions_RemoveElementAtFromList_System_Boolean : RemoveElementAtFromList<System.Boolean> { }
		class NodeCanvas_Tasks_Actions_RemoveElementAtFromList_System_Single : RemoveElementAtFromList<System.Single> { }
		class NodeCanvas_Tasks_Actions_RemoveElementAtFromList_System_Int32 : RemoveElementAtFromList<System.Int32> { }
		class NodeCanvas_Tasks_Actions_RemoveElementAtFromList_UnityEngine_Vector2 : RemoveElementAtFromList<UnityEngine.Vector2> { }
		class NodeCanvas_Tasks_Actions_RemoveElementAtFromList_UnityEngine_Vector3 : RemoveElementAtFromList<UnityEngine.Vector3> { }
		class NodeCanvas_Tasks_Actions_RemoveElementAtFromList_UnityEngine_Vector4 : RemoveElementAtFromList<UnityEngine.Vector4> { }
		class NodeCanvas_Tasks_Actions_RemoveElementAtFromList_UnityEngine_Quaternion : RemoveElementAtFromList<UnityEngine.Quaternion> { }
		class NodeCanvas_Tasks_Actions_RemoveElementAtFromList_UnityEngine_Keyframe : RemoveElementAtFromList<UnityEngine.Keyframe> { }
		class NodeCanvas_Tasks_Actions_RemoveElementAtFromList_UnityEngine_Bounds : RemoveElementAtFromList<UnityEngine.Bounds> { }
		class NodeCanvas_Tasks_Actions_RemoveElementAtFromList_UnityEngine_Color : RemoveElementAtFromList<UnityEngine.Color> { }
		class NodeCanvas_Tasks_Actions_RemoveElementAtFromList_UnityEngine_Rect : RemoveElementAtFromList<UnityEngine.Rect> { }
		class NodeCanvas_Tasks_Actions_RemoveElementAtFromList_UnityEngine_ContactPoint : RemoveElementAtFromList<UnityEngine.ContactPoint> { }
		class NodeCanvas_Tasks_Actions_RemoveElementAtFromList_UnityEngine_ContactPoint2D : RemoveElementAtFromList<UnityEngine.ContactPoint2D> { }
		class NodeCanvas_Tasks_Actions_RemoveElementAtFromList_UnityEngine_Collision : RemoveElementAtFromList<UnityEngine.Collision> { }
		class NodeCanvas_Tasks_Actions_RemoveElementAtFromList_UnityEngine_Collision2D : RemoveElementAtFromList<UnityEngine.Collision2D> { }
		class NodeCanvas_Tasks_Actions_RemoveElementAtFromList_UnityEngine_RaycastHit : RemoveElementAtFromList<UnityEngine.RaycastHit> { }
		class NodeCanvas_Tasks_Actions_RemoveElementAtFromList_UnityEngine_RaycastHit2D : RemoveElementAtFromList<UnityEngine.RaycastHit2D> { }
		class NodeCanvas_Tasks_Actions_RemoveElementAtFromList_UnityEngine_Ray : RemoveElementAtFromList<UnityEngine.Ray> { }
		class NodeCanvas_Tasks_Actions_RemoveElementAtFromList_UnityEngine_Space : RemoveElementAtFromList<UnityEngine.Space> { }
		class NodeCanvas_Tasks_Actions_RemoveElementAtFromList_System_DateTime : RemoveElementAtFromList<System.DateTime> { }
		class NodeCanvas_Tasks_Actions_RemoveElementAtFromList_UnityEngine_LayerMask : RemoveElementAtFromList<UnityEngine.LayerMask> { }

		/// <summary>
		/// The RemoveElementFromList group covers eleven types, Boolean through Rect. Closed
		/// constructions of this action over the later types in the order, such as ContactPoint
		/// through LayerMask, are not declared by this file.
		/// </summary>
		class NodeCanvas_Tasks_Actions_RemoveElementFromList_System_Boolean : RemoveElementFromList<System.Boolean> { }
		class NodeCanvas_Tasks_Actions_RemoveElementFromList_System_Single : RemoveElementFromList<System.Single> { }
		class NodeCanvas_Tasks_Actions_RemoveElementFromList_System_Int32 : RemoveElementFromList<System.Int32> { }
		class NodeCanvas_Tasks_Actions_RemoveElementFromList_UnityEngine_Vector2 : RemoveElementFromList<UnityEngine.Vector2> { }
		class NodeCanvas_Tasks_Actions_RemoveElementFromList_UnityEngine_Vector3 : RemoveElementFromList<UnityEngine.Vector3> { }
		class NodeCanvas_Tasks_Actions_RemoveElementFromList_UnityEngine_Vector4 : RemoveElementFromList<UnityEngine.Vector4> { }
		class NodeCanvas_Tasks_Actions_RemoveElementFromList_UnityEngine_Quaternion : RemoveElementFromList<UnityEngine.Quaternion> { }
		class NodeCanvas_Tasks_Actions_RemoveElementFromList_UnityEngine_Keyframe : RemoveElementFromList<UnityEngine.Keyframe> { }
		class NodeCanvas_Tasks_Actions_RemoveElementFromList_UnityEngine_Bounds : RemoveElementFromList<UnityEngine.Bounds> { }
		class NodeCanvas_Tasks_Actions_RemoveElementFromList_UnityEngine_Color : RemoveElementFromList<UnityEngine.Color> { }
		class NodeCanvas_Tasks_Actions_RemoveElementFromList_UnityEngine_Rect : RemoveElementFromList<UnityEngine.Rect> { }

	}
}
