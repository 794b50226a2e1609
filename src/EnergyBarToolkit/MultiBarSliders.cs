/*
 * Draws an IMGUI label and horizontal slider for each entry in bars, stacked inside area. Each
 * slider starts at its bar's current value, or at 0 when no bar is assigned.
 */
using UnityEngine;

namespace EnergyBarToolkit
{
	[ExecuteInEditMode]
	public class MultiBarSliders : MonoBehaviour
	{
		[System.Serializable]
		public class Bar
		{
      [SerializeField]
      public EnergyBar bar;
			public string label = "Edit Me!";
		}

		// Use this for initialization
		void Start()
		{
		}

		// Update is called once per frame
		void Update()
		{
		}

    [SerializeField]
    public Bar[] bars;

    public Rect area = new Rect(10, 10, 140, 400);

		void OnGUI()
		{
			// Returning here before BeginArea means no area is opened that would go unclosed.
			if (bars == null)
			{
				return;
			}

			GUILayout.BeginArea(area);
			foreach (var b in bars)
			{
				GUILayout.Label(b.label);
				float value = 0;
				if (b.bar != null)
				{
					value = b.bar.ValueF;
				}
				value = GUILayout.HorizontalSlider(value, 0, 1);
				if (Application.isPlaying && b.bar != null)
				{
					b.bar.ValueF = value;
				}
			}
			GUILayout.EndArea();
		}
	}
}
