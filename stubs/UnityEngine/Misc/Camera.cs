// Stand-in for UnityEngine.Camera, Screen and RectTransformUtility (Unity engine): nothing is drawn.
// Every camera maps as an unrotated orthographic camera: screen = (world - camera position) *
// pixels per unit + screen centre, with pixels per unit = Screen.height / (2 * orthographicSize).
namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float orthographicSize { get; set; } = 5f;

        // The first enabled Camera on an active object tagged "MainCamera", looked up on each use.
        public static Camera main
        {
            get
            {
                foreach (GameObject go in GameObject.FindGameObjectsWithTag("MainCamera"))
                {
                    Camera cam = go.GetComponent<Camera>();
                    if (cam != null && cam.enabled) return cam;
                }
                return null;
            }
        }

        public Rect pixelRect => new Rect(0, 0, Screen.width, Screen.height);

        float PixelsPerUnit => Screen.height / (2f * orthographicSize);

        // z of a screen point is the distance in front of the camera, in world units.
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 c = transform.position;
            float ppu = PixelsPerUnit;
            return new Vector3((position.x - c.x) * ppu + Screen.width / 2f,
                               (position.y - c.y) * ppu + Screen.height / 2f,
                               position.z - c.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            Vector3 c = transform.position;
            float ppu = PixelsPerUnit;
            return new Vector3((position.x - Screen.width / 2f) / ppu + c.x,
                               (position.y - Screen.height / 2f) / ppu + c.y,
                               position.z + c.z);
        }
    }

    public static class Screen
    {
        // A portrait phone screen; the setters are stand-in only, for a host or test.
        public static int width { get; set; } = 1080;
        public static int height { get; set; } = 1920;
    }

    public static class RectTransformUtility
    {
        // With a null camera (a screen-space overlay canvas) world and screen positions coincide.
        public static Vector2 WorldToScreenPoint(Camera cam, Vector3 worldPoint)
        {
            if (cam != null) return cam.WorldToScreenPoint(worldPoint);
            return new Vector2(worldPoint.x, worldPoint.y);
        }

        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            Vector3 world = cam != null
                ? cam.ScreenToWorldPoint(new Vector3(screenPoint.x, screenPoint.y, rect.position.z - cam.transform.position.z))
                : new Vector3(screenPoint.x, screenPoint.y, rect.position.z);
            Vector3 local = rect.InverseTransformPoint(world);
            localPoint = new Vector2(local.x, local.y);
            return true;
        }
    }
}
