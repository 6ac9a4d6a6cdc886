using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void Save_file_is_made_with_defaults_and_loaded ()
	{
		using (Play g = new Play ("menu")) {
			Runtime.Frame ();
			Assert.Contains ("<point>50</point>", g.SaveFile);
			Assert.Equal (1, write_Load.step);
			Assert.Equal (50, pointt.filePoint);
		}
	}
}

public class SceneTests
{
	[Theory]
	[InlineData ("menu")]
	[InlineData ("select_lv")]
	[InlineData ("main")]
	[InlineData ("test")]
	public void Each_scene_plays_30_seconds_without_a_script_error (string scene)
	{
		using (Play g = new Play (scene)) Runtime.Play (30);
	}
}
