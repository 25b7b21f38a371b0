#pragma warning disable
using System;
using UnityEngine;
using Task = RennoRen.Task;
using Tasks = RennoRen.Tasks;

namespace ParadoxNotion.Internal {
  /// <summary>
  /// Dummy class for AOT bug
  /// </summary>
  partial class AOTDummy {

    /// <summary>
    /// Read only through "o as string", which gives null whenever o is null or not a string. No
    /// line in this part assigns it, so the key passed in every call below carries no meaning and
    /// only satisfies the string parameter.
    /// </summary>
    object o;
    
    /// <summary>
    /// Names GetVariable once per type on the concrete Blackboard class. The body exists so that
    /// each closed call is compiled; it does not produce or keep a result. When adding a type, add
    /// it here and in the three sibling methods in the same place, so the four lists stay easy to
    /// compare line by line.
    /// </summary>
    void NodeCanvas_Framework_Blackboard_GetVariable_1() {
      // The receiver only has to have the right static type for the generic call to be written.
      // Its value is null, so this body is not written to be run.
      NodeCanvas.Framework.Blackboard a = null;
      // Every call below has the same receiver and the same key expression and differs only in its
      // type argument, so the type argument is all each line contributes.
      a.GetVariable<bool>(o as string);
      a.GetVariable<float>(o as string);
      a.GetVariable<int>(o as string);
      a.GetVariable<Vector2>(o as string);
      a.GetVariable<Vector3>(o as string);
      a.GetVariable<Vector4>(o as string);
      a.GetVariable<Quaternion>(o as string);
      a.GetVariable<Keyframe>(o as string);
      a.GetVariable<Bounds>(o as string);
      a.GetVariable<Color>(o as string);
      a.GetVariable<Rect>(o as string);
      // ContactPoint through RaycastHit2D are physics result types, listed alongside the math
      // types above. Collision and Collision2D are Unity classes rather than structs, so the list
      // mixes reference and value types.
      a.GetVariable<ContactPoint>(o as string);
      a.GetVariable<ContactPoint2D>(o as string);
      a.GetVariable<Collision>(o as string);
      a.GetVariable<Collision2D>(o as string);
      a.GetVariable<RaycastHit>(o as string);
      a.GetVariable<RaycastHit2D>(o as string);
      a.GetVariable<Ray>(o as string);
      a.GetVariable<Space>(o as string);
      // DateTime comes from the System import, not UnityEngine. It is the same type that the
      // nested classes below write out in full as System.DateTime.
      a.GetVariable<DateTime>(o as string);
      a.GetVariable<LayerMask>(o as string);
    }

    /// <summary>
    /// Uses the same 21 types in the same order but calls GetValue instead of GetVariable. This way
    /// both the variable lookup and the direct value read are named for each type on the class.
    /// </summary>
    void NodeCanvas_Framework_Blackboard_GetValue_2() {
      NodeCanvas.Framework.Blackboard a = null;
      // The returned value is discarded, as in every call in these four methods; only the presence
      // of the closed call matters.
      a.GetValue<bool>(o as string);
      a.GetValue<float>(o as string);
      a.GetValue<int>(o as string);
      a.GetValue<Vector2>(o as string);
      a.GetValue<Vector3>(o as string);
      a.GetValue<Vector4>(o as string);
      a.GetValue<Quaternion>(o as string);
      a.GetValue<Keyframe>(o as string);
      a.GetValue<Bounds>(o as string);
      a.GetValue<Color>(o as string);
      a.GetValue<Rect>(o as string);
      a.GetValue<ContactPoint>(o as string);
      a.GetValue<ContactPoint2D>(o as string);
      a.GetValue<Collision>(o as string);
      a.GetValue<Collision2D>(o as string);
      a.GetValue<RaycastHit>(o as string);
      a.GetValue<RaycastHit2D>(o as string);
      a.GetValue<Ray>(o as string);
      a.GetValue<Space>(o as string);
      a.GetValue<DateTime>(o as string);
      a.GetValue<LayerMask>(o as string);
    }

    /// <summary>
    /// Repeats the GetVariable list with the receiver typed as the IBlackboard interface. Calls
    /// made through the interface are therefore named separately from those made on the class.
    /// </summary>
    void NodeCanvas_Framework_IBlackboard_GetVariable_1() {
      NodeCanvas.Framework.IBlackboard a = null;
      a.GetVariable<bool>(o as string);
      a.GetVariable<float>(o as string);
      a.GetVariable<int>(o as string);
      a.GetVariable<Vector2>(o as string);
      a.GetVariable<Vector3>(o as string);
      a.GetVariable<Vector4>(o as string);
      a.GetVariable<Quaternion>(o as string);
      a.GetVariable<Keyframe>(o as string);
      a.GetVariable<Bounds>(o as string);
      a.GetVariable<Color>(o as string);
      a.GetVariable<Rect>(o as string);
      a.GetVariable<ContactPoint>(o as string);
      a.GetVariable<ContactPoint2D>(o as string);
      a.GetVariable<Collision>(o as string);
      a.GetVariable<Collision2D>(o as string);
      a.GetVariable<RaycastHit>(o as string);
      a.GetVariable<RaycastHit2D>(o as string);
      a.GetVariable<Ray>(o as string);
      a.GetVariable<Space>(o as string);
      a.GetVariable<DateTime>(o as string);
      a.GetVariable<LayerMask>(o as string);
    }

    /// <summary>
    /// Interface counterpart of the GetValue list. Together the four methods name 84 closed calls:
    /// 21 types times two accessors times two receiver types.
    /// </summary>
    void NodeCanvas_Framework_IBlackboard_GetValue_2() {
      NodeCanvas.Framework.IBlackboard a = null;
      a.GetValue<bool>(o as string);
      a.GetValue<float>(o as string);
      a.GetValue<int>(o as string);
      a.GetValue<Vector2>(o as string);
      a.GetValue<Vector3>(o as string);
      a.GetValue<Vector4>(o as string);
      a.GetValue<Quaternion>(o as string);
      a.GetValue<Keyframe>(o as string);
      a.GetValue<Bounds>(o as string);
      a.GetValue<Color>(o as string);
      a.GetValue<Rect>(o as string);
      a.GetValue<ContactPoint>(o as string);
      a.GetValue<ContactPoint2D>(o as string);
      a.GetValue<Collision>(o as string);
      a.GetValue<Collision2D>(o as string);
      a.GetValue<RaycastHit>(o as string);
      a.GetValue<RaycastHit2D>(o as string);
      a.GetValue<Ray>(o as string);
      a.GetValue<Space>(o as string);
      a.GetValue<DateTime>(o as string);
      a.GetValue<LayerMask>(o as string);
    }

    /// <summary>
    /// Has an empty body, so it names no generic call and adds nothing to the compiled forms until
    /// code is written inside it.
    /// </summary>
    void CustomSpoof() {
      
    }

    /// <summary>
    /// Each nested class is empty and only derives from a generic base closed over one type, which
    /// makes the compiler build that closed base. This block closes CheckDispatchEvent from the
    /// Task alias over the same 21 types as the methods above. Class names join namespace, class
    /// and type argument with underscores; for example, CheckDispatchEvent&lt;Single&gt; becomes
    /// the name on the next line, and new entries must keep names unique inside AOTDummy.
    /// </summary>
    class RennoRen_Task_Condition_CheckDispatchEvent_System_Boolean : Task.Condition.CheckDispatchEvent<Boolean> { }
    /// <summary>
    /// Boolean, Single and Int32 are the System names for bool, float and int. They match the first
    /// three types in the method lists.
    /// </summary>
    class RennoRen_Task_Condition_CheckDispatchEvent_System_Single : Task.Condition.CheckDispatchEvent<Single> { }
    class RennoRen_Task_Condition_CheckDispatchEvent_System_Int32 : Task.Condition.CheckDispatchEvent<Int32> { }
    class RennoRen_Task_Condition_CheckDispatchEvent_UnityEngine_Vector2 : Task.Condition.CheckDispatchEvent<UnityEngine.Vector2> { }
    class RennoRen_Task_Condition_CheckDispatchEvent_UnityEngine_Vector3 : Task.Condition.CheckDispatchEvent<UnityEngine.Vector3> { }
    class RennoRen_Task_Condition_CheckDispatchEvent_UnityEngine_Vector4 : Task.Condition.CheckDispatchEvent<UnityEngine.Vector4> { }
    class RennoRen_Task_Condition_CheckDispatchEvent_UnityEngine_Quaternion : Task.Condition.CheckDispatchEvent<UnityEngine.Quaternion> { }
    class RennoRen_Task_Condition_CheckDispatchEvent_UnityEngine_Keyframe : Task.Condition.CheckDispatchEvent<UnityEngine.Keyframe> { }
    class RennoRen_Task_Condition_CheckDispatchEvent_UnityEngine_Bounds : Task.Condition.CheckDispatchEvent<UnityEngine.Bounds> { }
    class RennoRen_Task_Condition_CheckDispatchEvent_UnityEngine_Color : Task.Condition.CheckDispatchEvent<UnityEngine.Color> { }
    class RennoRen_Task_Condition_CheckDispatchEvent_UnityEngine_Rect : Task.Condition.CheckDispatchEvent<UnityEngine.Rect> { }
    class RennoRen_Task_Condition_CheckDispatchEvent_UnityEngine_ContactPoint : Task.Condition.CheckDispatchEvent<UnityEngine.ContactPoint> { }
    class RennoRen_Task_Condition_CheckDispatchEvent_UnityEngine_ContactPoint2D : Task.Condition.CheckDispatchEvent<UnityEngine.ContactPoint2D> { }
    class RennoRen_Task_Condition_CheckDispatchEvent_UnityEngine_Collision : Task.Condition.CheckDispatchEvent<UnityEngine.Collision> { }
    class RennoRen_Task_Condition_CheckDispatchEvent_UnityEngine_Collision2D : Task.Condition.CheckDispatchEvent<UnityEngine.Collision2D> { }
    class RennoRen_Task_Condition_CheckDispatchEvent_UnityEngine_RaycastHit : Task.Condition.CheckDispatchEvent<UnityEngine.RaycastHit> { }
    class RennoRen_Task_Condition_CheckDispatchEvent_UnityEngine_RaycastHit2D : Task.Condition.CheckDispatchEvent<UnityEngine.RaycastHit2D> { }
    class RennoRen_Task_Condition_CheckDispatchEvent_UnityEngine_Ray : Task.Condition.CheckDispatchEvent<UnityEngine.Ray> { }
    class RennoRen_Task_Condition_CheckDispatchEvent_UnityEngine_Space : Task.Condition.CheckDispatchEvent<UnityEngine.Space> { }
    /// <summary>
    /// Written as System.DateTime even though System is imported; it is the same type as DateTime
    /// in the methods above.
    /// </summary>
    class RennoRen_Task_Condition_CheckDispatchEvent_System_DateTime : Task.Condition.CheckDispatchEvent<System.DateTime> { }
    /// <summary>
    /// LayerMask closes the list here as in the methods, keeping every block in one order for
    /// side-by-side checks.
    /// </summary>
    class RennoRen_Task_Condition_CheckDispatchEvent_UnityEngine_LayerMask : Task.Condition.CheckDispatchEvent<UnityEngine.LayerMask> { }

    /// <summary>
    /// CheckDispatchEventValue is a separate generic type from CheckDispatchEvent, so it needs its
    /// own 21 closed subclasses. Closing one does not close the other.
    /// </summary>
    class RennoRen_Task_Condition_CheckDispatchEventValue_System_Boolean : Task.Condition.CheckDispatchEventValue<Boolean> { }
    class RennoRen_Task_Condition_CheckDispatchEventValue_System_Single : Task.Condition.CheckDispatchEventValue<Single> { }
    /// <summary>
    /// Same type order as the block above: Boolean, Single, Int32, then the Unity types through
    /// LayerMask.
    /// </summary>
    class RennoRen_Task_Condition_CheckDispatchEventValue_System_Int32 : Task.Condition.CheckDispatchEventValue<Int32> { }
    class RennoRen_Task_Condition_CheckDispatchEventValue_UnityEngine_Vector2 : Task.Condition.CheckDispatchEventValue<UnityEngine.Vector2> { }
    class RennoRen_Task_Condition_CheckDispatchEventValue_UnityEngine_Vector3 : Task.Condition.CheckDispatchEventValue<UnityEngine.Vector3> { }
    class RennoRen_Task_Condition_CheckDispatchEventValue_UnityEngine_Vector4 : Task.Condition.CheckDispatchEventValue<UnityEngine.Vector4> { }
    class RennoRen_Task_Condition_CheckDispatchEventValue_UnityEngine_Quaternion : Task.Condition.CheckDispatchEventValue<UnityEngine.Quaternion> { }
    class RennoRen_Task_Condition_CheckDispatchEventValue_UnityEngine_Keyframe : Task.Condition.CheckDispatchEventValue<UnityEngine.Keyframe> { }
    class RennoRen_Task_Condition_CheckDispatchEventValue_UnityEngine_Bounds : Task.Condition.CheckDispatchEventValue<UnityEngine.Bounds> { }
    class RennoRen_Task_Condition_CheckDispatchEventValue_UnityEngine_Color : Task.Condition.CheckDispatchEventValue<UnityEngine.Color> { }
    class RennoRen_Task_Condition_CheckDispatchEventValue_UnityEngine_Rect : Task.Condition.CheckDispatchEventValue<UnityEngine.Rect> { }
    class RennoRen_Task_Condition_CheckDispatchEventValue_UnityEngine_ContactPoint : Task.Condition.CheckDispatchEventValue<UnityEngine.ContactPoint> { }
    class RennoRen_Task_Condition_CheckDispatchEventValue_UnityEngine_ContactPoint2D : Task.Condition.CheckDispatchEventValue<UnityEngine.ContactPoint2D> { }
    class RennoRen_Task_Condition_CheckDispatchEventValue_UnityEngine_Collision : Task.Condition.CheckDispatchEventValue<UnityEngine.Collision> { }
    class RennoRen_Task_Condition_CheckDispatchEventValue_UnityEngine_Collision2D : Task.Condition.CheckDispatchEventValue<UnityEngine.Collision2D> { }
    class RennoRen_Task_Condition_CheckDispatchEventValue_UnityEngine_RaycastHit : Task.Condition.CheckDispatchEventValue<UnityEngine.RaycastHit> { }
    class RennoRen_Task_Condition_CheckDispatchEventValue_UnityEngine_RaycastHit2D : Task.Condition.CheckDispatchEventValue<UnityEngine.RaycastHit2D> { }
    class RennoRen_Task_Condition_CheckDispatchEventValue_UnityEngine_Ray : Task.Condition.CheckDispatchEventValue<UnityEngine.Ray> { }
    class RennoRen_Task_Condition_CheckDispatchEventValue_UnityEngine_Space : Task.Condition.CheckDispatchEventValue<UnityEngine.Space> { }
    class RennoRen_Task_Condition_CheckDispatchEventValue_System_DateTime : Task.Condition.CheckDispatchEventValue<System.DateTime> { }
    class RennoRen_Task_Condition_CheckDispatchEventValue_UnityEngine_LayerMask : Task.Condition.CheckDispatchEventValue<UnityEngine.LayerMask> { }

    /// <summary>
    /// These actions come through the Tasks alias, which names a different namespace from the Task
    /// alias used for the conditions above. The two prefixes in these class names are not
    /// interchangeable.
    /// </summary>
    class RennoRen_Tasks_Actions_DispatchEvent_System_Boolean : Tasks.Actions.DispatchEvent<Boolean> { }
    class RennoRen_Tasks_Actions_DispatchEvent_System_Single : Tasks.Actions.DispatchEvent<Single> { }
    class RennoRen_Tasks_Actions_DispatchEvent_System_Int32 : Tasks.Actions.DispatchEvent<Int32> { }
    class RennoRen_Tasks_Actions_DispatchEvent_UnityEngine_Vector2 : Tasks.Actions.DispatchEvent<UnityEngine.Vector2> { }
    class RennoRen_Tasks_Actions_DispatchEvent_UnityEngine_Vector3 : Tasks.Actions.DispatchEvent<UnityEngine.Vector3> { }
    class RennoRen_Tasks_Actions_DispatchEvent_UnityEngine_Vector4 : Tasks.Actions.DispatchEvent<UnityEngine.Vector4> { }
    class RennoRen_Tasks_Actions_DispatchEvent_UnityEngine_Quaternion : Tasks.Actions.DispatchEvent<UnityEngine.Quaternion> { }
    class RennoRen_Tasks_Actions_DispatchEvent_UnityEngine_Keyframe : Tasks.Actions.DispatchEvent<UnityEngine.Keyframe> { }
    /// <summary>
    /// Bounds, Color and Rect are Unity structs; each still gets its own entry, as every type in
    /// the shared list does.
    /// </summary>
    class RennoRen_Tasks_Actions_DispatchEvent_UnityEngine_Bounds : Tasks.Actions.DispatchEvent<UnityEngine.Bounds> { }
    class RennoRen_Tasks_Actions_DispatchEvent_UnityEngine_Color : Tasks.Actions.DispatchEvent<UnityEngine.Color> { }
    class RennoRen_Tasks_Actions_DispatchEvent_UnityEngine_Rect : Tasks.Actions.DispatchEvent<UnityEngine.Rect> { }
    class RennoRen_Tasks_Actions_DispatchEvent_UnityEngine_ContactPoint : Tasks.Actions.DispatchEvent<UnityEngine.ContactPoint> { }
    class RennoRen_Tasks_Actions_DispatchEvent_UnityEngine_ContactPoint2D : Tasks.Actions.DispatchEvent<UnityEngine.ContactPoint2D> { }
    class RennoRen_Tasks_Actions_DispatchEvent_UnityEngine_Collision : Tasks.Actions.DispatchEvent<UnityEngine.Collision> { }
    class RennoRen_Tasks_Actions_DispatchEvent_UnityEngine_Collision2D : Tasks.Actions.DispatchEvent<UnityEngine.Collision2D> { }
    class RennoRen_Tasks_Actions_DispatchEvent_UnityEngine_RaycastHit : Tasks.Actions.DispatchEvent<UnityEngine.RaycastHit> { }
    class RennoRen_Tasks_Actions_DispatchEvent_UnityEngine_RaycastHit2D : Tasks.Actions.DispatchEvent<UnityEngine.RaycastHit2D> { }
    class RennoRen_Tasks_Actions_DispatchEvent_UnityEngine_Ray : Tasks.Actions.DispatchEvent<UnityEngine.Ray> { }
    class RennoRen_Tasks_Actions_DispatchEvent_UnityEngine_Space : Tasks.Actions.DispatchEvent<UnityEngine.Space> { }
    class RennoRen_Tasks_Actions_DispatchEvent_System_DateTime : Tasks.Actions.DispatchEvent<System.DateTime> { }
    class RennoRen_Tasks_Actions_DispatchEvent_UnityEngine_LayerMask : Tasks.Actions.DispatchEvent<UnityEngine.LayerMask> { }

    /// <summary>
    /// Closes GetBlackboardValue over the same 21 types used in the Blackboard GetValue calls
    /// above.
    /// </summary>
    class RennoRen_Tasks_Actions_GetBlackboardValue_System_Boolean : Tasks.Actions.GetBlackboardValue<Boolean> { }
    class RennoRen_Tasks_Actions_GetBlackboardValue_System_Single : Tasks.Actions.GetBlackboardValue<Single> { }
    class RennoRen_Tasks_Actions_GetBlackboardValue_System_Int32 : Tasks.Actions.GetBlackboardValue<Int32> { }
    class RennoRen_Tasks_Actions_GetBlackboardValue_UnityEngine_Vector2 : Tasks.Actions.GetBlackboardValue<UnityEngine.Vector2> { }
    class RennoRen_Tasks_Actions_GetBlackboardValue_UnityEngine_Vector3 : Tasks.Actions.GetBlackboardValue<UnityEngine.Vector3> { }
    class RennoRen_Tasks_Actions_GetBlackboardValue_UnityEngine_Vector4 : Tasks.Actions.GetBlackboardValue<UnityEngine.Vector4> { }
    class RennoRen_Tasks_Actions_GetBlackboardValue_UnityEngine_Quaternion : Tasks.Actions.GetBlackboardValue<UnityEngine.Quaternion> { }
    class RennoRen_Tasks_Actions_GetBlackboardValue_UnityEngine_Keyframe : Tasks.Actions.GetBlackboardValue<UnityEngine.Keyframe> { }
    class RennoRen_Tasks_Actions_GetBlackboardValue_UnityEngine_Bounds : Tasks.Actions.GetBlackboardValue<UnityEngine.Bounds> { }
    class RennoRen_Tasks_Actions_GetBlackboardValue_UnityEngine_Color : Tasks.Actions.GetBlackboardValue<UnityEngine.Color> { }
    class RennoRen_Tasks_Actions_GetBlackboardValue_UnityEngine_Rect : Tasks.Actions.GetBlackboardValue<UnityEngine.Rect> { }
    class RennoRen_Tasks_Actions_GetBlackboardValue_UnityEngine_ContactPoint : Tasks.Actions.GetBlackboardValue<UnityEngine.ContactPoint> { }
    class RennoRen_Tasks_Actions_GetBlackboardValue_UnityEngine_ContactPoint2D : Tasks.Actions.GetBlackboardValue<UnityEngine.ContactPoint2D> { }
    /// <summary>
    /// Collision and Collision2D here, like their counterparts in the other blocks, are class types
    /// among otherwise mostly struct arguments.
    /// </summary>
    class RennoRen_Tasks_Actions_GetBlackboardValue_UnityEngine_Collision : Tasks.Actions.GetBlackboardValue<UnityEngine.Collision> { }
    class RennoRen_Tasks_Actions_GetBlackboardValue_UnityEngine_Collision2D : Tasks.Actions.GetBlackboardValue<UnityEngine.Collision2D> { }
    class RennoRen_Tasks_Actions_GetBlackboardValue_UnityEngine_RaycastHit : Tasks.Actions.GetBlackboardValue<UnityEngine.RaycastHit> { }
    class RennoRen_Tasks_Actions_GetBlackboardValue_UnityEngine_RaycastHit2D : Tasks.Actions.GetBlackboardValue<UnityEngine.RaycastHit2D> { }
    class RennoRen_Tasks_Actions_GetBlackboardValue_UnityEngine_Ray : Tasks.Actions.GetBlackboardValue<UnityEngine.Ray> { }
    class RennoRen_Tasks_Actions_GetBlackboardValue_UnityEngine_Space : Tasks.Actions.GetBlackboardValue<UnityEngine.Space> { }
    class RennoRen_Tasks_Actions_GetBlackboardValue_System_DateTime : Tasks.Actions.GetBlackboardValue<System.DateTime> { }
    class RennoRen_Tasks_Actions_GetBlackboardValue_UnityEngine_LayerMask : Tasks.Actions.GetBlackboardValue<UnityEngine.LayerMask> { }

    /// <summary>
    /// Closes GetBlackboardValueAtList over five types, Boolean through Vector3, which are the
    /// first five entries of the shared list. The other sixteen types have no closed form of this
    /// base named here.
    /// </summary>
    class RennoRen_Tasks_Actions_GetBlackboardValueAtList_System_Boolean : Tasks.Actions.GetBlackboardValueAtList<Boolean> { }
    class RennoRen_Tasks_Actions_GetBlackboardValueAtList_System_Single : Tasks.Actions.GetBlackboardValueAtList<Single> { }
    class RennoRen_Tasks_Actions_GetBlackboardValueAtList_System_Int32 : Tasks.Actions.GetBlackboardValueAtList<Int32> { }
    class RennoRen_Tasks_Actions_GetBlackboardValueAtList_UnityEngine_Vector2 : Tasks.Actions.GetBlackboardValueAtList<UnityEngine.Vector2> { }
    /// <summary>
    /// Last nested class in AOTDummy; the file names no further generic forms after this one.
    /// </summary>
    class RennoRen_Tasks_Actions_GetBlackboardValueAtList_UnityEngine_Vector3 : Tasks.Actions.GetBlackboardValueAtList<UnityEngine.Vector3> { }
  }
}
