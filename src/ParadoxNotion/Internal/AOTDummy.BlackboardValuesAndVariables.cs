using System;
using System.Reflection;

using ParadoxNotion;
using ParadoxNotion.Design;

using MemberInfo = System.Reflection.MemberInfo;

using UnityObject = UnityEngine.Object;

using NodeCanvas;

using UnityEngine;

namespace ParadoxNotion.Internal
{
    #pragma warning disable CS0169
    #pragma warning disable CS0168
    #pragma warning disable CS0414
#pragma warning disable 169, 414

    internal partial class AOTDummy 
    {
        /// <summary>
        /// An empty subclass inherits every member of its base and adds none; its implicit
        /// constructor calls the base parameterless constructor. So each base used in this class
        /// must be non-sealed and have a parameterless constructor reachable from here. Each type
        /// argument must also meet that generic's constraints. If any of these fails, the whole
        /// assembly fails to compile, not just this line. For GetBlackboardValueAtList the
        /// arguments run from Vector4 to LayerMask.
        /// </summary>
        class RennoRen_Tasks_Actions_GetBlackboardValueAtList_UnityEngine_Vector4  : RennoRen.Tasks.Actions.GetBlackboardValueAtList<UnityEngine.Vector4>  { }
        class RennoRen_Tasks_Actions_GetBlackboardValueAtList_UnityEngine_Quaternion  : RennoRen.Tasks.Actions.GetBlackboardValueAtList<UnityEngine.Quaternion>  { }
        /// <summary>
        /// Keyframe is a Unity struct. It needs its own line because a closed instantiation over
        /// one value type gives no compiled code for any other value type.
        /// </summary>
        class RennoRen_Tasks_Actions_GetBlackboardValueAtList_UnityEngine_Keyframe  : RennoRen.Tasks.Actions.GetBlackboardValueAtList<UnityEngine.Keyframe>  { }
        class RennoRen_Tasks_Actions_GetBlackboardValueAtList_UnityEngine_Bounds  : RennoRen.Tasks.Actions.GetBlackboardValueAtList<UnityEngine.Bounds>  { }
        /// <summary>
        /// Color and Rect, like Bounds and Vector4 above, are structs. Each closes the generic over
        /// a distinct layout, which is why none of these lines can stand in for another.
        /// </summary>
        class RennoRen_Tasks_Actions_GetBlackboardValueAtList_UnityEngine_Color  : RennoRen.Tasks.Actions.GetBlackboardValueAtList<UnityEngine.Color>  { }
        class RennoRen_Tasks_Actions_GetBlackboardValueAtList_UnityEngine_Rect  : RennoRen.Tasks.Actions.GetBlackboardValueAtList<UnityEngine.Rect>  { }
        /// <summary>
        /// ContactPoint and ContactPoint2D are separate structs for 3D and 2D physics. Each
        /// therefore gets its own entry, and the same pairing repeats for Collision, RaycastHit and
        /// their 2D forms.
        /// </summary>
        class RennoRen_Tasks_Actions_GetBlackboardValueAtList_UnityEngine_ContactPoint  : RennoRen.Tasks.Actions.GetBlackboardValueAtList<UnityEngine.ContactPoint>  { }
        class RennoRen_Tasks_Actions_GetBlackboardValueAtList_UnityEngine_ContactPoint2D  : RennoRen.Tasks.Actions.GetBlackboardValueAtList<UnityEngine.ContactPoint2D>  { }
        /// <summary>
        /// Collision and Collision2D are classes, unlike most arguments in this list, which are
        /// structs or enums. They are listed the same way, so every generic family here covers one
        /// fixed argument set.
        /// </summary>
        class RennoRen_Tasks_Actions_GetBlackboardValueAtList_UnityEngine_Collision  : RennoRen.Tasks.Actions.GetBlackboardValueAtList<UnityEngine.Collision>  { }
        class RennoRen_Tasks_Actions_GetBlackboardValueAtList_UnityEngine_Collision2D  : RennoRen.Tasks.Actions.GetBlackboardValueAtList<UnityEngine.Collision2D>  { }
        /// <summary>
        /// RaycastHit and RaycastHit2D are structs returned by Unity physics queries. Naming them
        /// here gives the list action a concrete closed type over each.
        /// </summary>
        class RennoRen_Tasks_Actions_GetBlackboardValueAtList_UnityEngine_RaycastHit  : RennoRen.Tasks.Actions.GetBlackboardValueAtList<UnityEngine.RaycastHit>  { }
        class RennoRen_Tasks_Actions_GetBlackboardValueAtList_UnityEngine_RaycastHit2D  : RennoRen.Tasks.Actions.GetBlackboardValueAtList<UnityEngine.RaycastHit2D>  { }
        /// <summary>
        /// Ray is a struct holding an origin and a direction. It is treated like the other
        /// value-type arguments above.
        /// </summary>
        class RennoRen_Tasks_Actions_GetBlackboardValueAtList_UnityEngine_Ray  : RennoRen.Tasks.Actions.GetBlackboardValueAtList<UnityEngine.Ray>  { }
        /// <summary>
        /// Space is an enum. A closed generic over an enum is a distinct instantiation from one
        /// over its underlying integer type, so it cannot rely on the Int32 entries.
        /// </summary>
        class RennoRen_Tasks_Actions_GetBlackboardValueAtList_UnityEngine_Space  : RennoRen.Tasks.Actions.GetBlackboardValueAtList<UnityEngine.Space>  { }
        /// <summary>
        /// DateTime comes from System rather than UnityEngine. The nested class name follows the
        /// same rule: the argument's full name with dots turned into underscores.
        /// </summary>
        class RennoRen_Tasks_Actions_GetBlackboardValueAtList_System_DateTime  : RennoRen.Tasks.Actions.GetBlackboardValueAtList<System.DateTime>  { }
        /// <summary>
        /// LayerMask closes the GetBlackboardValueAtList group. A new argument needs one new line
        /// here and a matching line in every other family that should support it.
        /// </summary>
        class RennoRen_Tasks_Actions_GetBlackboardValueAtList_UnityEngine_LayerMask  : RennoRen.Tasks.Actions.GetBlackboardValueAtList<UnityEngine.LayerMask>  { }
        /// <summary>
        /// GetBlackboardValueList starts the full argument set of 21 types, beginning with the
        /// primitives Boolean, Single and Int32. The nested class name is the generic's namespace
        /// path plus the argument, joined by underscores. Names must be unique inside AOTDummy, so
        /// listing the same argument twice for one generic is a duplicate-definition compile error.
        /// </summary>
        class RennoRen_Tasks_Actions_GetBlackboardValueList_System_Boolean  : RennoRen.Tasks.Actions.GetBlackboardValueList<System.Boolean>  { }
        class RennoRen_Tasks_Actions_GetBlackboardValueList_System_Single  : RennoRen.Tasks.Actions.GetBlackboardValueList<System.Single>  { }
        class RennoRen_Tasks_Actions_GetBlackboardValueList_System_Int32  : RennoRen.Tasks.Actions.GetBlackboardValueList<System.Int32>  { }
        class RennoRen_Tasks_Actions_GetBlackboardValueList_UnityEngine_Vector2  : RennoRen.Tasks.Actions.GetBlackboardValueList<UnityEngine.Vector2>  { }
        class RennoRen_Tasks_Actions_GetBlackboardValueList_UnityEngine_Vector3  : RennoRen.Tasks.Actions.GetBlackboardValueList<UnityEngine.Vector3>  { }
        /// <summary>
        /// Vector4 through LayerMask here mirror the order used in the other groups. Keeping one
        /// order makes it easier to check that every family covers the same arguments.
        /// </summary>
        class RennoRen_Tasks_Actions_GetBlackboardValueList_UnityEngine_Vector4  : RennoRen.Tasks.Actions.GetBlackboardValueList<UnityEngine.Vector4>  { }
        class RennoRen_Tasks_Actions_GetBlackboardValueList_UnityEngine_Quaternion  : RennoRen.Tasks.Actions.GetBlackboardValueList<UnityEngine.Quaternion>  { }
        class RennoRen_Tasks_Actions_GetBlackboardValueList_UnityEngine_Keyframe  : RennoRen.Tasks.Actions.GetBlackboardValueList<UnityEngine.Keyframe>  { }
        class RennoRen_Tasks_Actions_GetBlackboardValueList_UnityEngine_Bounds  : RennoRen.Tasks.Actions.GetBlackboardValueList<UnityEngine.Bounds>  { }
        class RennoRen_Tasks_Actions_GetBlackboardValueList_UnityEngine_Color  : RennoRen.Tasks.Actions.GetBlackboardValueList<UnityEngine.Color>  { }
        class RennoRen_Tasks_Actions_GetBlackboardValueList_UnityEngine_Rect  : RennoRen.Tasks.Actions.GetBlackboardValueList<UnityEngine.Rect>  { }
        class RennoRen_Tasks_Actions_GetBlackboardValueList_UnityEngine_ContactPoint  : RennoRen.Tasks.Actions.GetBlackboardValueList<UnityEngine.ContactPoint>  { }
        class RennoRen_Tasks_Actions_GetBlackboardValueList_UnityEngine_ContactPoint2D  : RennoRen.Tasks.Actions.GetBlackboardValueList<UnityEngine.ContactPoint2D>  { }
        /// <summary>
        /// Collision here closes the list-reading generic over a reference type. It is declared the
        /// same way as the struct arguments, so that no entry needs special handling.
        /// </summary>
        class RennoRen_Tasks_Actions_GetBlackboardValueList_UnityEngine_Collision  : RennoRen.Tasks.Actions.GetBlackboardValueList<UnityEngine.Collision>  { }
        class RennoRen_Tasks_Actions_GetBlackboardValueList_UnityEngine_Collision2D  : RennoRen.Tasks.Actions.GetBlackboardValueList<UnityEngine.Collision2D>  { }
        class RennoRen_Tasks_Actions_GetBlackboardValueList_UnityEngine_RaycastHit  : RennoRen.Tasks.Actions.GetBlackboardValueList<UnityEngine.RaycastHit>  { }
        class RennoRen_Tasks_Actions_GetBlackboardValueList_UnityEngine_RaycastHit2D  : RennoRen.Tasks.Actions.GetBlackboardValueList<UnityEngine.RaycastHit2D>  { }
        class RennoRen_Tasks_Actions_GetBlackboardValueList_UnityEngine_Ray  : RennoRen.Tasks.Actions.GetBlackboardValueList<UnityEngine.Ray>  { }
        class RennoRen_Tasks_Actions_GetBlackboardValueList_UnityEngine_Space  : RennoRen.Tasks.Actions.GetBlackboardValueList<UnityEngine.Space>  { }
        class RennoRen_Tasks_Actions_GetBlackboardValueList_System_DateTime  : RennoRen.Tasks.Actions.GetBlackboardValueList<System.DateTime>  { }
        class RennoRen_Tasks_Actions_GetBlackboardValueList_UnityEngine_LayerMask  : RennoRen.Tasks.Actions.GetBlackboardValueList<UnityEngine.LayerMask>  { }
        /// <summary>
        /// GetBlackboardValueList1 is a separate generic definition from GetBlackboardValueList.
        /// Instantiations of one never cover the other, so it repeats the full set of 21 arguments.
        /// </summary>
        class RennoRen_Tasks_Actions_GetBlackboardValueList1_System_Boolean  : RennoRen.Tasks.Actions.GetBlackboardValueList1<System.Boolean>  { }
        class RennoRen_Tasks_Actions_GetBlackboardValueList1_System_Single  : RennoRen.Tasks.Actions.GetBlackboardValueList1<System.Single>  { }
        class RennoRen_Tasks_Actions_GetBlackboardValueList1_System_Int32  : RennoRen.Tasks.Actions.GetBlackboardValueList1<System.Int32>  { }
        class RennoRen_Tasks_Actions_GetBlackboardValueList1_UnityEngine_Vector2  : RennoRen.Tasks.Actions.GetBlackboardValueList1<UnityEngine.Vector2>  { }
        class RennoRen_Tasks_Actions_GetBlackboardValueList1_UnityEngine_Vector3  : RennoRen.Tasks.Actions.GetBlackboardValueList1<UnityEngine.Vector3>  { }
        class RennoRen_Tasks_Actions_GetBlackboardValueList1_UnityEngine_Vector4  : RennoRen.Tasks.Actions.GetBlackboardValueList1<UnityEngine.Vector4>  { }
        class RennoRen_Tasks_Actions_GetBlackboardValueList1_UnityEngine_Quaternion  : RennoRen.Tasks.Actions.GetBlackboardValueList1<UnityEngine.Quaternion>  { }
        class RennoRen_Tasks_Actions_GetBlackboardValueList1_UnityEngine_Keyframe  : RennoRen.Tasks.Actions.GetBlackboardValueList1<UnityEngine.Keyframe>  { }
        class RennoRen_Tasks_Actions_GetBlackboardValueList1_UnityEngine_Bounds  : RennoRen.Tasks.Actions.GetBlackboardValueList1<UnityEngine.Bounds>  { }
        class RennoRen_Tasks_Actions_GetBlackboardValueList1_UnityEngine_Color  : RennoRen.Tasks.Actions.GetBlackboardValueList1<UnityEngine.Color>  { }
        /// <summary>
        /// Rect, Color and Bounds repeat for this definition. Removing any one line drops only that
        /// single closed type and leaves the rest of the group unaffected.
        /// </summary>
        class RennoRen_Tasks_Actions_GetBlackboardValueList1_UnityEngine_Rect  : RennoRen.Tasks.Actions.GetBlackboardValueList1<UnityEngine.Rect>  { }
        class RennoRen_Tasks_Actions_GetBlackboardValueList1_UnityEngine_ContactPoint  : RennoRen.Tasks.Actions.GetBlackboardValueList1<UnityEngine.ContactPoint>  { }
        class RennoRen_Tasks_Actions_GetBlackboardValueList1_UnityEngine_ContactPoint2D  : RennoRen.Tasks.Actions.GetBlackboardValueList1<UnityEngine.ContactPoint2D>  { }
        class RennoRen_Tasks_Actions_GetBlackboardValueList1_UnityEngine_Collision  : RennoRen.Tasks.Actions.GetBlackboardValueList1<UnityEngine.Collision>  { }
        class RennoRen_Tasks_Actions_GetBlackboardValueList1_UnityEngine_Collision2D  : RennoRen.Tasks.Actions.GetBlackboardValueList1<UnityEngine.Collision2D>  { }
        class RennoRen_Tasks_Actions_GetBlackboardValueList1_UnityEngine_RaycastHit  : RennoRen.Tasks.Actions.GetBlackboardValueList1<UnityEngine.RaycastHit>  { }
        class RennoRen_Tasks_Actions_GetBlackboardValueList1_UnityEngine_RaycastHit2D  : RennoRen.Tasks.Actions.GetBlackboardValueList1<UnityEngine.RaycastHit2D>  { }
        class RennoRen_Tasks_Actions_GetBlackboardValueList1_UnityEngine_Ray  : RennoRen.Tasks.Actions.GetBlackboardValueList1<UnityEngine.Ray>  { }
        /// <summary>
        /// Space and LayerMask in this group follow the same enum-and-struct reasoning as in the
        /// first group.
        /// </summary>
        class RennoRen_Tasks_Actions_GetBlackboardValueList1_UnityEngine_Space  : RennoRen.Tasks.Actions.GetBlackboardValueList1<UnityEngine.Space>  { }
        class RennoRen_Tasks_Actions_GetBlackboardValueList1_System_DateTime  : RennoRen.Tasks.Actions.GetBlackboardValueList1<System.DateTime>  { }
        class RennoRen_Tasks_Actions_GetBlackboardValueList1_UnityEngine_LayerMask  : RennoRen.Tasks.Actions.GetBlackboardValueList1<UnityEngine.LayerMask>  { }
        /// <summary>
        /// BBParameter is closed over the same 21 arguments as the RennoRen list actions. Each
        /// action's type argument therefore has a matching parameter instantiation declared
        /// alongside it.
        /// </summary>
        class NodeCanvas_Framework_BBParameter_System_Boolean  : NodeCanvas.Framework.BBParameter<System.Boolean>  { }
        class NodeCanvas_Framework_BBParameter_System_Single  : NodeCanvas.Framework.BBParameter<System.Single>  { }
        class NodeCanvas_Framework_BBParameter_System_Int32  : NodeCanvas.Framework.BBParameter<System.Int32>  { }
        class NodeCanvas_Framework_BBParameter_UnityEngine_Vector2  : NodeCanvas.Framework.BBParameter<UnityEngine.Vector2>  { }
        class NodeCanvas_Framework_BBParameter_UnityEngine_Vector3  : NodeCanvas.Framework.BBParameter<UnityEngine.Vector3>  { }
        class NodeCanvas_Framework_BBParameter_UnityEngine_Vector4  : NodeCanvas.Framework.BBParameter<UnityEngine.Vector4>  { }
        class NodeCanvas_Framework_BBParameter_UnityEngine_Quaternion  : NodeCanvas.Framework.BBParameter<UnityEngine.Quaternion>  { }
        class NodeCanvas_Framework_BBParameter_UnityEngine_Keyframe  : NodeCanvas.Framework.BBParameter<UnityEngine.Keyframe>  { }
        class NodeCanvas_Framework_BBParameter_UnityEngine_Bounds  : NodeCanvas.Framework.BBParameter<UnityEngine.Bounds>  { }
        class NodeCanvas_Framework_BBParameter_UnityEngine_Color  : NodeCanvas.Framework.BBParameter<UnityEngine.Color>  { }
        /// <summary>
        /// Rect and the other struct arguments get their own BBParameter line, since a parameter
        /// over one struct cannot serve another.
        /// </summary>
        class NodeCanvas_Framework_BBParameter_UnityEngine_Rect  : NodeCanvas.Framework.BBParameter<UnityEngine.Rect>  { }
        class NodeCanvas_Framework_BBParameter_UnityEngine_ContactPoint  : NodeCanvas.Framework.BBParameter<UnityEngine.ContactPoint>  { }
        class NodeCanvas_Framework_BBParameter_UnityEngine_ContactPoint2D  : NodeCanvas.Framework.BBParameter<UnityEngine.ContactPoint2D>  { }
        /// <summary>
        /// Collision and Collision2D close BBParameter over reference types, keeping the argument
        /// set identical to the groups above.
        /// </summary>
        class NodeCanvas_Framework_BBParameter_UnityEngine_Collision  : NodeCanvas.Framework.BBParameter<UnityEngine.Collision>  { }
        class NodeCanvas_Framework_BBParameter_UnityEngine_Collision2D  : NodeCanvas.Framework.BBParameter<UnityEngine.Collision2D>  { }
        class NodeCanvas_Framework_BBParameter_UnityEngine_RaycastHit  : NodeCanvas.Framework.BBParameter<UnityEngine.RaycastHit>  { }
        class NodeCanvas_Framework_BBParameter_UnityEngine_RaycastHit2D  : NodeCanvas.Framework.BBParameter<UnityEngine.RaycastHit2D>  { }
        class NodeCanvas_Framework_BBParameter_UnityEngine_Ray  : NodeCanvas.Framework.BBParameter<UnityEngine.Ray>  { }
        class NodeCanvas_Framework_BBParameter_UnityEngine_Space  : NodeCanvas.Framework.BBParameter<UnityEngine.Space>  { }
        /// <summary>
        /// DateTime and LayerMask finish the BBParameter set in the same order as every other
        /// group.
        /// </summary>
        class NodeCanvas_Framework_BBParameter_System_DateTime  : NodeCanvas.Framework.BBParameter<System.DateTime>  { }
        class NodeCanvas_Framework_BBParameter_UnityEngine_LayerMask  : NodeCanvas.Framework.BBParameter<UnityEngine.LayerMask>  { }
        /// <summary>
        /// Variable gets the same 21 arguments. A value type stored in a blackboard variable then
        /// has the matching Variable instantiation declared next to its BBParameter one.
        /// </summary>
        class NodeCanvas_Framework_Variable_System_Boolean  : NodeCanvas.Framework.Variable<System.Boolean>  { }
        class NodeCanvas_Framework_Variable_System_Single  : NodeCanvas.Framework.Variable<System.Single>  { }
        class NodeCanvas_Framework_Variable_System_Int32  : NodeCanvas.Framework.Variable<System.Int32>  { }
        class NodeCanvas_Framework_Variable_UnityEngine_Vector2  : NodeCanvas.Framework.Variable<UnityEngine.Vector2>  { }
        class NodeCanvas_Framework_Variable_UnityEngine_Vector3  : NodeCanvas.Framework.Variable<UnityEngine.Vector3>  { }
        class NodeCanvas_Framework_Variable_UnityEngine_Vector4  : NodeCanvas.Framework.Variable<UnityEngine.Vector4>  { }
        class NodeCanvas_Framework_Variable_UnityEngine_Quaternion  : NodeCanvas.Framework.Variable<UnityEngine.Quaternion>  { }
        class NodeCanvas_Framework_Variable_UnityEngine_Keyframe  : NodeCanvas.Framework.Variable<UnityEngine.Keyframe>  { }
        class NodeCanvas_Framework_Variable_UnityEngine_Bounds  : NodeCanvas.Framework.Variable<UnityEngine.Bounds>  { }
        /// <summary>
        /// Color, Rect and the other Unity structs repeat here unchanged. Adding an argument to
        /// BBParameter without adding it here would leave the two families out of step.
        /// </summary>
        class NodeCanvas_Framework_Variable_UnityEngine_Color  : NodeCanvas.Framework.Variable<UnityEngine.Color>  { }
        class NodeCanvas_Framework_Variable_UnityEngine_Rect  : NodeCanvas.Framework.Variable<UnityEngine.Rect>  { }
        class NodeCanvas_Framework_Variable_UnityEngine_ContactPoint  : NodeCanvas.Framework.Variable<UnityEngine.ContactPoint>  { }
        class NodeCanvas_Framework_Variable_UnityEngine_ContactPoint2D  : NodeCanvas.Framework.Variable<UnityEngine.ContactPoint2D>  { }
        class NodeCanvas_Framework_Variable_UnityEngine_Collision  : NodeCanvas.Framework.Variable<UnityEngine.Collision>  { }
        /// <summary>
        /// Collision2D here, like Collision above, is a class argument within an otherwise mostly
        /// value-type list.
        /// </summary>
        class NodeCanvas_Framework_Variable_UnityEngine_Collision2D  : NodeCanvas.Framework.Variable<UnityEngine.Collision2D>  { }
        class NodeCanvas_Framework_Variable_UnityEngine_RaycastHit  : NodeCanvas.Framework.Variable<UnityEngine.RaycastHit>  { }
        class NodeCanvas_Framework_Variable_UnityEngine_RaycastHit2D  : NodeCanvas.Framework.Variable<UnityEngine.RaycastHit2D>  { }
        class NodeCanvas_Framework_Variable_UnityEngine_Ray  : NodeCanvas.Framework.Variable<UnityEngine.Ray>  { }
        class NodeCanvas_Framework_Variable_UnityEngine_Space  : NodeCanvas.Framework.Variable<UnityEngine.Space>  { }
        class NodeCanvas_Framework_Variable_System_DateTime  : NodeCanvas.Framework.Variable<System.DateTime>  { }
        /// <summary>
        /// LayerMask ends the Variable group. Any change to the argument set should be applied
        /// across all the families in the same order.
        /// </summary>
        class NodeCanvas_Framework_Variable_UnityEngine_LayerMask  : NodeCanvas.Framework.Variable<UnityEngine.LayerMask>  { }
        /// <summary>
        /// ReflectedAction is the last generic family here, closed over arguments from Boolean
        /// through ContactPoint. Its nested class names carry the extra Internal namespace segment,
        /// following the same naming rule as the rest.
        /// </summary>
        class NodeCanvas_Framework_Internal_ReflectedAction_System_Boolean  : NodeCanvas.Framework.Internal.ReflectedAction<System.Boolean>  { }
        class NodeCanvas_Framework_Internal_ReflectedAction_System_Single  : NodeCanvas.Framework.Internal.ReflectedAction<System.Single>  { }
        class NodeCanvas_Framework_Internal_ReflectedAction_System_Int32  : NodeCanvas.Framework.Internal.ReflectedAction<System.Int32>  { }
        class NodeCanvas_Framework_Internal_ReflectedAction_UnityEngine_Vector2  : NodeCanvas.Framework.Internal.ReflectedAction<UnityEngine.Vector2>  { }
        class NodeCanvas_Framework_Internal_ReflectedAction_UnityEngine_Vector3  : NodeCanvas.Framework.Internal.ReflectedAction<UnityEngine.Vector3>  { }
        class NodeCanvas_Framework_Internal_ReflectedAction_UnityEngine_Vector4  : NodeCanvas.Framework.Internal.ReflectedAction<UnityEngine.Vector4>  { }
        /// <summary>
        /// Quaternion, Keyframe and Bounds follow the same order as in the earlier groups, so lines
        /// can be matched across families by position.
        /// </summary>
        class NodeCanvas_Framework_Internal_ReflectedAction_UnityEngine_Quaternion  : NodeCanvas.Framework.Internal.ReflectedAction<UnityEngine.Quaternion>  { }
        class NodeCanvas_Framework_Internal_ReflectedAction_UnityEngine_Keyframe  : NodeCanvas.Framework.Internal.ReflectedAction<UnityEngine.Keyframe>  { }
        class NodeCanvas_Framework_Internal_ReflectedAction_UnityEngine_Bounds  : NodeCanvas.Framework.Internal.ReflectedAction<UnityEngine.Bounds>  { }
        class NodeCanvas_Framework_Internal_ReflectedAction_UnityEngine_Color  : NodeCanvas.Framework.Internal.ReflectedAction<UnityEngine.Color>  { }
        class NodeCanvas_Framework_Internal_ReflectedAction_UnityEngine_Rect  : NodeCanvas.Framework.Internal.ReflectedAction<UnityEngine.Rect>  { }
        /// <summary>
        /// ContactPoint is the last instantiation declared in this class. It is an ordinary struct
        /// argument like the others in this group.
        /// </summary>
        class NodeCanvas_Framework_Internal_ReflectedAction_UnityEngine_ContactPoint  : NodeCanvas.Framework.Internal.ReflectedAction<UnityEngine.ContactPoint>  { }
    }
}
