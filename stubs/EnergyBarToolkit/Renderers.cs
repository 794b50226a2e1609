// Stand-in for the Energy Bar Toolkit renderers and spawner (progress-bar plug-in). Nothing is
// drawn here: each holds the settings that callers read and write.
using UnityEngine;

namespace EnergyBarToolkit
{
    // Draws a bar as a filled UI sprite; spriteBarColor tints the bar.
    public class FilledRendererUGUI : MonoBehaviour
    {
        public Color spriteBarColor = Color.white;
    }

    // Draws a bar as a filled 3D sprite; radialOffset turns a radial fill.
    public class FilledRenderer3D : MonoBehaviour
    {
        public float radialOffset;
    }

    // Draws a bar as a sequence of UI frames.
    public class SequenceRendererUGUI : MonoBehaviour
    {
    }

    // Spawns a copy of barPrefab under itself when it wakes; instance is that copy.
    public class EnergyBarSpawnerUGUI : MonoBehaviour
    {
        public EnergyBar barPrefab;
        public EnergyBar instance;

        void Awake()
        {
            instance = Instantiate(barPrefab, transform);
        }
    }
}
