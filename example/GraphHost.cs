/*
 * Gives the app console commands that build one of the game's graph tasks by its type name through
 * reflection, fill its public fields from field=value text, and run it against the main or content
 * blackboard. RunTaskCommand parses the arguments. MakeTask and ParseType resolve the type, and
 * SetField and ParseValue turn text into field values. RunTask then executes the task, captures
 * its debug output and compares two Snapshot calls to report changed variables. Conditions that
 * check false go into the shared waiting list, which CheckWaitingConditions polls until each one
 * turns true or throws, and then disables and drops it. Describe renders every value that is
 * printed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using NodeCanvas.Framework;
using RennoRen;
using UnityEngine;
using Object = UnityEngine.Object;
using Task = NodeCanvas.Framework.Task;

namespace Example
{
    /// <summary>
    /// The graph host's part: runs one of the project's graph tasks as a graph node would, on the
    /// scene's main (or content) blackboard, keeps a condition that is not yet true waiting as a
    /// graph's transition does, sends graph events, and reads blackboard values by path.
    /// </summary>
    public partial class App
    {
        /// <summary>
        /// Upper bound on the frames an action may keep returning Running after its first
        /// execution; at the cap the loop stops and the result reads "Running after 600 frame(s)".
        /// </summary>
        public const int TaskFrameCap = 600;

        private const string TaskUsage = "task NAME [--content] [--agent OBJECT] field=value ...: run a graph task (NAME<int> for a generic one) on the main blackboard (--content: the content blackboard; --agent: with that scene object as its agent); value is a literal or $Var (a blackboard variable); a condition not yet true waits and is checked after each command";

        /// <summary>
        /// Cache of every concrete Task type in the assembly holding BlackboardUtils, keyed by
        /// Type.Name, so generic definitions appear with their arity suffix, such as "Name`1";
        /// built once, on the first MakeTask call.
        /// </summary>
        private Dictionary<string, Type> taskTypes;

        /// <summary>
        /// A condition that checked false, kept with the agent and blackboard it was enabled on so
        /// that later checks use the same pair.
        /// </summary>
        private class WaitingCondition
        {
            public ConditionTask condition;
            public Component agent;
            public Blackboard blackboard;
        }

        /// <summary>
        /// Conditions that are still enabled and waiting for true; RunTask adds them, and
        /// CheckWaitingConditions removes each once it turns true or throws.
        /// </summary>
        private readonly List<WaitingCondition> waiting = new List<WaitingCondition>();

        partial void RegisterGraphCommands()
        {
            Register("task", TaskUsage, RunTaskCommand);
            Register("bb", "bb PATH: print a blackboard value (/A/B from the main blackboard, ./A from the content one, A = /A)", args =>
            {
                var variable = BlackboardUtils.FindVariable(null, args[1]);
                // Full description, so a blackboard value lists its own variables instead of just
                // its object name.
                Print(variable == null ? args[1] + ": not found" : args[1] + " = " + Describe(variable.value, true));
            });
            Register("event", "event NAME [INT]: send a graph event (with an int value when given) to the main graph's owner", args =>
            {
                // The graph owner is taken from the same object as the main blackboard.
                var owner = MainBB.GetComponent<GraphOwner>();
                if (args.Length > 2)
                {
                    // The second argument is parsed with invariant culture; a non-integer throws
                    // FormatException out of this handler.
                    owner.SendEvent(args[1], int.Parse(args[2], CultureInfo.InvariantCulture));
                }
                else
                {
                    owner.SendEvent(args[1]);
                }
            });
        }

        private void RunTaskCommand(string[] args)
        {
            // --content may sit anywhere after the task name; every occurrence is dropped from the
            // field list so it isn't read as a field=value pair.
            var blackboard = args.Skip(2).Contains("--content") ? ContentBB : MainBB;
            var fields = args.Skip(2).Where(a => a != "--content").ToList();
            Component agent = blackboard;
            // --agent and the word after it are pulled out before fields are parsed; for example,
            // "task Wait --agent Door time=2" leaves only "time=2".
            var at = fields.IndexOf("--agent");
            if (at >= 0)
            {
                var name = at + 1 < fields.Count ? fields[at + 1] : throw new FormatException("--agent takes an object's name");
                // Matches the first Transform whose object name is equal; FindObjectsOfType
                // returns only active objects, so an inactive object of that name is reported as
                // missing. The Transform itself then serves as the agent component.
                agent = Object.FindObjectsOfType(typeof(Transform)).Cast<Transform>().FirstOrDefault(t => t.name == name);
                if (agent == null)
                {
                    Print("no active object named " + name);
                    return;
                }
                fields.RemoveRange(at, 2);
            }
            // Only format errors are caught here; they come from MakeTask, SetField and ParseValue
            // and are printed as the message without running anything.
            Task task;
            try
            {
                task = MakeTask(args[1]);
                foreach (var arg in fields)
                {
                    var split = arg.IndexOf('=');
                    // split <= 0 rejects both a missing '=' and an empty field name such as "=5";
                    // the value is everything after the first '=', so "a=b=c" sets field a to
                    // "b=c".
                    if (split <= 0)
                    {
                        throw new FormatException("expected field=value, got '" + arg + "'");
                    }
                    SetField(task, arg.Substring(0, split), arg.Substring(split + 1));
                }
            }
            catch (FormatException e)
            {
                Print(e.Message);
                return;
            }
            RunTask(task, blackboard, agent);
        }

        /// <summary>
        /// Runs an action until it ends (once a frame, at most TaskFrameCap frames) or enables and
        /// checks a condition (one not yet true waits), then prints the result, what the task
        /// logged and the variables of the main and content blackboards it changed. The agent is
        /// the blackboard's object unless one is given.
        /// </summary>
        public void RunTask(Task task, Blackboard blackboard, Component agent = null)
        {
            agent = agent ?? blackboard;
            // Taken before execution and compared with a second snapshot afterwards to list
            // changed, new and removed variables.
            var before = Snapshot();
            var log = new StringWriter();
            // Debug output is redirected into log while the task runs so its messages can be
            // printed under its result; the finally restores the previous writer even when the
            // task throws.
            var debugOutput = UnityEngine.Debug.output;
            UnityEngine.Debug.output = log;
            string result;
            try
            {
                if (task is ActionTask)
                {
                    var action = (ActionTask)task;
                    // The first execution counts no frames, and each later one follows Frames(1).
                    // For example, an action returning Running, Running, Success gives frames 2
                    // and "Success after 2 frame(s)", while one that succeeds at once prints just
                    // "Success".
                    var status = action.ExecuteAction(agent, blackboard);
                    int frames = 0;
                    for (; status == Status.Running && frames < TaskFrameCap; ++frames)
                    {
                        Frames(1);
                        status = action.ExecuteAction(agent, blackboard);
                    }
                    result = status + (frames > 0 ? " after " + frames + " frame(s)" : string.Empty);
                }
                else
                {
                    // A task that is neither an action nor a condition fails this cast, and the
                    // catch below reports it as an InvalidCastException.
                    var condition = (ConditionTask)task;
                    // A passing condition is disabled at once; a failing one stays enabled and
                    // goes to waiting with its agent and blackboard for CheckWaitingConditions.
                    condition.Enable(agent, blackboard);
                    var passed = condition.CheckCondition(agent, blackboard);
                    if (passed)
                    {
                        condition.Disable();
                    }
                    else
                    {
                        waiting.Add(new WaitingCondition { condition = condition, agent = agent, blackboard = blackboard });
                    }
                    result = passed ? "true" : "false";
                }
            }
            catch (Exception e)
            {
                // Exceptions raised through reflection arrive wrapped in
                // TargetInvocationException, so the inner one is reported when present.
                var inner = e is TargetInvocationException && e.InnerException != null ? e.InnerException : e;
                result = "exception " + inner.GetType().Name + ": " + inner.Message;
            }
            finally
            {
                UnityEngine.Debug.output = debugOutput;
            }
            Print(TaskName(task) + ": " + result);
            // Lines are trimmed at the end so "\r\n" endings leave no stray '\r', and blank lines
            // are dropped.
            foreach (var line in log.ToString().Split('\n').Select(l => l.TrimEnd()).Where(l => l.Length > 0))
            {
                Print("  log: " + line);
            }
            var after = Snapshot();
            // Values are compared as their Describe text, so only a change that alters that text
            // shows up; for example "/Gold: 5 -> 7" or "./Flag: (new) True".
            foreach (var pair in after.Where(p => !before.ContainsKey(p.Key) || before[p.Key] != p.Value))
            {
                Print("  " + pair.Key + ": " + (before.ContainsKey(pair.Key) ? before[pair.Key] + " -> " : "(new) ") + pair.Value);
            }
            // Paths present before but gone now, such as the variables of a nested blackboard that
            // was replaced.
            foreach (var key in before.Keys.Where(k => !after.ContainsKey(k)))
            {
                Print("  " + key + ": (removed)");
            }
        }

        /// <summary>
        /// Checks the waiting conditions again; one that turns true is printed and disabled.
        /// </summary>
        partial void CheckWaitingConditions()
        {
            // Iterates a copy so entries can be removed from waiting inside the loop.
            foreach (var item in waiting.ToArray())
            {
                string result;
                try
                {
                    // null means still false: the condition stays enabled and in the list for the
                    // next pass.
                    result = item.condition.CheckCondition(item.agent, item.blackboard) ? "turned true" : null;
                }
                catch (Exception e)
                {
                    // A condition that throws is also disabled and removed, with the exception
                    // printed as its result; unlike RunTask, this does not unwrap
                    // TargetInvocationException.
                    result = "exception " + e.GetType().Name + ": " + e.Message;
                }
                if (result != null)
                {
                    item.condition.Disable();
                    waiting.Remove(item);
                    Print(TaskName(item.condition) + ": " + result);
                }
            }
        }

        private static string TaskName(Task task)
        {
            // Generic types lose the arity suffix and show their arguments; for example, a type
            // named "Foo`1" over int prints "Foo<Int32>".
            var name = task.GetType().IsGenericType
                ? task.GetType().Name.Split('`')[0] + "<" + string.Join(", ", task.GetType().GetGenericArguments().Select(t => t.Name)) + ">"
                : task.GetType().Name;
            // The summary is appended only when it differs from the type name.
            return name + (task.summaryInfo != name ? " (" + task.summaryInfo + ")" : string.Empty);
        }

        /// <summary>
        /// A task of the game assembly by its type name; "Name&lt;T, ...&gt;" makes a generic one.
        /// </summary>
        public Task MakeTask(string name)
        {
            if (taskTypes == null)
            {
                taskTypes = new Dictionary<string, Type>();
                foreach (var type in typeof(BlackboardUtils).Assembly.GetTypes())
                {
                    if (typeof(Task).IsAssignableFrom(type) && !type.IsAbstract)
                    {
                        // Abstract types are skipped since Activator cannot create them; a later
                        // type with the same Name replaces an earlier one.
                        taskTypes[type.Name] = type;
                    }
                }
            }
            var open = name.IndexOf('<');
            // Type arguments are split on commas after the first '<', with trailing '>' trimmed.
            // For example, "GetValue<int>" gives open 8, typeArgs [Int32] and key "GetValue`1",
            // which matches the name the runtime gives the generic definition.
            var typeArgs = open < 0 ? new Type[0] : name.Substring(open + 1).TrimEnd('>').Split(',').Select(a => ParseType(a.Trim())).ToArray();
            var key = open < 0 ? name : name.Substring(0, open) + "`" + typeArgs.Length;
            Type taskType;
            if (!taskTypes.TryGetValue(key, out taskType))
            {
                throw new FormatException("no task named " + name);
            }
            // A closed type is built from the generic definition; the argument count already
            // matched through the key's arity suffix.
            return (Task)Activator.CreateInstance(typeArgs.Length > 0 ? taskType.MakeGenericType(typeArgs) : taskType);
        }

        private static Type ParseType(string name)
        {
            // C# keywords map to their types; any other name is looked up by simple Type.Name in
            // the game assembly, then in UnityEngine's, and the first match that is not a generic
            // definition wins.
            switch (name)
            {
                case "int": return typeof(int);
                case "float": return typeof(float);
                case "bool": return typeof(bool);
                case "string": return typeof(string);
            }
            var type = new[] { typeof(BlackboardUtils).Assembly, typeof(GameObject).Assembly }
                .SelectMany(a => a.GetTypes()).FirstOrDefault(t => t.Name == name && !t.IsGenericTypeDefinition);
            if (type == null)
            {
                throw new FormatException("unknown type " + name);
            }
            return type;
        }

        /// <summary>
        /// Sets a public field: a parameter is bound to the variable by "$Var", else given the
        /// literal; other fields take the literal.
        /// </summary>
        private static void SetField(Task task, string name, string text)
        {
            // Only public instance fields can be set; properties and private fields are not
            // reached.
            var field = task.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public);
            if (field == null)
            {
                throw new FormatException(task.GetType().Name + " has no field " + name);
            }
            var parameter = field.GetValue(task) as BBParameter;
            // "$Var" binds the parameter to the blackboard variable named Var, which is read when
            // the task runs; a literal clears the name first so the parameter uses its own value,
            // parsed as the parameter's variable type.
            if (parameter != null && text.StartsWith("$"))
            {
                parameter.name = text.Substring(1);
            }
            else if (parameter != null)
            {
                parameter.name = null;
                parameter.objectValue = ParseValue(parameter.varType, text);
            }
            else
            {
                field.SetValue(task, ParseValue(field.FieldType, text));
            }
        }

        /// <summary>
        /// The literals the tasks' fields take: string, int, float, bool, an enum's name, a Vector3
        /// "x,y,z", a list "a,b" and a dictionary "k:v,k:v".
        /// </summary>
        private static object ParseValue(Type type, string text)
        {
            var culture = CultureInfo.InvariantCulture;
            try
            {
                // Order matters: string comes first so the text is taken verbatim.
                if (type == typeof(string))
                {
                    return text;
                }
                if (type == typeof(int))
                {
                    return int.Parse(text, culture);
                }
                if (type == typeof(float))
                {
                    return float.Parse(text, culture);
                }
                if (type == typeof(bool))
                {
                    return bool.Parse(text);
                }
                if (type.IsEnum)
                {
                    // Enum.Parse would also accept numbers and comma lists; requiring a defined
                    // name accepts only one exact member name.
                    if (!Enum.IsDefined(type, text))
                    {
                        throw new FormatException();
                    }
                    return Enum.Parse(type, text);
                }
                if (type == typeof(Vector3))
                {
                    // Parentheses are trimmed, so "(1,2,3)" and "1,2,3" both work. A missing z
                    // becomes 0, and fewer than two numbers raise IndexOutOfRangeException, which
                    // is reported below as invalid.
                    var xyz = text.Trim('(', ')').Split(',').Select(s => float.Parse(s, culture)).ToArray();
                    return new Vector3(xyz[0], xyz[1], xyz.Length > 2 ? xyz[2] : 0);
                }
                if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
                {
                    var list = (IList)Activator.CreateInstance(type);
                    // Empty entries are dropped, so "" gives an empty list and "1,,2" gives [1,
                    // 2]; each item is parsed recursively as the element type.
                    foreach (var item in text.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        list.Add(ParseValue(type.GetGenericArguments()[0], item));
                    }
                    return list;
                }
                if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Dictionary<,>))
                {
                    var dict = (IDictionary)Activator.CreateInstance(type);
                    foreach (var item in text.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        // Each item splits at its first ':' only, so a value may itself contain
                        // ':'; an item without one fails at pair[1]. A repeated key keeps its last
                        // value.
                        var pair = item.Split(new[] { ':' }, 2);
                        dict[ParseValue(type.GetGenericArguments()[0], pair[0])] = ParseValue(type.GetGenericArguments()[1], pair[1]);
                    }
                    return dict;
                }
            }
            catch (Exception e) when (e is FormatException || e is OverflowException || e is IndexOutOfRangeException)
            {
                // An inner element's error is replaced by one naming the whole text and this type;
                // for example, "1,x" for List<int> reports "'1,x' is not a valid List`1".
                throw new FormatException("'" + text + "' is not a valid " + type.Name);
            }
            // Reached only for types that none of the branches handle; it sits outside the try, so
            // this message is not rewritten.
            throw new FormatException("a " + type.Name + " takes only $Var");
        }

        /// <summary>
        /// Every variable of the main and content blackboards and of the blackboards below them,
        /// by path ("/A/B", "./A"; a list of blackboards as "L[0]/..."), described.
        /// </summary>
        private Dictionary<string, string> Snapshot()
        {
            var values = new Dictionary<string, string>();
            // Each root is listed under its own prefix only, even when the other holds it.
            var seen = new HashSet<Blackboard> { MainBB, ContentBB };
            // Roots are walked directly, not through Snapshot, since they are already in seen.
            SnapshotVariables(MainBB, "/", values, seen);
            SnapshotVariables(ContentBB, "./", values, seen);
            return values;
        }

        private static void Snapshot(Blackboard bb, string prefix, Dictionary<string, string> values, HashSet<Blackboard> seen)
        {
            // Null entries and blackboards already reached are skipped, which stops cycles and
            // lists a shared blackboard only under the first path that reached it.
            if (bb == null || !seen.Add(bb))
            {
                return;
            }
            SnapshotVariables(bb, prefix, values, seen);
        }

        private static void SnapshotVariables(Blackboard bb, string prefix, Dictionary<string, string> values, HashSet<Blackboard> seen)
        {
            foreach (var variable in bb.variables.Values)
            {
                // For example, a variable Stats holding a blackboard with variable Hp under the
                // main root yields "/Stats" and "/Stats/Hp"; in a list it would be "/Rooms[0]/Hp".
                var path = prefix + variable.name;
                values[path] = Describe(variable.value, false);
                if (variable.value is Blackboard)
                {
                    Snapshot((Blackboard)variable.value, path + "/", values, seen);
                }
                else if (variable.value is List<Blackboard>)
                {
                    var list = (List<Blackboard>)variable.value;
                    for (int i = 0; i < list.Count; ++i)
                    {
                        Snapshot(list[i], path + "[" + i + "]/", values, seen);
                    }
                }
            }
        }

        /// <summary>
        /// A value as text; a blackboard shows its variables when full is set.
        /// </summary>
        private static string Describe(object value, bool full)
        {
            // Blackboard is a Component, so this null test uses Unity's comparison and a destroyed
            // blackboard falls through to print "null". Only the top value gets the full form;
            // nested ones are described briefly.
            if (value is Blackboard && (Blackboard)value != null && full)
            {
                var bb = (Blackboard)value;
                return "{ " + string.Join(", ", bb.variables.Values.Select(v => v.name + ": " + Describe(v.value, false))) + " }";
            }
            if (value is Object)
            {
                var obj = (Object)value;
                // Unity's null check, so destroyed objects print "null"; others show type and
                // object name, such as "Transform Door".
                return obj == null ? "null" : value.GetType().Name + " " + obj.name;
            }
            // Strings must be handled before IEnumerable since a string enumerates its chars, and
            // dictionaries likewise come before the general enumerable case.
            if (value is string)
            {
                return "\"" + value + "\"";
            }
            if (value is IDictionary)
            {
                var items = new List<string>();
                foreach (DictionaryEntry entry in (IDictionary)value)
                {
                    items.Add(entry.Key + ": " + Describe(entry.Value, false));
                }
                return "{" + string.Join(", ", items) + "}";
            }
            if (value is IEnumerable)
            {
                return "[" + string.Join(", ", ((IEnumerable)value).Cast<object>().Select(v => Describe(v, false))) + "]";
            }
            if (value is float)
            {
                // Invariant culture gives a '.' decimal point whatever the system locale.
                return ((float)value).ToString(CultureInfo.InvariantCulture);
            }
            return value == null ? "null" : value.ToString();
        }
    }
}
