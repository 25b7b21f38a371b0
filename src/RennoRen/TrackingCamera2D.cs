using System.Collections.Generic;
using ParadoxNotion;
using UnityEngine;

namespace RennoRen
{
    /// <summary>
    /// Follows a target in the 2D plane and keeps it inside worldBounds. The target is set by an
    /// "UpdateTrackingCameraTarget" message on the "Camera" channel.
    /// </summary>
    public class TrackingCamera2D : MonoWeakSingleton<TrackingCamera2D>
    {
        public Camera camera;
        public Bounds worldBounds;
        //
        public float frequency; // Frequency of the PID controller
        public float damping; // Damping ratio of the PID controller
        
        public Transform target; // The cached transform of the ball object
        private Bounds targetBounds; // Holds the modified size of the world bounds incorporating the orthographic bounds size
        float cameraZ;
        private Vector3 velocity; // Velocity state used by the PID controller to track the target position

        private MessageDispatchers delegates;

        void Awake()
        {
            // Bounds are computed once from the camera's current size and the screen. Call
            // UpdateBounds again if either changes. This also records the camera depth kept in
            // cameraZ.
            UpdateBounds();
            this.delegates = new MessageDispatchers(new Dictionary<string, MessageDispatcher.EventDelegate> {
                { "UpdateTrackingCameraTarget", this.UpdateTrackingCameraTarget },
            });
        }

        void OnEnable()
        {
            // Register and UnRegister are paired in OnEnable and OnDisable, so a disabled camera
            // receives no messages.
            MessageDispatcher.Register("Camera", this.delegates.Delegate);
        }

        void OnDisable()
        {
            MessageDispatcher.UnRegister("Camera", this.delegates.Delegate);
        }

        private void UpdateTrackingCameraTarget(EventData eventData)
        {
            // The cast throws if the payload is not EventData<Transform>. The camera snaps at once
            // instead of gliding. A null target resets it to the origin at the stored depth.
            this.target = ((EventData<Transform>)eventData).value;
            this.camera.transform.position = this.target != null ? this.target.transform.position : new Vector3(0, 0, cameraZ);
        }

        public void UpdateBounds()
        {
            Bounds cameraBounds = OrthographicBounds();
            // This is the world size minus the view size, centred on the origin. For example, a
            // 40x20 world and a 16x5 view give 24x15.
            targetBounds = new Bounds(Vector3.zero, worldBounds.size - cameraBounds.size);
            cameraZ = camera.transform.position.z;
        }

        public Bounds OrthographicBounds()
        {
            // The width is cast to float to avoid integer division, so 1920/1080 gives 1.78 and
            // not 1.
            float screenAspect = (float)Screen.width / Screen.height;
            // orthographicSize is half the view's height.
            float cameraHeight = camera.orthographicSize * 2;
            return new Bounds(
                camera.transform.position,
                new Vector3(cameraHeight * screenAspect, cameraHeight, 0));
        }

        void LateUpdate()
        {
            // Without a target the camera stays put, and velocity keeps its last value.
            if (target == null)
            {
                return;
            }

            Vector3 cameraPos = camera.transform.position;
            Vector3 targetPos = target.transform.position;
            targetPos.x = Mathf.Clamp(targetPos.x, -targetBounds.extents.x, targetBounds.extents.x);
            targetPos.y = Mathf.Clamp(targetPos.y, -targetBounds.extents.y, targetBounds.extents.y);
            // Smoothing works only in the x-y plane. Depth is restored from cameraZ afterwards.
            cameraPos.z = targetPos.z = 0;

            //We also want to limit the camera's movement so it only moves until it hits the worldBounds. 
            //This is done by mathf.clamping the movement area to the targetBounds.

            // Move actual camera object with a smooth dampening
            Vector3 displacement = PIDUtils.CalcDisplacement(
                cameraPos,
                targetPos,
                ref velocity,
                Vector3.zero,
                frequency,
                damping,
                Time.deltaTime);
            Vector3 newPos = cameraPos + displacement;
            newPos.z = cameraZ;
            camera.transform.position = newPos;
        }
    }
}
