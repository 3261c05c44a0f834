using UnityEngine;
using Xunit;

public class SmokeTests
{
	[Fact]
	public void SceneBuilds ()
	{
		Scene.Build ();
		Engine.Step (0.2f);
		Assert.True (GameObject.Find ("MainObj"));
	}
}
