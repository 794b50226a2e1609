// Stand-in for UnityEngine.EventSystems (Unity engine): the UI component base class and the
// EventSystem component. No input is routed; src only switches the EventSystem on and off.
namespace UnityEngine.EventSystems
{
    public abstract class UIBehaviour : MonoBehaviour
    {
    }

    public class EventSystem : UIBehaviour
    {
    }
}
