// Stand-in for the Unity engine: cameras and screen/world conversions (full-screen viewport).
namespace UnityEngine
{
    // Looks along its transform's forward (+z local); screen pixels run from the bottom left.
    public sealed class Camera : Behaviour
    {
        public float fieldOfView { get; set; } = 60;
        public bool orthographic { get; set; }
        public float orthographicSize { get; set; } = 5;
        public float nearClipPlane { get; set; } = 0.3f;

        public bool isOrthoGraphic
        {
            get { return orthographic; }
            set { orthographic = value; }
        }

        // The enabled camera of an active object tagged "MainCamera".
        public static Camera main
        {
            get
            {
                foreach (GameObject go in Host.SceneObjects())
                {
                    if (go.active && go.tag == "MainCamera")
                    {
                        Camera c = go.GetComponent<Camera>();
                        if (c != null && c.enabled)
                        {
                            return c;
                        }
                    }
                }
                return null;
            }
        }

        public static Camera mainCamera { get { return main; } }

        // Half the view's width and height at one unit in front (perspective) or in total (orthographic).
        private Vector2 HalfExtent(float depth)
        {
            float h = orthographic ? orthographicSize : (float)System.Math.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad) * depth;
            return new Vector2(h * Screen.width / Screen.height, h);
        }

        private Vector2 Viewport(Vector3 screen)
        {
            return new Vector2(screen.x / Screen.width * 2 - 1, screen.y / Screen.height * 2 - 1);
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            Vector2 v = Viewport(position);
            Vector2 e = HalfExtent(1);
            Quaternion r = transform.rotation;
            if (orthographic)
            {
                Vector3 origin = transform.position + r * new Vector3(v.x * e.x, v.y * e.y, nearClipPlane);
                return new Ray(origin, r * Vector3.forward);
            }
            Vector3 direction = r * new Vector3(v.x * e.x, v.y * e.y, 1);
            return new Ray(transform.position + direction * nearClipPlane, direction);
        }

        // z of the result is the distance in front of the camera, in world units.
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            Vector2 e = HalfExtent(orthographic ? 1 : local.z);
            return new Vector3((local.x / e.x + 1) * 0.5f * Screen.width, (local.y / e.y + 1) * 0.5f * Screen.height, local.z);
        }

        // z of the argument is the distance in front of the camera, in world units.
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            Vector2 v = Viewport(position);
            Vector2 e = HalfExtent(orthographic ? 1 : position.z);
            return transform.position + transform.rotation * new Vector3(v.x * e.x, v.y * e.y, position.z);
        }
    }
}
