/*
 * Runs the snake head's contact and danger checks: each OnUpdateCollider call probes a thin box
 * just ahead of the head for Character colliders and reports a hit as "CollisionEnter" on "Game",
 * then box-casts further ahead over Character and Object layers to raise a warning. A warning
 * latches on the first damaging hit and its timestamp refreshes on later ones; LateUpdate clears
 * it with "WarningEnd" once none has been seen for WarningSesitivity seconds. GameInit fills the
 * layer masks, so it must run first; it also clears the camera target, which GameStart sets to
 * this head.
 */
using UnityEngine;

using RennoRen;
using ParadoxNotion;

using NodeCanvas.Framework;

namespace Snake
{
    public class SnakeHead2 : MonoBehaviour
    {
        /// <summary>
        /// Parameter names are hashed once so animator calls avoid string lookups.
        /// </summary>
        private static readonly int ANIMATOR_DIRECTION_X = Animator.StringToHash("directionX");
        private static readonly int ANIMATOR_DIRECTION_Y = Animator.StringToHash("directionY");
        private static readonly int ANIMATOR_VELOCITY = Animator.StringToHash("velocity");
        private static readonly int ANIMATOR_DANGER = Animator.StringToHash("danger");

        public Snake2 snake;
        public Animator animator;

        private int characterMask;
        private int warningMask;

        private bool warning;
        /// <summary>
        /// Time.time of the most recent damaging warning hit; LateUpdate measures the warning's
        /// lifetime from it.
        /// </summary>
        private float hitTime;

        public void GameInit()
        {
            characterMask = LayerMask.GetMask("Character");
            warningMask = LayerMask.GetMask("Character", "Object");

            warning = false;

            // 初始化鐔狀頭
            animator.gameObject.SetActive(true);
            animator.SetBool(ANIMATOR_DANGER, false);

            MessageDispatcher.Dispatch("Camera", new EventData<Transform>("UpdateTrackingCameraTarget", null));
        }

        public void GameStart()
        {
            MessageDispatcher.Dispatch("Camera", new EventData<Transform>("UpdateTrackingCameraTarget", transform));
        }

        // 死亡
        public void Die()
        {
            // 關閉鐔狀頭
            animator.gameObject.SetActive(false);
        }

        public void OnUpdateCollider()
        {
            if (!snake.IsPlaying) {
                return;
            }

            // The probe sits just past the head's front edge: half the diameter, a 0.005 margin
            // and SNAKE_SAFE_CONTACT_AREA along Direction, so with Diameter 1 the center is 0.505
            // plus that area ahead.
            Vector3 position = snake.transform.position + snake.Position + snake.Direction * (snake.customData.Diameter * 0.5f + 0.005f + Snake2.SNAKE_SAFE_CONTACT_AREA);
            Vector2 overlapPosition = new Vector2(position.x, position.y);

            Vector2 direction = new Vector2(snake.Direction.x, snake.Direction.y);
            // The box is wide across travel and thin along it; any nonzero y, diagonals included,
            // counts as vertical.
            Vector2 size = direction.y != 0 ? new Vector2(snake.customData.Diameter, Snake2.SNAKE_FEELER_THICKNESS) : new Vector2(Snake2.SNAKE_FEELER_THICKNESS, snake.customData.Diameter);

            // overlap
            Collider2D overlapCollision = Physics2D.OverlapBox(overlapPosition, size, 0, characterMask);
            // Only one overlapping collider is reported, and it is reported on every call while
            // the overlap lasts.
            if (overlapCollision != null) {
                HitInfo2D info = new HitInfo2D();
                info.Attacker = snake.rigidbody2d;
                info.Victim = overlapCollision;

                MessageDispatcher.Dispatch("Game", new EventData<HitInfo2D>("CollisionEnter", info));
            }

            // warning
            RaycastHit2D warningCast = Physics2D.BoxCast(overlapPosition, size, 0, direction, snake.customData.WarningDistance, warningMask);
            if (warningCast.collider != null) {
                Blackboard warningBB = warningCast.collider.GetComponent<Blackboard>();
                if (warningBB != null && warningBB.GetValue<int>("Damage") > 0) {
                    // Captured before the latch so "WarningBegin" fires only on the change from no
                    // warning to warning.
                    bool triggerEvent = !warning;

                    warning = true;

                    animator.SetBool(ANIMATOR_DANGER, true);

                    hitTime = Time.time;

                    if (triggerEvent) {
                        RayHitInfo2D info = new RayHitInfo2D();
                        info.Caster = snake.rigidbody2d;
                        info.Hit = warningCast;

                        MessageDispatcher.Dispatch("Game", new EventData<RayHitInfo2D>("WarningBegin", info));
                    }
                }
            }
        }

        public void OnUpdateRenderer()
        {
            transform.localPosition = snake.rendererPosition;
        }

        private void LateUpdate()
        {
            if (animator.gameObject.activeSelf) {
                animator.SetFloat(ANIMATOR_DIRECTION_X, snake.Direction.x);
                animator.SetFloat(ANIMATOR_DIRECTION_Y, snake.Direction.y);
                animator.SetFloat(ANIMATOR_VELOCITY, snake.Velocity);
            }

            // Expiry is checked only while the snake is playing, so a warning still raised when
            // play stops keeps the danger flag set until GameInit clears it.
            if (snake.IsPlaying && warning && Time.time - hitTime > snake.customData.WarningSesitivity) {
                warning = false;
                animator.SetBool(ANIMATOR_DANGER, false);

                MessageDispatcher.Dispatch("Game", new EventData("WarningEnd"));
            }
        }
    }
}
