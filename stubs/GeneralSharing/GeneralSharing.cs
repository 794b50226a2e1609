// Stand-in for GeneralSharing (native sharing plug-in component): src only fetches the component,
// so it has no members here.
using UnityEngine;

public class GeneralSharing : MonoBehaviour
{
}
