// The plug-in samples, UI extensions and effects: each group runs on objects built as its scene holds them
// (the Game scene's through the host's scene builder, the samples' own scenes here).
using System;
using System.Linq;
using EnergyBarToolkit;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class EffectsTests : GameTest
{
	static GameObject Make(string name, Transform parent, params Type[] components)
	{
		var go = new GameObject(name, components);
		if (parent != null) go.transform.SetParent(parent, false);
		return go;
	}

	[Fact]
	public void EnergyBarSamplesDriveTheirBars()
	{
		var bar = Make("Bar", null, typeof(EnergyBar)).GetComponent<EnergyBar>();
		var sliders = Make("Sliders", null, typeof(MultiBarSliders)).GetComponent<MultiBarSliders>();
		sliders.bars = new[] { new MultiBarSliders.Bar { bar = bar } };
		var slider = Make("Slider", null, typeof(Slider), typeof(EnergyBarUGUISlider));
		var loading = Make("Loading", null, typeof(FilledRenderer3D), typeof(LoadingScript)).GetComponent<FilledRenderer3D>();
		Transform circling = Make("Circling", null, typeof(GoCircles)).transform;
		circling.position = new Vector3(1f, 2f, 3f);
		var spawned = Make("Spawned", null, typeof(EnergyBar)).GetComponent<EnergyBar>();
		spawned.valueCurrent = 1000;
		Make("Spawner", null, typeof(EnergyBarSpawnerUGUI), typeof(RandomInstantiatedValueChanger)).GetComponent<EnergyBarSpawnerUGUI>().instance = spawned;
		Run(0.1f);

		GUILayout.Drag(0, 0.25f);
		Run(0.1f);
		Assert.Equal(25, bar.valueCurrent);
		Assert.Equal(new[] { "Edit Me!" }, GUI.Labels);
		slider.GetComponent<Slider>().value = 0.6f;
		slider.GetComponent<EnergyBarUGUISlider>().OnValueChanged();
		Run(0.1f);
		Assert.Equal(60, bar.valueCurrent);

		Run(1f);
		Assert.InRange(loading.radialOffset, 1.1f, 1.4f);
		Assert.Equal(3f, Vector3.Distance(circling.position, new Vector3(1f, 2f, 3f)), 3);
		Assert.Equal(2f, circling.position.y);
		Assert.InRange(spawned.valueCurrent, 0, 100);
		AssertNoErrors();
	}
}
