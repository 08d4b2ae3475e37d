/*
 * Before each cull, sets the camera's projection to an oblique one whose near plane is a
 * horizontal plane through plane's position. OnPreCull builds that plane in camera space, and
 * CalculateObliqueMatrix folds it into the matrix.
 */
using UnityEngine;


    [System.Serializable]
    public class ObliqueNear : MonoBehaviour
    {
        public Transform plane;
        public ObliqueNear() {}

        public virtual Matrix4x4 CalculateObliqueMatrix(Matrix4x4 projection, Vector4 clipPlane)
        {
            // Maps the frustum corner opposite the clip plane, picked by the plane's x and y
            // signs, back through the inverse projection.
            Vector4 q = projection.inverse * new Vector4(Mathf.Sign(clipPlane.x), Mathf.Sign(clipPlane.y), 1f, 1f);
            Vector4 c = clipPlane * (2f / (Vector4.Dot(clipPlane, q)));

            // Indices 2, 6, 10 and 14 are the third row in column-major order; setting it to the
            // scaled plane minus the fourth row makes the clip plane the near plane.
            projection[2] = c.x - projection[3];
            projection[6] = c.y - projection[7];
            projection[10] = c.z - projection[11];
            projection[14] = c.w - projection[15];

            return projection;
        }

        public virtual void  OnPreCull()
        {
            Matrix4x4 projMat = camera.projectionMatrix;
            Matrix4x4 worldView = camera.worldToCameraMatrix;
            Vector3 cameraSpacePos = worldView.MultiplyPoint(plane.position);
            Vector3 cameraSpaceNormal = worldView.MultiplyVector(- Vector3.up);
            cameraSpaceNormal.Normalize();
            Vector4 clipPlane = cameraSpaceNormal;
            // Setting w to minus the normal's dot with the point makes the plane pass through
            // plane.position.
            clipPlane.w = -Vector3.Dot(cameraSpaceNormal, cameraSpacePos);
            camera.projectionMatrix = CalculateObliqueMatrix(projMat, clipPlane);
        }

        public virtual void  Main() {}
    }
