using System.Collections.Generic;
using NodeCanvas.Framework;
using ParadoxNotion.Design;

namespace RennoRen.Tasks.Actions
{
    /// <summary>
    /// Reads a blackboard value by path (see BlackboardUtils) into saveAs. A missing value fails.
    /// </summary>
    [Category("★ RennoRen/Blackboard")]
    public class GetBlackboardValue<T> : ActionTask<Blackboard>
    {
        public BBParameter<string> path;
        [BlackboardOnly]
        public BBParameter<T> saveAs;

        protected override string info => $"{saveAs} = {path}";

        protected override void OnExecute()
        {
            var variable = BlackboardUtils.FindVariable<T>(agent, path.value);
            if (variable == null)
            {
                EndAction(false);
                return;
            }

            saveAs.value = variable.value;
            EndAction();
        }
    }

    /// <summary>
    /// Reads valueName from every blackboard of the blackboard list at path into saveAs. Fails when
    /// the list or a value is missing.
    /// </summary>
    [Category("★ RennoRen/Blackboard")]
    public class GetBlackboardValueList<T> : ActionTask<Blackboard>
    {
        public BBParameter<string> path;
        public BBParameter<string> valueName;
        [BlackboardOnly]
        public BBParameter<List<T>> saveAs;

        protected override string info => $"{saveAs} = {path}[*].{valueName}";

        protected override void OnExecute()
        {
            var list = BlackboardUtils.FindVariable<List<Blackboard>>(agent, path.value);
            if (list == null || list.value == null)
            {
                EndAction(false);
                return;
            }

            var values = new List<T>();
            foreach (var bb in list.value)
            {
                var variable = bb.GetVariable<T>(valueName.value);
                if (variable == null)
                {
                    EndAction(false);
                    return;
                }
                values.Add(variable.value);
            }

            saveAs.value = values;
            EndAction();
        }
    }

    /// <summary>
    /// Reads valueName from every child blackboard of the blackboard at path (a dictionary stored
    /// by SetOrCreateDict) into saveAs, in stored order. Fails when the blackboard or a value is
    /// missing.
    /// </summary>
    [Category("★ RennoRen/Blackboard")]
    public class GetBlackboardValueList1<T> : ActionTask<Blackboard>
    {
        public BBParameter<string> path;
        public BBParameter<string> valueName;
        [BlackboardOnly]
        public BBParameter<List<T>> saveAs;

        protected override string info => $"{saveAs} = {path}/*/{valueName}";

        protected override void OnExecute()
        {
            var dict = BlackboardUtils.FindVariable<Blackboard>(agent, path.value);
            if (dict == null || dict.value == null)
            {
                EndAction(false);
                return;
            }

            var values = new List<T>();
            foreach (var child in dict.value.variables.Values)
            {
                var bb = child.value as Blackboard;
                var variable = bb == null ? null : bb.GetVariable<T>(valueName.value);
                if (variable == null)
                {
                    EndAction(false);
                    return;
                }
                values.Add(variable.value);
            }

            saveAs.value = values;
            EndAction();
        }
    }

    /// <summary>
    /// Reads valueName from the blackboard at index of the blackboard list at path. Fails when the
    /// index is out of range or the value is missing.
    /// </summary>
    [Category("★ RennoRen/Blackboard")]
    public class GetBlackboardValueAtList<T> : ActionTask<Blackboard>
    {
        public BBParameter<string> path;
        public BBParameter<int> index;
        public BBParameter<string> valueName;
        [BlackboardOnly]
        public BBParameter<T> saveAs;

        protected override string info => $"{saveAs} = {path}[{index}].{valueName}";

        protected override void OnExecute()
        {
            var list = BlackboardUtils.FindVariable<List<Blackboard>>(agent, path.value);
            if (list == null || list.value == null || index.value < 0 || index.value >= list.value.Count)
            {
                EndAction(false);
                return;
            }

            var variable = list.value[index.value].GetVariable<T>(valueName.value);
            if (variable == null)
            {
                EndAction(false);
                return;
            }

            saveAs.value = variable.value;
            EndAction();
        }
    }
}
