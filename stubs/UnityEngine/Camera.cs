// Stand-in for UnityEngine.Camera: an orthographic camera looking down -z at a portrait 720 x 1280 screen; the point
// conversions are the orthographic ones from its position and orthographicSize (members the game uses).
using System.Linq;

namespace UnityEngine
{
    public sealed class Camera : Behaviour
    {
        // Half the height of the view in world units.
        public float orthographicSize { get; set; } = 5f;

        public float aspect { get; set; } = (float)Screen.width / Screen.height;

        private static Camera mainCamera;
        private static int mainVersion = -1;

        // The active, enabled camera tagged MainCamera, first created first.
        public static Camera main
        {
            get
            {
                if (mainVersion != Host.version)
                {
                    mainCamera = Host.LiveComponents().OfType<Camera>().FirstOrDefault(c => c.enabled && c.gameObject.tag == "MainCamera");
                    mainVersion = Host.version;
                }
                return mainCamera;
            }
        }

        public Vector3 ScreenToWorldPoint(Vector3 position) =>
            ViewportToWorld(new Vector3(position.x / Screen.width, position.y / Screen.height, position.z));

        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            Vector3 camera = transform.position;
            return new Vector3(
                (position.x - camera.x) / (2f * orthographicSize * aspect) + 0.5f,
                (position.y - camera.y) / (2f * orthographicSize) + 0.5f,
                position.z - camera.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 viewport = WorldToViewportPoint(position);
            return new Vector3(viewport.x * Screen.width, viewport.y * Screen.height, viewport.z);
        }

        private Vector3 ViewportToWorld(Vector3 viewport)
        {
            Vector3 camera = transform.position;
            return new Vector3(
                camera.x + (viewport.x - 0.5f) * 2f * orthographicSize * aspect,
                camera.y + (viewport.y - 0.5f) * 2f * orthographicSize,
                camera.z + viewport.z);
        }
    }
}
