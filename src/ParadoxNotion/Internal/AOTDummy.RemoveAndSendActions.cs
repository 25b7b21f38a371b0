/*
 * Declares empty private subclasses nested in AOTDummy, each closing one NodeCanvas action generic
 * over a single concrete type argument, so that every such constructed type is named in compiled
 * metadata. The classes have no fields, methods or constructors of their own and none refers to
 * another, so there is no shared state or call order to keep. Lines are grouped by base action,
 * and each full group uses the same 21 argument types in one fixed order, from Boolean, Single and
 * Int32 through Space, DateTime and LayerMask.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;


namespace ParadoxNotion.Internal
{
	//Provides the ability to Ahead-Of-Time compile classes and subsequently their fields, constructors and methods.
	//This class is solely to be used as a reference for Unity's IL2CPP compiler, and will never be instantiated.
	
	internal partial class AOTDummy
	{

		/// <summary>
		/// Naming rule used on every line: take the base's full name and the argument's full name,
		/// replace dots with underscores, and join the two with an underscore, so
		/// NodeCanvas.Tasks.Actions.RemoveElementFromList&lt;UnityEngine.ContactPoint&gt; yields
		/// the name declared here. Following the rule gives one distinct name per base and argument
		/// pair, which matters because AOTDummy is partial and a nested name repeated in any
		/// declaration of it fails to compile.
		/// </summary>
		class NodeCanvas_Tasks_Actions_RemoveElementFromList_UnityEngine_ContactPoint : NodeCanvas.Tasks.Actions.RemoveElementFromList<UnityEngine.ContactPoint>{}
		/// <summary>
		/// No access modifier means the nested class is private, so only AOTDummy can name it, and
		/// AOTDummy itself is internal, so nothing outside this assembly can see either one.
		/// </summary>
		class NodeCanvas_Tasks_Actions_RemoveElementFromList_UnityEngine_ContactPoint2D : NodeCanvas.Tasks.Actions.RemoveElementFromList<UnityEngine.ContactPoint2D>{}
		/// <summary>
		/// Collision is a class, not a struct, so under IL2CPP this instantiation can share
		/// generated code with other reference-type arguments, while each value-type argument in
		/// the list needs its own constructed type to be seen ahead of time.
		/// </summary>
		class NodeCanvas_Tasks_Actions_RemoveElementFromList_UnityEngine_Collision : NodeCanvas.Tasks.Actions.RemoveElementFromList<UnityEngine.Collision>{}
		class NodeCanvas_Tasks_Actions_RemoveElementFromList_UnityEngine_Collision2D : NodeCanvas.Tasks.Actions.RemoveElementFromList<UnityEngine.Collision2D>{}
		class NodeCanvas_Tasks_Actions_RemoveElementFromList_UnityEngine_RaycastHit : NodeCanvas.Tasks.Actions.RemoveElementFromList<UnityEngine.RaycastHit>{}
		/// <summary>
		/// RaycastHit2D is a struct like RaycastHit above, so each one gets its own closed type
		/// rather than sharing one.
		/// </summary>
		class NodeCanvas_Tasks_Actions_RemoveElementFromList_UnityEngine_RaycastHit2D : NodeCanvas.Tasks.Actions.RemoveElementFromList<UnityEngine.RaycastHit2D>{}
		class NodeCanvas_Tasks_Actions_RemoveElementFromList_UnityEngine_Ray : NodeCanvas.Tasks.Actions.RemoveElementFromList<UnityEngine.Ray>{}
		/// <summary>
		/// Space is an enum, and enums are value types, so a generic closed over Space is handled
		/// like the structs and needs its own instantiation.
		/// </summary>
		class NodeCanvas_Tasks_Actions_RemoveElementFromList_UnityEngine_Space : NodeCanvas.Tasks.Actions.RemoveElementFromList<UnityEngine.Space>{}
		/// <summary>
		/// DateTime is the only argument taken from System outside the primitive types, which is
		/// why its segment reads System_DateTime; writing it fully qualified keeps it unambiguous
		/// while both System and UnityEngine are imported.
		/// </summary>
		class NodeCanvas_Tasks_Actions_RemoveElementFromList_System_DateTime : NodeCanvas.Tasks.Actions.RemoveElementFromList<System.DateTime>{}
		/// <summary>
		/// LayerMask ends each full group; adding a new argument type to the set means one more
		/// line per base action, each named by the rule above.
		/// </summary>
		class NodeCanvas_Tasks_Actions_RemoveElementFromList_UnityEngine_LayerMask : NodeCanvas.Tasks.Actions.RemoveElementFromList<UnityEngine.LayerMask>{}
		/// <summary>
		/// An empty body compiles only while the base generic is not sealed, offers an accessible
		/// parameterless constructor for the implicit constructor to call, and leaves no abstract
		/// member unimplemented; changing any of these on RemoveElementRangeFromList breaks every
		/// line of this group.
		/// </summary>
		class NodeCanvas_Tasks_Actions_RemoveElementRangeFromList_System_Boolean : NodeCanvas.Tasks.Actions.RemoveElementRangeFromList<System.Boolean>{}
		/// <summary>
		/// System.Single is the CLR name for C# float, just as System.Boolean and System.Int32 are
		/// bool and int, so these first three lines cover the C# keyword types.
		/// </summary>
		class NodeCanvas_Tasks_Actions_RemoveElementRangeFromList_System_Single : NodeCanvas.Tasks.Actions.RemoveElementRangeFromList<System.Single>{}
		class NodeCanvas_Tasks_Actions_RemoveElementRangeFromList_System_Int32 : NodeCanvas.Tasks.Actions.RemoveElementRangeFromList<System.Int32>{}
		class NodeCanvas_Tasks_Actions_RemoveElementRangeFromList_UnityEngine_Vector2 : NodeCanvas.Tasks.Actions.RemoveElementRangeFromList<UnityEngine.Vector2>{}
		class NodeCanvas_Tasks_Actions_RemoveElementRangeFromList_UnityEngine_Vector3 : NodeCanvas.Tasks.Actions.RemoveElementRangeFromList<UnityEngine.Vector3>{}
		class NodeCanvas_Tasks_Actions_RemoveElementRangeFromList_UnityEngine_Vector4 : NodeCanvas.Tasks.Actions.RemoveElementRangeFromList<UnityEngine.Vector4>{}
		class NodeCanvas_Tasks_Actions_RemoveElementRangeFromList_UnityEngine_Quaternion : NodeCanvas.Tasks.Actions.RemoveElementRangeFromList<UnityEngine.Quaternion>{}
		/// <summary>
		/// Keyframe, Bounds, Color and Rect are all Unity structs, so each needs a separate closed
		/// type here.
		/// </summary>
		class NodeCanvas_Tasks_Actions_RemoveElementRangeFromList_UnityEngine_Keyframe : NodeCanvas.Tasks.Actions.RemoveElementRangeFromList<UnityEngine.Keyframe>{}
		class NodeCanvas_Tasks_Actions_RemoveElementRangeFromList_UnityEngine_Bounds : NodeCanvas.Tasks.Actions.RemoveElementRangeFromList<UnityEngine.Bounds>{}
		class NodeCanvas_Tasks_Actions_RemoveElementRangeFromList_UnityEngine_Color : NodeCanvas.Tasks.Actions.RemoveElementRangeFromList<UnityEngine.Color>{}
		class NodeCanvas_Tasks_Actions_RemoveElementRangeFromList_UnityEngine_Rect : NodeCanvas.Tasks.Actions.RemoveElementRangeFromList<UnityEngine.Rect>{}
		class NodeCanvas_Tasks_Actions_RemoveElementRangeFromList_UnityEngine_ContactPoint : NodeCanvas.Tasks.Actions.RemoveElementRangeFromList<UnityEngine.ContactPoint>{}
		class NodeCanvas_Tasks_Actions_RemoveElementRangeFromList_UnityEngine_ContactPoint2D : NodeCanvas.Tasks.Actions.RemoveElementRangeFromList<UnityEngine.ContactPoint2D>{}
		/// <summary>
		/// Collision appears again here because a closed type is specific to its base:
		/// RemoveElementFromList&lt;Collision&gt; does not stand in for
		/// RemoveElementRangeFromList&lt;Collision&gt;.
		/// </summary>
		class NodeCanvas_Tasks_Actions_RemoveElementRangeFromList_UnityEngine_Collision : NodeCanvas.Tasks.Actions.RemoveElementRangeFromList<UnityEngine.Collision>{}
		class NodeCanvas_Tasks_Actions_RemoveElementRangeFromList_UnityEngine_Collision2D : NodeCanvas.Tasks.Actions.RemoveElementRangeFromList<UnityEngine.Collision2D>{}
		class NodeCanvas_Tasks_Actions_RemoveElementRangeFromList_UnityEngine_RaycastHit : NodeCanvas.Tasks.Actions.RemoveElementRangeFromList<UnityEngine.RaycastHit>{}
		class NodeCanvas_Tasks_Actions_RemoveElementRangeFromList_UnityEngine_RaycastHit2D : NodeCanvas.Tasks.Actions.RemoveElementRangeFromList<UnityEngine.RaycastHit2D>{}
		class NodeCanvas_Tasks_Actions_RemoveElementRangeFromList_UnityEngine_Ray : NodeCanvas.Tasks.Actions.RemoveElementRangeFromList<UnityEngine.Ray>{}
		class NodeCanvas_Tasks_Actions_RemoveElementRangeFromList_UnityEngine_Space : NodeCanvas.Tasks.Actions.RemoveElementRangeFromList<UnityEngine.Space>{}
		/// <summary>
		/// The System_DateTime segment follows the same naming rule as in the group above, keeping
		/// names unique across groups.
		/// </summary>
		class NodeCanvas_Tasks_Actions_RemoveElementRangeFromList_System_DateTime : NodeCanvas.Tasks.Actions.RemoveElementRangeFromList<System.DateTime>{}
		class NodeCanvas_Tasks_Actions_RemoveElementRangeFromList_UnityEngine_LayerMask : NodeCanvas.Tasks.Actions.RemoveElementRangeFromList<UnityEngine.LayerMask>{}
		/// <summary>
		/// SendEvent group: the same 21 arguments in the same order as RemoveElementRangeFromList
		/// above. Each subclass inherits everything and overrides nothing, so the constructed base
		/// type is all that each line contributes.
		/// </summary>
		class NodeCanvas_Tasks_Actions_SendEvent_System_Boolean : NodeCanvas.Tasks.Actions.SendEvent<System.Boolean>{}
		class NodeCanvas_Tasks_Actions_SendEvent_System_Single : NodeCanvas.Tasks.Actions.SendEvent<System.Single>{}
		class NodeCanvas_Tasks_Actions_SendEvent_System_Int32 : NodeCanvas.Tasks.Actions.SendEvent<System.Int32>{}
		class NodeCanvas_Tasks_Actions_SendEvent_UnityEngine_Vector2 : NodeCanvas.Tasks.Actions.SendEvent<UnityEngine.Vector2>{}
		class NodeCanvas_Tasks_Actions_SendEvent_UnityEngine_Vector3 : NodeCanvas.Tasks.Actions.SendEvent<UnityEngine.Vector3>{}
		class NodeCanvas_Tasks_Actions_SendEvent_UnityEngine_Vector4 : NodeCanvas.Tasks.Actions.SendEvent<UnityEngine.Vector4>{}
		class NodeCanvas_Tasks_Actions_SendEvent_UnityEngine_Quaternion : NodeCanvas.Tasks.Actions.SendEvent<UnityEngine.Quaternion>{}
		class NodeCanvas_Tasks_Actions_SendEvent_UnityEngine_Keyframe : NodeCanvas.Tasks.Actions.SendEvent<UnityEngine.Keyframe>{}
		class NodeCanvas_Tasks_Actions_SendEvent_UnityEngine_Bounds : NodeCanvas.Tasks.Actions.SendEvent<UnityEngine.Bounds>{}
		class NodeCanvas_Tasks_Actions_SendEvent_UnityEngine_Color : NodeCanvas.Tasks.Actions.SendEvent<UnityEngine.Color>{}
		class NodeCanvas_Tasks_Actions_SendEvent_UnityEngine_Rect : NodeCanvas.Tasks.Actions.SendEvent<UnityEngine.Rect>{}
		class NodeCanvas_Tasks_Actions_SendEvent_UnityEngine_ContactPoint : NodeCanvas.Tasks.Actions.SendEvent<UnityEngine.ContactPoint>{}
		class NodeCanvas_Tasks_Actions_SendEvent_UnityEngine_ContactPoint2D : NodeCanvas.Tasks.Actions.SendEvent<UnityEngine.ContactPoint2D>{}
		/// <summary>
		/// Collision2D is a reference type like Collision, so it is the other argument in this
		/// group whose T can hold null; the struct and enum arguments never can.
		/// </summary>
		class NodeCanvas_Tasks_Actions_SendEvent_UnityEngine_Collision : NodeCanvas.Tasks.Actions.SendEvent<UnityEngine.Collision>{}
		class NodeCanvas_Tasks_Actions_SendEvent_UnityEngine_Collision2D : NodeCanvas.Tasks.Actions.SendEvent<UnityEngine.Collision2D>{}
		class NodeCanvas_Tasks_Actions_SendEvent_UnityEngine_RaycastHit : NodeCanvas.Tasks.Actions.SendEvent<UnityEngine.RaycastHit>{}
		class NodeCanvas_Tasks_Actions_SendEvent_UnityEngine_RaycastHit2D : NodeCanvas.Tasks.Actions.SendEvent<UnityEngine.RaycastHit2D>{}
		class NodeCanvas_Tasks_Actions_SendEvent_UnityEngine_Ray : NodeCanvas.Tasks.Actions.SendEvent<UnityEngine.Ray>{}
		/// <summary>
		/// The enum argument closes the generic just as a struct does; no cast or underlying
		/// integer type is involved in naming the constructed type.
		/// </summary>
		class NodeCanvas_Tasks_Actions_SendEvent_UnityEngine_Space : NodeCanvas.Tasks.Actions.SendEvent<UnityEngine.Space>{}
		class NodeCanvas_Tasks_Actions_SendEvent_System_DateTime : NodeCanvas.Tasks.Actions.SendEvent<System.DateTime>{}
		class NodeCanvas_Tasks_Actions_SendEvent_UnityEngine_LayerMask : NodeCanvas.Tasks.Actions.SendEvent<UnityEngine.LayerMask>{}
		/// <summary>
		/// SendEventToObjects group: same argument list and order again, so a missing or extra line
		/// shows up when the groups are compared side by side.
		/// </summary>
		class NodeCanvas_Tasks_Actions_SendEventToObjects_System_Boolean : NodeCanvas.Tasks.Actions.SendEventToObjects<System.Boolean>{}
		class NodeCanvas_Tasks_Actions_SendEventToObjects_System_Single : NodeCanvas.Tasks.Actions.SendEventToObjects<System.Single>{}
		class NodeCanvas_Tasks_Actions_SendEventToObjects_System_Int32 : NodeCanvas.Tasks.Actions.SendEventToObjects<System.Int32>{}
		class NodeCanvas_Tasks_Actions_SendEventToObjects_UnityEngine_Vector2 : NodeCanvas.Tasks.Actions.SendEventToObjects<UnityEngine.Vector2>{}
		class NodeCanvas_Tasks_Actions_SendEventToObjects_UnityEngine_Vector3 : NodeCanvas.Tasks.Actions.SendEventToObjects<UnityEngine.Vector3>{}
		class NodeCanvas_Tasks_Actions_SendEventToObjects_UnityEngine_Vector4 : NodeCanvas.Tasks.Actions.SendEventToObjects<UnityEngine.Vector4>{}
		class NodeCanvas_Tasks_Actions_SendEventToObjects_UnityEngine_Quaternion : NodeCanvas.Tasks.Actions.SendEventToObjects<UnityEngine.Quaternion>{}
		class NodeCanvas_Tasks_Actions_SendEventToObjects_UnityEngine_Keyframe : NodeCanvas.Tasks.Actions.SendEventToObjects<UnityEngine.Keyframe>{}
		class NodeCanvas_Tasks_Actions_SendEventToObjects_UnityEngine_Bounds : NodeCanvas.Tasks.Actions.SendEventToObjects<UnityEngine.Bounds>{}
		class NodeCanvas_Tasks_Actions_SendEventToObjects_UnityEngine_Color : NodeCanvas.Tasks.Actions.SendEventToObjects<UnityEngine.Color>{}
		/// <summary>
		/// Rect keeps its slot between Color and ContactPoint here, matching every other group.
		/// </summary>
		class NodeCanvas_Tasks_Actions_SendEventToObjects_UnityEngine_Rect : NodeCanvas.Tasks.Actions.SendEventToObjects<UnityEngine.Rect>{}
		class NodeCanvas_Tasks_Actions_SendEventToObjects_UnityEngine_ContactPoint : NodeCanvas.Tasks.Actions.SendEventToObjects<UnityEngine.ContactPoint>{}
		class NodeCanvas_Tasks_Actions_SendEventToObjects_UnityEngine_ContactPoint2D : NodeCanvas.Tasks.Actions.SendEventToObjects<UnityEngine.ContactPoint2D>{}
		class NodeCanvas_Tasks_Actions_SendEventToObjects_UnityEngine_Collision : NodeCanvas.Tasks.Actions.SendEventToObjects<UnityEngine.Collision>{}
		class NodeCanvas_Tasks_Actions_SendEventToObjects_UnityEngine_Collision2D : NodeCanvas.Tasks.Actions.SendEventToObjects<UnityEngine.Collision2D>{}
		class NodeCanvas_Tasks_Actions_SendEventToObjects_UnityEngine_RaycastHit : NodeCanvas.Tasks.Actions.SendEventToObjects<UnityEngine.RaycastHit>{}
		class NodeCanvas_Tasks_Actions_SendEventToObjects_UnityEngine_RaycastHit2D : NodeCanvas.Tasks.Actions.SendEventToObjects<UnityEngine.RaycastHit2D>{}
		class NodeCanvas_Tasks_Actions_SendEventToObjects_UnityEngine_Ray : NodeCanvas.Tasks.Actions.SendEventToObjects<UnityEngine.Ray>{}
		class NodeCanvas_Tasks_Actions_SendEventToObjects_UnityEngine_Space : NodeCanvas.Tasks.Actions.SendEventToObjects<UnityEngine.Space>{}
		class NodeCanvas_Tasks_Actions_SendEventToObjects_System_DateTime : NodeCanvas.Tasks.Actions.SendEventToObjects<System.DateTime>{}
		class NodeCanvas_Tasks_Actions_SendEventToObjects_UnityEngine_LayerMask : NodeCanvas.Tasks.Actions.SendEventToObjects<UnityEngine.LayerMask>{}
		/// <summary>
		/// SendMessage group: same 21 arguments in the same order; the base generic must meet the
		/// same constructor, sealing and abstract-member conditions described for the
		/// RemoveElementRangeFromList group.
		/// </summary>
		class NodeCanvas_Tasks_Actions_SendMessage_System_Boolean : NodeCanvas.Tasks.Actions.SendMessage<System.Boolean>{}
		class NodeCanvas_Tasks_Actions_SendMessage_System_Single : NodeCanvas.Tasks.Actions.SendMessage<System.Single>{}
		class NodeCanvas_Tasks_Actions_SendMessage_System_Int32 : NodeCanvas.Tasks.Actions.SendMessage<System.Int32>{}
		class NodeCanvas_Tasks_Actions_SendMessage_UnityEngine_Vector2 : NodeCanvas.Tasks.Actions.SendMessage<UnityEngine.Vector2>{}
		class NodeCanvas_Tasks_Actions_SendMessage_UnityEngine_Vector3 : NodeCanvas.Tasks.Actions.SendMessage<UnityEngine.Vector3>{}
		class NodeCanvas_Tasks_Actions_SendMessage_UnityEngine_Vector4 : NodeCanvas.Tasks.Actions.SendMessage<UnityEngine.Vector4>{}
		class NodeCanvas_Tasks_Actions_SendMessage_UnityEngine_Quaternion : NodeCanvas.Tasks.Actions.SendMessage<UnityEngine.Quaternion>{}
		class NodeCanvas_Tasks_Actions_SendMessage_UnityEngine_Keyframe : NodeCanvas.Tasks.Actions.SendMessage<UnityEngine.Keyframe>{}
		class NodeCanvas_Tasks_Actions_SendMessage_UnityEngine_Bounds : NodeCanvas.Tasks.Actions.SendMessage<UnityEngine.Bounds>{}
		class NodeCanvas_Tasks_Actions_SendMessage_UnityEngine_Color : NodeCanvas.Tasks.Actions.SendMessage<UnityEngine.Color>{}
		class NodeCanvas_Tasks_Actions_SendMessage_UnityEngine_Rect : NodeCanvas.Tasks.Actions.SendMessage<UnityEngine.Rect>{}
		/// <summary>
		/// ContactPoint and ContactPoint2D are separate structs, so the 2D variant needs its own
		/// line rather than being covered by this one.
		/// </summary>
		class NodeCanvas_Tasks_Actions_SendMessage_UnityEngine_ContactPoint : NodeCanvas.Tasks.Actions.SendMessage<UnityEngine.ContactPoint>{}
		class NodeCanvas_Tasks_Actions_SendMessage_UnityEngine_ContactPoint2D : NodeCanvas.Tasks.Actions.SendMessage<UnityEngine.ContactPoint2D>{}
		class NodeCanvas_Tasks_Actions_SendMessage_UnityEngine_Collision : NodeCanvas.Tasks.Actions.SendMessage<UnityEngine.Collision>{}
		class NodeCanvas_Tasks_Actions_SendMessage_UnityEngine_Collision2D : NodeCanvas.Tasks.Actions.SendMessage<UnityEngine.Collision2D>{}
		class NodeCanvas_Tasks_Actions_SendMessage_UnityEngine_RaycastHit : NodeCanvas.Tasks.Actions.SendMessage<UnityEngine.RaycastHit>{}
		class NodeCanvas_Tasks_Actions_SendMessage_UnityEngine_RaycastHit2D : NodeCanvas.Tasks.Actions.SendMessage<UnityEngine.RaycastHit2D>{}
		class NodeCanvas_Tasks_Actions_SendMessage_UnityEngine_Ray : NodeCanvas.Tasks.Actions.SendMessage<UnityEngine.Ray>{}
		class NodeCanvas_Tasks_Actions_SendMessage_UnityEngine_Space : NodeCanvas.Tasks.Actions.SendMessage<UnityEngine.Space>{}
		class NodeCanvas_Tasks_Actions_SendMessage_System_DateTime : NodeCanvas.Tasks.Actions.SendMessage<System.DateTime>{}
		/// <summary>
		/// LayerMask ends this group as it does the others, so SendMessage has all 21 arguments.
		/// </summary>
		class NodeCanvas_Tasks_Actions_SendMessage_UnityEngine_LayerMask : NodeCanvas.Tasks.Actions.SendMessage<UnityEngine.LayerMask>{}
		/// <summary>
		/// SetListElement group follows the same argument order as the groups above, starting again
		/// from System.Boolean.
		/// </summary>
		class NodeCanvas_Tasks_Actions_SetListElement_System_Boolean : NodeCanvas.Tasks.Actions.SetListElement<System.Boolean>{}
		class NodeCanvas_Tasks_Actions_SetListElement_System_Single : NodeCanvas.Tasks.Actions.SetListElement<System.Single>{}
		class NodeCanvas_Tasks_Actions_SetListElement_System_Int32 : NodeCanvas.Tasks.Actions.SetListElement<System.Int32>{}
		class NodeCanvas_Tasks_Actions_SetListElement_UnityEngine_Vector2 : NodeCanvas.Tasks.Actions.SetListElement<UnityEngine.Vector2>{}
		class NodeCanvas_Tasks_Actions_SetListElement_UnityEngine_Vector3 : NodeCanvas.Tasks.Actions.SetListElement<UnityEngine.Vector3>{}
		class NodeCanvas_Tasks_Actions_SetListElement_UnityEngine_Vector4 : NodeCanvas.Tasks.Actions.SetListElement<UnityEngine.Vector4>{}
		/// <summary>
		/// Quaternion is a struct, so SetListElement&lt;Quaternion&gt; needs its own constructed
		/// type like the vectors before it.
		/// </summary>
		class NodeCanvas_Tasks_Actions_SetListElement_UnityEngine_Quaternion : NodeCanvas.Tasks.Actions.SetListElement<UnityEngine.Quaternion>{}
		class NodeCanvas_Tasks_Actions_SetListElement_UnityEngine_Keyframe : NodeCanvas.Tasks.Actions.SetListElement<UnityEngine.Keyframe>{}
		class NodeCanvas_Tasks_Actions_SetListElement_UnityEngine_Bounds : NodeCanvas.Tasks.Actions.SetListElement<UnityEngine.Bounds>{}
		class NodeCanvas_Tasks_Actions_SetListElement_UnityEngine_Color : NodeCanvas.Tasks.Actions.SetListElement<UnityEngine.Color>{}
		class NodeCanvas_Tasks_Actions_SetListElement_UnityEngine_Rect : NodeCanvas.Tasks.Actions.SetListElement<UnityEngine.Rect>{}
		/// <summary>
		/// ContactPoint here is a separate instantiation from
		/// RemoveElementFromList&lt;ContactPoint&gt; near the top: sharing a type argument does not
		/// share the constructed type, so each base needs its own line.
		/// </summary>
		class NodeCanvas_Tasks_Actions_SetListElement_UnityEngine_ContactPoint : NodeCanvas.Tasks.Actions.SetListElement<UnityEngine.ContactPoint>{}
	}
}
