/*
 * Checks, through Example.Run, the material values the water scripts leave after a few frames: the
 * flow offsets, which texture feeds _RefractTex and its size, and how far the waves drift.
 */
using UnityEngine;
using Xunit;

public class Tests
{
	[Fact]
	public void RiverFlows()
	{
		var water = Example.Run(true, 4).water.values;
		var flow = new Vector2(0.5f, -0.5f);
		// _Normals is expected to scroll opposite to the other two maps.
		Assert.Equal<object>([flow, flow, -flow], [water["_WaveMap"], water["_ReflectTex"], water["_Normals"]]);
	}

	[Fact]
	public void RefractsOrFallsBack()
	{
		var on = Example.Run(true, 1);
		var off = Example.Run(false, 1);
		Assert.Same(on.river.tex, on.water.values["_RefractTex"]);
		Assert.Same(off.river.fallback, off.water.values["_RefractTex"]);
		Assert.Equal((320, 240, 640), (on.river.tex.width, on.river.tex.height, off.river.tex.width));
	}

	[Fact]
	public void WavesDrift()
	{
		var waves = Example.Run(true, 5).water.GetVector("_WaveAndDistance");
		// With w = 2 from Example.Run, five frames give 5 × (1/60) × 0.1 × 2 ≈ 0.0167 as the upper
		// bound; each drift must also be positive.
		var most = 5 * Time.deltaTime * 0.1f * waves.w;
		Assert.All([waves.x, -waves.y], drift => Assert.InRange(drift, float.Epsilon, most));
	}
}
