/*
 * Runs the snake game's play field. It loads map settings from the catalog, keeps a minimum number
 * of coins on the grid, spawns meteors on a random timer, and takes hit-sound and death or
 * bonus-coin effect objects from object pools. Awake builds a table of named handlers, and that
 * table is attached to the "Game" message channel only while the component is enabled. The Game
 * message loads customData and sets the meteor interval bounds that GameStart and FixedUpdate use.
 * GameStart clears all pooled objects and starts the meteor countdown. FixedUpdate spawns only
 * while isPlaying is true, and Die clears that flag.
 */
using RennoRen;
using NodeCanvas.Framework;
using ParadoxNotion;
using PlayFab.Json;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

namespace Snake
{
    public partial class Map : MonoBehaviour
    {
        /// <summary>
        /// Map settings read from the catalog item's CustomData JSON string on the first Game
        /// message. In the shown code, CoinMinCount is the floor for active coins, and
        /// MeteorMinTime and MeteorMaxTime bound the meteor spawn interval unless the content
        /// blackboard overrides them.
        /// </summary>
        [Serializable]
        public class CustomData
        {
            public float CellSize;
            public int GridCount;
            public int GridFaultLimit;
            public int CoinMinCount;
            public float MeteorMinTime;
            public float MeteorMaxTime;
        }

        public string mapId;
        public Blackboard itemBB;
        public Blackboard wallBB;
        public Blackboard coinBB;
        public Blackboard meteorBB;
        public Animator animator;
        public List<Blackboard> walls;
        public ObjectPool coinPool;
        public ObjectPool meteorPool;
        public ObjectPool dieEffector;
        public ObjectPool randomCoinEffector;
        public CustomData customData;

        /// <summary>
        /// Set by the first Game message, so the catalog lookup, the wall blackboard copy and the
        /// JSON parse run once. Later Game messages only reapply the meteor interval bounds.
        /// </summary>
        public bool initialized = false;
        /// <summary>
        /// True from GameStart until Die; FixedUpdate spawns coins and meteors only while it is
        /// true.
        /// </summary>
        public bool isPlaying = false;
        public float dieParticleMinDistance;
        public float dieParticleMaxDistance;
        public float randomCoinParticleSpeed;
        public GameObject anchorRandomCoin;
        public ObjectPool audioWallPool;
        public ObjectPool audioMeteorPool;
        public ObjectPool audioCoinPool;

        /// <summary>
        /// Maps a victim's ItemId value to the pool that hands out one object on a collision or
        /// trigger with that victim. Awake fills it with the keys Wall, Meteor and Coin, and any
        /// other ItemId takes nothing.
        /// </summary>
        private Dictionary<string, ObjectPool> audioPool = new Dictionary<string, ObjectPool>();

        private MessageDispatchers delegates;
        private int gridMask;
        /// <summary>
        /// Effective meteor interval bounds in seconds: the catalog values, each replaced by the
        /// content blackboard's CustomData entry of the same name when one is present.
        /// </summary>
        private float meteorMinTime;
        private float meteorMaxTime;
        /// <summary>
        /// Seconds left until the next meteor; FixedUpdate counts it down by the fixed step.
        /// </summary>
        private float meteorTime;
        private Camera uiCamera;
        private Camera worldCamera;
        /// <summary>
        /// Last hit coin position, received through the UpdateLastHitCoinPosition message;
        /// RandomCoin uses it as the start point of its coin particles.
        /// </summary>
        private Vector3 lastCoinPosition;

        public static readonly int ANIMATOR_COMBO = Animator.StringToHash("Combo");
        public static readonly int ANIMATOR_MULTIPLIER = Animator.StringToHash("Multiplier");

        private Variable<T> GetVariable<T>(string variableName)
        {
            return ContentBlackboard.Get().GetVariable<T>(variableName);
        }

        private void Awake()
        {
            mapId = ApplicationSettings.GetBundleItemId(mapId);

            gridMask = LayerMask.GetMask("Character", "Default");
            // Publishes the resolved id, not the serialized one, to the content blackboard so
            // readers of MapId see the bundle-specific value.
            GetVariable<string>("MapId").value = mapId;

            audioPool["Wall"] = audioWallPool;
            audioPool["Meteor"] = audioMeteorPool;
            audioPool["Coin"] = audioCoinPool;

            uiCamera = Camera.main;
            worldCamera = TrackingCamera2D.Instance.GetComponent<Camera>();

            // Handler table keyed by message name. OnEnable attaches it to the "Game" channel and
            // OnDisable detaches it, so a disabled map ignores all of these messages.
            delegates = new MessageDispatchers(new Dictionary<string, MessageDispatcher.EventDelegate>
            {
                { "Home", Home },
                { "Game", Game },
                { "CollisionEnter", CollisionEnter },
                { "TriggerEnter", TriggerEnter },
                { "UpdateLastHitCoinPosition", UpdateLastHitCoinPosition },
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

        private void Home(EventData eventData)
        {
            Clean();
        }

        private void Game(EventData eventData)
        {
            if (initialized == false)
            {
                // Both the map item and the object definitions come from the main blackboard; each
                // wall then gets a copy of the shared Wall blackboard values.
                itemBB = MainBlackboard.Get().GetValue<Blackboard>("Catalog").GetValue<Blackboard>(mapId);

                var objectBB = MainBlackboard.Get().GetValue<Blackboard>("Object");
                wallBB = objectBB.GetValue<Blackboard>("Wall");
                coinBB = objectBB.GetValue<Blackboard>("Coin");
                meteorBB = objectBB.GetValue<Blackboard>("Meteor");

                foreach (var wall in walls)
                {
                    BlackboardUtils.CopyTo(wallBB, wall);
                }

                customData = JsonWrapper.DeserializeObject<CustomData>(itemBB.GetValue<string>("CustomData"));

                initialized = true;
            }

            meteorMinTime = customData.MeteorMinTime;
            meteorMaxTime = customData.MeteorMaxTime;
            {
                // Per-content overrides: each key present in this dictionary replaces its matching
                // bound, so one bound can change while the other keeps the catalog value. For
                // example, catalog bounds 3 to 6 with an override of MeteorMaxTime 4 give an
                // interval of 3 to 4 seconds.
                var json = ContentBlackboard.Get().GetValue<Dictionary<string, object>>("CustomData");
                if (json != null)
                {
                    if (json.ContainsKey("MeteorMinTime"))
                    {
                        meteorMinTime = Convert.ToSingle(json["MeteorMinTime"]);
                    }
                    if (json.ContainsKey("MeteorMaxTime"))
                    {
                        meteorMaxTime = Convert.ToSingle(json["MeteorMaxTime"]);
                    }
                }
            }
        }

        /// <summary>
        /// CollisionEnter and TriggerEnter do the same work for the two kinds of contact. A victim
        /// without a Blackboard or without an ItemId variable is ignored; otherwise the matching
        /// pool, if there is one, hands out one object.
        /// </summary>
        private void CollisionEnter(EventData eventData)
        {
            var hitInfo = ((EventData<HitInfo2D>)eventData).value;
            var victimBB = hitInfo.Victim.GetComponent<Blackboard>();
            if (victimBB == null)
            {
                return;
            }

            var victimItemId = victimBB.GetVariable<string>("ItemId");
            if (victimItemId != null && audioPool.TryGetValue(victimItemId.value, out var pool))
            {
                pool.GetObject();
            }
        }

        private void TriggerEnter(EventData eventData)
        {
            var hitInfo = ((EventData<HitInfo2D>)eventData).value;
            var victimBB = hitInfo.Victim.GetComponent<Blackboard>();
            if (victimBB == null)
            {
                return;
            }

            var victimItemId = victimBB.GetVariable<string>("ItemId");
            if (victimItemId != null && audioPool.TryGetValue(victimItemId.value, out var pool))
            {
                pool.GetObject();
            }
        }

        private void UpdateLastHitCoinPosition(EventData eventData)
        {
            lastCoinPosition = ((EventData<Vector3>)eventData).value;
        }

        public void GameStart()
        {
            isPlaying = true;

            // Returns every active coin, meteor and effect object to its pool, so the next
            // FixedUpdate refills coins from zero up to CoinMinCount.
            Clean();

            // The first meteor waits a uniform random time within the current bounds. With bounds
            // 3 and 6 this might be 4.5 seconds, which is 225 fixed steps at 0.02 s.
            meteorTime = UnityEngine.Random.Range(meteorMinTime, meteorMaxTime);
        }

        public void GameOver()
        {
            animator.SetInteger(ANIMATOR_MULTIPLIER, 1);
        }

        public void ComboChanged(int combo)
        {
            animator.SetTrigger(ANIMATOR_COMBO);
        }

        public void PointMultiplier(int pointMultiplier)
        {
            animator.SetInteger(ANIMATOR_MULTIPLIER, pointMultiplier);
        }

        /// <summary>
        /// Spawns bonus coins at random grid positions and sends one particle to each from the last
        /// hit coin position. All coins are taken from the pool before any particle moves, so they
        /// count as active at once and ValidMinCoinCount adds no extra ones. A null entry means no
        /// position was found, and that coin gets no particle. When a particle's move completes,
        /// the callback triggers Appear on its first object and returns its second object to its
        /// pool.
        /// </summary>
        public void RandomCoin(int coin)
        {
            anchorRandomCoin.transform.position = lastCoinPosition;

            var delayedCoins = new List<GameObject>();

            // The post-decrement runs the body exactly coin times: 3 gives three attempts, and
            // zero or a negative value gives none.
            while (coin-- > 0)
            {
                delayedCoins.Add(GenerateCoin());
            }

            for (int i=0; i<delayedCoins.Count; i++)
            {
                var delayedCoin = delayedCoins[i];

                if (delayedCoin != null)
                {
                    var particleObj = randomCoinEffector.GetObject();
                    var dotween = particleObj.GetComponent<DOTween>();
                    dotween.Move(anchorRandomCoin, delayedCoin, randomCoinParticleSpeed, 0.0f, (toObj, targetObj) =>
                    {
                        toObj.GetComponent<Animator>().SetTrigger("Appear");
                        targetObj.GetComponent<PooledObject>().ReturnToPool();
                    });
                }
            }
        }

        /// <summary>
        /// Counts the active meteors before returning them, because the count falls to zero
        /// afterwards. It then reports that count in a CompleteResetWall message on the Game
        /// channel.
        /// </summary>
        public void ResetWall()
        {
            var meteorCount = GetActiveObjectCount(meteorPool);
            CleanPooledObjects(meteorPool);

            MessageDispatcher.Dispatch("Game", new EventData<int>("CompleteResetWall", meteorCount));
        }

        /// <summary>
        /// Places one death particle at the snake's interpolated render position and more at the
        /// points RandomUtils.OnTheRoad returns, each added as an offset to that position. Those
        /// points are drawn from a new list built from rendererPoints. Clearing isPlaying stops
        /// coin and meteor spawning in FixedUpdate.
        /// </summary>
        public void Die(HitInfo2D hitInfo)
        {
            var snake = hitInfo.Attacker.gameObject.GetComponent<Snake2>();
            var snakeRendererPosition = snake.transform.position + snake.rendererPosition;

            var particleObj = dieEffector.GetObject();
            particleObj.transform.position = snakeRendererPosition;

            var list = new List<Vector3>(snake.rendererPoints);
            var randomPoints = RandomUtils.OnTheRoad(list, dieParticleMinDistance, dieParticleMaxDistance);

            foreach (var point in randomPoints)
            {
                particleObj = dieEffector.GetObject();
                particleObj.transform.position = snakeRendererPosition + point;
            }

            isPlaying = false;
        }

        /// <summary>
        /// Active count is the pool's child count minus its available objects, which holds only
        /// when every child is a pooled object. For example, 10 children with 7 available give 3
        /// active.
        /// </summary>
        private int GetActiveObjectCount(ObjectPool pool)
        {
            var count = pool.transform.childCount;
            return count - pool.AvaliableObjects.Count;
        }

        /// <summary>
        /// Walks the pool's children by index, with the count taken once up front, and returns each
        /// active one; inactive children are left alone.
        /// </summary>
        private void CleanPooledObjects(ObjectPool pool)
        {
            var count = pool.transform.childCount;
            for (var i = 0; i < count; i++)
            {
                var child = pool.transform.GetChild(i);
                if (child.gameObject.activeSelf)
                {
                    child.GetComponent<PooledObject>().ReturnToPool();
                }
            }
        }

        /// <summary>
        /// Returns coins, meteors and both effect pools' objects; the audio pools are not touched.
        /// </summary>
        private void Clean()
        {
            CleanPooledObjects(coinPool);
            CleanPooledObjects(meteorPool);
            CleanPooledObjects(dieEffector);
            CleanPooledObjects(randomCoinEffector);
        }

        /// <summary>
        /// Asks GetRandomPosition for a cell using the coin blackboard. On success a pooled coin is
        /// placed there in local coordinates and given a copy of the coin blackboard values.
        /// Otherwise it returns null and takes no pool object.
        /// </summary>
        private GameObject GenerateCoin()
        {
            Vector2 coinPosition;
            if (GetRandomPosition(coinBB, out coinPosition))
            {
                var newCoin = coinPool.GetObject();
                newCoin.transform.localPosition = new Vector3(coinPosition.x, coinPosition.y, 0);

                BlackboardUtils.CopyTo(coinBB, newCoin.GetComponent<Blackboard>());

                return newCoin.gameObject;
            }
            return null;
        }

        /// <summary>
        /// Tops coins back up to CoinMinCount on every fixed step, so collecting a coin brings a
        /// new one at once. Without a free cell the rest waits for a later step.
        /// </summary>
        private void ValidMinCoinCount()
        {
            while (GetActiveObjectCount(coinPool) < customData.CoinMinCount)
            {
                var newCoin = GenerateCoin();
                if (newCoin == null)
                {
                    break;
                }
                // Only coins made by this top-up get the Appear trigger here; coins from
                // RandomCoin get it from their particle's completion callback.
                newCoin.GetComponent<Animator>().SetTrigger("Appear");
            }
        }

        /// <summary>
        /// Spawns at most one meteor. A failed position lookup skips it, and FixedUpdate still
        /// draws a new interval, so the next attempt waits a full interval.
        /// </summary>
        private void GenerateMeteor()
        {
            Vector2 meteorPosition;
            if (GetRandomPosition(coinBB, out meteorPosition))
            {
                var newMeteor = meteorPool.GetObject();
                newMeteor.transform.localPosition = new Vector3(meteorPosition.x, meteorPosition.y, 0);

                BlackboardUtils.CopyTo(meteorBB, newMeteor.GetComponent<Blackboard>());
            }
        }

        private void FixedUpdate()
        {
            if (isPlaying)
            {
                ValidMinCoinCount();

                meteorTime -= Time.fixedDeltaTime;
                // Any overshoot below zero is dropped when the next interval is drawn rather than
                // carried into it.
                if (meteorTime < 0.0f)
                {
                    GenerateMeteor();
                    meteorTime = UnityEngine.Random.Range(meteorMinTime, meteorMaxTime);
                }
            }
        }
    }
}
