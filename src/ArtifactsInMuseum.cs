using UnityEngine;

//holds the ArtifactImage components located on the Artifacts in scene
public class ArtifactsInMuseum : MonoBehaviour {

	public ArtifactImage[] artifactsWithScript;

}
