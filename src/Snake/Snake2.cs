/*
 * Simulates the snake as a head plus a polyline of turn points. FixedUpdate applies a pending
 * turn, eases length and speed toward their targets, moves the head, trims the path to the current
 * length and rebuilds the edge collider. Update rebuilds a second, render-only copy of the path
 * from values interpolated between the last two fixed steps. Most state lives in content
 * blackboard variables bound in Awake, so the properties read and write values shared with other
 * blackboard users. Game messages drive the life cycle: GameInit resets to the start pose with
 * physics off, GameStart turns physics and input on, and Die turns them off.
 */
using RennoRen;
using NodeCanvas.Framework;
using ParadoxNotion;
using ParadoxNotion.Services;
using PlayFab.Json;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.Rendering;

namespace Snake
{
    public class Snake2 : MonoBehaviour
    {
        public string itemId;
        public Blackboard itemBB;
        public Blackboard characterBB;

        public SnakeCustomData customData;
        public Rigidbody2D rigidbody2d;
        public EdgeCollider2D collider2d;
        public CircleCollider2D gridCell;
        public SortingGroup sortingGroup;

        public UnityEvent onInit;
        public UnityEvent onStart;
        public UnityEvent onUpdateCollider;
        public UnityEvent onUpdateRenderer;
        public UnityEvent onDie;

        /// <summary>
        /// These properties forward to Variables bound in Awake and are usable only after it runs;
        /// Mass forwards to the rigidbody instead.
        /// </summary>
        public bool IsPlaying
        {
            get { return isPlaying.value; }
            protected set { isPlaying.value = value; }
        }
        private Variable<bool> isPlaying;

        public Vector3 Direction
        {
            get { return direction.value; }
            protected set { direction.value = value; }
        }
        private Variable<Vector3> direction;
        /// <summary>
        /// Pending turn from input, where zero means none; UpdateDirection consumes it on the next
        /// fixed step.
        /// </summary>
        private Vector3 lastDirection;

        public float Velocity
        {
            get { return velocity.value; }
            protected set { velocity.value = value; }
        }
        private Variable<float> velocity;
        /// <summary>
        /// Target and carried slope state for the velocity easing done by
        /// PIDUtils.CalcDisplacement; the slope is passed by ref and kept between steps.
        /// </summary>
        private float targetVelocity;
        private float velocitySlope;

        public Vector3 Position
        {
            get { return position.value; }
            protected set { position.value = value; }
        }
        private Variable<Vector3> position;

        /// <summary>
        /// Head position at the last turn; a new turn needs the head to be more than Diameter plus
        /// SNAKE_EPSILON away from it.
        /// </summary>
        private Vector3 turnningPosition;

        public float Length
        {
            get { return length.value; }
            protected set { length.value = value; }
        }
        private Variable<float> length;
        /// <summary>
        /// Raised by coins and reset by ResetSnake; Length follows it over several steps, with
        /// lengthSlope as the easing state.
        /// </summary>
        private float targetLength;
        private float lengthSlope;

        public float Mass
        {
            get { return rigidbody2d.mass; }
            protected set { rigidbody2d.mass = value; }
        }

        public List<Vector3> Path
        {
            get { return path.value; }
            protected set { path.value = value; }
        }
        /// <summary>
        /// Turn points in local space, with the oldest (tail end) at index 0 and the newest at the
        /// end. The head is Position and is not stored in the list.
        /// </summary>
        private Variable<List<Vector3>> path;

        /// <summary>
        /// Render-side head state. rendererPosition and rendererLength are interpolated each frame,
        /// and rendererTailDirection points from the tail point toward its neighbour.
        /// </summary>
        public Vector3 rendererTailDirection;
        public Vector3 rendererPosition;
        private float rendererLength;

        /// <summary>
        /// Points for the edge collider and the body renderer, ordered head first and relative to
        /// the head, so index 0 is always zero.
        /// </summary>
        public Vector2 [] colliderPoints;
        public Vector3[] rendererPoints;

        public const float SNAKE_EPSILON  = 0.0001f;
        public const float SNAKE_FEELER_THICKNESS = 0.01f;
        public const float SNAKE_SAFE_CONTACT_AREA = 0.0201f;

        private MessageDispatchers delegates;

        /// <summary>
        /// One fixed-step sample; interpolationList keeps at most the two newest, oldest first.
        /// </summary>
        private struct InterpolationValue
        {
            public float time;
            public Vector3 position;
            public float length;
        }
        private List<InterpolationValue> interpolationList = new List<InterpolationValue>();

        /// <summary>
        /// Holds the same corners as Path but is trimmed with the interpolated head and length, so
        /// the drawn body moves smoothly between fixed steps.
        /// </summary>
        private List<Vector3> rendererPath = new List<Vector3>();

        private static Variable<T> GetVariable<T>(string variableName)
        {
            return ContentBlackboard.Get().GetVariable<T>(variableName);
        }

        private static void SetValue(string key, object value)
        {
            ContentBlackboard.Get().SetValue(key, value);
        }

        private static T GetValue<T>(string key)
        {
            return ContentBlackboard.Get().GetValue<T>(key);
        }

        /// <summary>
        /// Order matters here. The character data must be on the content blackboard and the
        /// variables bound before GameInit, which writes through the properties and reads the
        /// initial position and direction from that blackboard. The handler table is built
        /// afterwards and attached only in OnEnable.
        /// </summary>
        private void Awake()
        {
            itemId = ApplicationSettings.GetBundleItemId(itemId);

            SetValue("CharacterId", itemId);
            SetValue("Character", gameObject);

            isPlaying        = GetVariable<bool>("IsPlaying");
            direction        = GetVariable<Vector3>("Direction");
            velocity         = GetVariable<float>("Velocity");
            position         = GetVariable<Vector3>("Position");
            length           = GetVariable<float>("Length");
            path             = GetVariable<List<Vector3>>("Path");

            itemBB = MainBlackboard.Get().GetValue<Blackboard>("Catalog").GetValue<Blackboard>(itemId);
            customData = JsonWrapper.DeserializeObject<SnakeCustomData>(itemBB.GetValue<string>("CustomData"));

            SnakeCustomData.Serialize(ContentBlackboard.Get(), customData);

            // An edge radius of half the diameter makes the collider as thick as the body around
            // its polyline.
            collider2d.edgeRadius = customData.Diameter * 0.5f;
            collider2d.GetComponent<Blackboard>().AddVariable("Damage", 1);

            gridCell.radius = customData.WarningDistance;

            // The character list entry is optional; when it is missing, characterBB keeps its
            // serialized value and CharacterInstanceId is not written.
            var characterVariable = MainBlackboard.Get().GetValue<Blackboard>("CharacterList").GetVariable<Blackboard>(itemId);
            if (characterVariable != null)
            {
                characterBB = characterVariable.value;

                SetValue("CharacterInstanceId", characterBB.GetValue<string>("CharacterId"));
            }

            GameInit(null);

            delegates = new MessageDispatchers(new Dictionary<string, MessageDispatcher.EventDelegate> {
                { "GameInit", GameInit },
                { "GameStart", GameStart },
                { "GameOver", GameOver },
                { "Die", Die },
                { "Damage", Damage },
                { "CoinCollect", CoinCollect },
                { "ResetSnake", ResetSnake },
                { "InputCrossButton", InputCrossButton },
            });
        }

        private void OnEnable()
        {
            MessageDispatcher.Register("Game", delegates.Delegate);
        }

        private void OnDisable()
        {
            MessageDispatcher.UnRegister("Game", delegates.Delegate);
        }

        /// <summary>
        /// Puts the snake in its start pose: the transform at PositionInitial, the head at local
        /// origin, zero speed with VelocityInitial as the target, and a single path point Length
        /// behind the head. For Direction (1,0,0) and LengthInitial 3 that point is (-3,0,0), so
        /// the first collider is a straight segment from (0,0) to (-3,0). Physics stays off until
        /// GameStart.
        /// </summary>
        private void GameInit(EventData eventData)
        {
            transform.position   = GetValue<Vector3>("PositionInitial");

            rigidbody2d.simulated = false;

            Direction         = GetValue<Vector3>("DirectionInitial");
            // With no pending turn and turnningPosition at the origin, the first turn needs the
            // head to travel more than Diameter from the origin.
            lastDirection     = Vector3.zero;
            rendererTailDirection = Direction;

            Velocity          = 0;
            targetVelocity    = customData.VelocityInitial;
            velocitySlope     = 0.0f;

            Position          = Vector3.zero;
            turnningPosition  = Vector3.zero;
            rendererPosition  = Vector3.zero;

            Length            = customData.LengthInitial;
            targetLength      = customData.LengthInitial;
            lengthSlope       = 0.0f;
            rendererLength    = customData.LengthInitial;

            Mass              = customData.MassUnit * Length;

            ClearPath();
            AddPath(-Direction * Length);

            UpdateCollider();
            UpdateRenderer();

            onInit.Invoke();
        }

        private void GameStart(EventData eventData)
        {
            rigidbody2d.simulated = true;

            IsPlaying = true;
            MessageDispatcher.Dispatch("Game", new EventData<Vector3>("UpdatePlayerDirection", Direction));
            MessageDispatcher.Dispatch("Game", new EventData<bool>("ActivateInput", true));

            onStart.Invoke();
        }

        private void GameOver(EventData eventData)
        {
        }

        private void Die(EventData eventData)
        {
            rigidbody2d.simulated = false;

            IsPlaying = false;

            onDie.Invoke();

            MessageDispatcher.Dispatch("Game", new EventData<bool>("ActivateInput", false));
        }

        private void Damage(EventData eventData)
        {
        }

        /// <summary>
        /// Only the target grows, and UpdateLength eases Length toward it. With GrowUnit 0.5 and
        /// earnScore 2, the target rises by 1.
        /// </summary>
        private void CoinCollect(EventData eventData)
        {
            var earnScore = ((EventData<ScoreInfo>)eventData).value.earnScore;
            targetLength += customData.GrowUnit * earnScore;
        }

        private void ResetSnake(EventData eventData)
        {
            // Length then shrinks toward LengthInitial over the following steps instead of
            // jumping.
            targetLength    = customData.LengthInitial;
        }

        /// <summary>
        /// Both paths are cleared together with the interpolation samples, so no old sample can
        /// pull the rendered head toward an earlier position.
        /// </summary>
        private void ClearPath()
        {
            Path.Clear();
            rendererPath.Clear();
            interpolationList.Clear();
        }

        /// <summary>
        /// Every corner goes into both the physics path and the render path, so the two share the
        /// same turn points.
        /// </summary>
        private void AddPath(Vector3 point)
        {
            Path.Add(point);
            rendererPath.Add(point);
        }

        /// <summary>
        /// Accepts only a turn onto the other axis. While moving along x, any input with an x part
        /// is dropped, and the same holds for y, so both reversing and repeating the current
        /// direction are ignored. Moving (1,0,0), the input (-1,0,0) is dropped and (0,1,0) is
        /// stored. The check uses Direction, not the pending turn, so a second input before the
        /// next fixed step replaces the first.
        /// </summary>
        private void InputCrossButton(EventData eventData)
        {
            var inputDirection = ((EventData<Vector3>)eventData).value;

            var direction = Direction;

            if (direction.y != 0 && inputDirection.y != 0)
            {
                return;
            }

            if (direction.x != 0 && inputDirection.x != 0)
            {
                return;
            }

            lastDirection = inputDirection;
        }

        /// <summary>
        /// LengthFrequency and LengthDamping shape the easing. The floor keeps the body from
        /// dropping below LengthInitial even if the easing overshoots, and Mass follows length
        /// through MassUnit.
        /// </summary>
        private void UpdateLength()
        {
            Length += PIDUtils.CalcDisplacement(Length, targetLength, ref lengthSlope, 0.0f, customData.LengthFrequency, customData.LengthDamping, Time.fixedDeltaTime);
            Length = Mathf.Max(Length, customData.LengthInitial);

            Mass   = customData.MassUnit * Length;
        }

        /// <summary>
        /// Trims or stretches the list so the polyline from point back through the stored corners
        /// is exactly len long. It walks from the newest corner toward the tail, spending each
        /// segment's length. Where the rest runs out, or at index 0, that point is moved to lie
        /// rest away from the current position along its segment, and older corners are removed.
        /// Example: with list [(0,-2),(0,0)], head (3,0) and len 4, the first segment uses 3 and
        /// the tail becomes (0,-1). With len 2, the newest point becomes (1,0) and (0,-2) is
        /// dropped.
        /// </summary>
        private void UpdatePath(List<Vector3> list, Vector3 point, float len)
        {
            var currentIndex = list.Count - 1;
            var currentPosition = point;
            var restLength = len;

            while (currentIndex > -1)
            {
                var pathPoint = list[currentIndex];
                var dir = pathPoint - currentPosition;
                var dist = dir.magnitude;
                // Index 0 always takes the else branch, so when len exceeds the total, the tail is
                // pushed farther out along its segment; this is how growth lengthens the body.
                if (currentIndex != 0 && dist < restLength)
                {
                    restLength -= dist;
                    currentPosition = pathPoint;
                    --currentIndex;
                }
                else
                {
                    dir.Normalize();
                    list[currentIndex] = currentPosition + dir * restLength;
                    break;
                }
            }

            // The point that was moved is never removed, so a list with at least one point keeps
            // at least one.
            if (currentIndex > 0)
            {
                list.RemoveRange(0, currentIndex);
            }
        }

        /// <summary>
        /// Moves every child object, inactive ones included, whose layer is 1 to 10 onto the given
        /// layer; layer 0 and layers 11 and above are kept.
        /// </summary>
        public void UpdateSortingOrder(int layer, string sortingLayerName, int sortingOrder)
        {
            foreach (var trans in gameObject.GetComponentsInChildren<Transform>(true))
            {
                var obj = trans.gameObject;
                if (0 < obj.layer && obj.layer < 11)
                {
                    obj.layer = layer;
                }
            }

            sortingGroup.sortingLayerName = sortingLayerName;
            sortingGroup.sortingOrder     = sortingOrder;
        }

        /// <summary>
        /// Builds the collider points from the head (local zero) through the path corners, newest
        /// to oldest, each relative to Position, then places the collider at Position.
        /// </summary>
        private void UpdateCollider()
        {
            var count = Path.Count;

            colliderPoints = new Vector2[count + 1];

            colliderPoints[0] = Vector2.zero;

            for (var i=0; i<count; i++)
            {
                var point = Path[count - i - 1] - Position;
                colliderPoints[i+1] = new Vector2(point.x, point.y);
            }

            ++count;
            // With at least three points, if the tail segment is shorter than the collider radius,
            // the corner before the tail is pulled toward the head by the shortfall. With Diameter
            // 1 and a tail segment of 0.2, it moves by 0.3.
            if (count >= 3)
            {
                var p0 = colliderPoints[count - 1];
                var p1 = colliderPoints[count - 2];
                var p2 = colliderPoints[count - 3];
                var dist = Vector2.Distance(p0, p1);
                var leak = customData.Diameter * 0.5f - dist;
                if (leak > 0)
                {
                    var direction = p2 - p1;
                    direction.Normalize();
                    colliderPoints[count - 2] += direction * leak;
                }
            }

            collider2d.points = colliderPoints;
            collider2d.transform.localPosition = Position;

            onUpdateCollider.Invoke();
        }

        /// <summary>
        /// Finds where the current frame falls between the two newest fixed samples, rendering one
        /// fixed step behind. Samples at 1.00 and 1.02 with a step of 0.02 and a frame at 1.03 give
        /// alpha (1.03 - 0.02 - 1.00) / 0.02 = 0.5, halfway between them. Unity's Lerp clamps alpha
        /// to 0..1, so when sampling stops, as after Die, the result settles on the newest sample.
        /// With no samples it uses Position and Length; with one sample it uses that sample.
        /// </summary>
        private void UpdateInterpolation()
        {
            var intervalCount = interpolationList.Count;

            float time0 = intervalCount > 0 ? interpolationList[0].time : Time.time;

            float alpha = (Time.time - Time.fixedDeltaTime - time0) / Time.fixedDeltaTime;

            Vector3 position0 = intervalCount > 0 ? interpolationList[0].position : Position;
            Vector3 position1 = intervalCount > 1 ? interpolationList[1].position : position0;

            rendererPosition = Vector3.Lerp(position0, position1, alpha);

            float length0 = intervalCount > 0 ? interpolationList[0].length : Length;
            float length1 = intervalCount > 1 ? interpolationList[1].length : length0;

            rendererLength = Mathf.Lerp(length0, length1, alpha);
        }

        /// <summary>
        /// Mirrors UpdateCollider for the render path and the interpolated head, and also records
        /// the tail direction before the short-tail adjustment. It reads rendererPoints[count - 2],
        /// so rendererPath must hold at least one point; GameInit adds one and UpdatePath never
        /// removes the last.
        /// </summary>
        private void UpdateRenderer()
        {
            var count = rendererPath.Count;

            rendererPoints = new Vector3[count + 1];

            rendererPoints[0] = Vector3.zero;

            for (var i = 0; i < count; i++)
            {
                rendererPoints[i + 1] = rendererPath[count - i - 1] - rendererPosition;
            }

            ++count;

            var p0 = rendererPoints[count - 1];
            var p1 = rendererPoints[count - 2];
            rendererTailDirection = (p1 - p0).normalized;

            if (count >= 3)
            {
                var p2 = rendererPoints[count - 3];
                var dist = Vector3.Distance(p0, p1);
                var leak = customData.Diameter * 0.5f - dist;
                if (leak > 0)
                {
                    var direction = p2 - p1;
                    direction.Normalize();
                    rendererPoints[count - 2] += direction * leak;
                }
            }

            onUpdateRenderer.Invoke();
        }

        /// <summary>
        /// A pending turn is applied only once the head is more than Diameter plus SNAKE_EPSILON
        /// from the previous turn point, and the corner is added at the current head before the new
        /// direction takes effect. The pending turn is cleared either way, so a turn pressed too
        /// soon is dropped, not delayed. With Diameter 1, the head must be over 1.0001 away.
        /// </summary>
        private void UpdateDirection()
        {
            if (!IsPlaying)
            {
                return;
            }

            if (lastDirection != Vector3.zero)
            {
                if (Vector3.Distance(Position, turnningPosition) > customData.Diameter + SNAKE_EPSILON)
                {
                    AddPath(Position);

                    turnningPosition = Position;

                    Direction = lastDirection;

                    MessageDispatcher.Dispatch("Game", new EventData<Vector3>("UpdatePlayerDirection", Direction));
                }

                lastDirection = Vector3.zero;
            }
        }

        /// <summary>
        /// Eases Velocity toward its target, moves the head by Direction times Velocity times the
        /// fixed step, and records this step's time, position and length for UpdateInterpolation.
        /// Nothing moves or is sampled while not playing.
        /// </summary>
        private void UpdateMovement()
        {
            if (!IsPlaying)
            {
                return;
            }

            Velocity += PIDUtils.CalcDisplacement(Velocity, targetVelocity, ref velocitySlope, 0.0f, customData.VelocityFrequency, customData.VelocityDamping, Time.fixedDeltaTime);

            var deltaDisplacement = Direction * Velocity * Time.fixedDeltaTime;

            Position += deltaDisplacement;

            interpolationList.Add(new InterpolationValue { time = Time.time, position = Position, length = Length });
            if (interpolationList.Count > 2)
            {
                interpolationList.RemoveRange(0, interpolationList.Count - 2);
            }
        }

        /// <summary>
        /// The order is needed: the turn corner is added at the head before the head moves, Length
        /// is updated before the path is trimmed to it, and the collider is rebuilt from the
        /// trimmed path.
        /// </summary>
        private void FixedUpdate()
        {
            UpdateDirection();
            UpdateLength();
            UpdateMovement();

            UpdatePath(Path, Position, Length);

            UpdateCollider();
        }

        /// <summary>
        /// Trims the render path with the interpolated head and length, then rebuilds
        /// rendererPoints, which also fires onUpdateRenderer.
        /// </summary>
        private void Update()
        {
            UpdateInterpolation();

            UpdatePath(rendererPath, rendererPosition, rendererLength);

            UpdateRenderer();
        }

        /// <summary>
        /// Contacts are forwarded on the Game channel with this rigidbody as attacker and the other
        /// collider as victim; Map uses the victim's ItemId to pick an audio pool.
        /// </summary>
        private void OnCollisionEnter2D(Collision2D coll)
        {
            var hitInfo = new HitInfo2D
            {
                Attacker = rigidbody2d,
                Victim = coll.collider,
            };

            MessageDispatcher.Dispatch("Game", new EventData<HitInfo2D>("CollisionEnter", hitInfo));
        }

        private void OnTriggerEnter2D(Collider2D other)
        {
            var hitInfo = new HitInfo2D
            {
                Attacker = rigidbody2d,
                Victim = other,
            };

            MessageDispatcher.Dispatch("Game", new EventData<HitInfo2D>("TriggerEnter", hitInfo));
        }

        /// <summary>
        /// Returns the snake to its start pose through the same path as the GameInit message.
        /// </summary>
        public void Reset()
        {
            GameInit(null);
        }
    }
}
