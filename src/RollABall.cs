using UnityEngine;


    [System.Serializable]
    [RequireComponent(typeof(Rigidbody))]
    public class RollABall : MonoBehaviour
    {
        public Vector3 tilt = Vector3.zero;
        public float speed = 0;
        private float circ;
        private Vector3 previousPosition;

        public virtual void  Start()
        {
            // Treats the collider as a sphere. An x extent of 0.5 gives about 3.14 units per turn.
            circ = 2 * Mathf.PI * collider.bounds.extents.x;
            previousPosition = transform.position;
        }

        // Applies the accelerometer's tilt to the ball for X and Z.
        public virtual void  Update()
        {
            tilt.x = -Input.acceleration.y;     // swaps the axis and inverts the values (only Y for some reason)
            tilt.z = Input.acceleration.x;
            rigidbody.AddForce(tilt * speed * Time.deltaTime);
        }

        public virtual void  LateUpdate()
        {
            Vector3 delta = transform.position - previousPosition;
            // The axis lies flat and perpendicular to the movement. Distance over circumference
            // times 360 gives degrees, so rolling one circumference turns the ball once.
            delta = new Vector3(delta.z, 0, -delta.x);
            transform.Rotate(delta / circ * 360, Space.World);
            previousPosition = transform.position;
        }

        public virtual void  Main() {}
    }
