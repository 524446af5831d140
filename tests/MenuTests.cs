using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class MenuTests
{
	[Fact]
	public void LoadingSceneOpensTheMainMenuAfterTwoSeconds()
	{
		Make.Fresh("LoadingAnim");
		Make.Add<GoToMainMenu>();
		Engine.Step(1.9f);
		Assert.Equal("LoadingAnim", SceneManager.GetActiveScene().name);
		Engine.Step(0.1f);
		Assert.Equal("MainMenu", SceneManager.GetActiveScene().name);
	}
}
