/*
 * Marks an artifact picture placed in the museum scene; ArtifactsInMuseum lists these components.
 */
using UnityEngine;

public class ArtifactImage : MonoBehaviour
{
}
