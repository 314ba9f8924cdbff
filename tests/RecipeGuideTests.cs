/*
 * Loads the recipe guide, menu, camera and upgrade scenes with SceneTest's Load, presses their
 * buttons or calls their public methods, and checks sprites, enabled flags, PlayerPrefs and
 * printed ad lines. Each test loads a scene and runs one frame before asserting. A scene change
 * needs another PlayerLoop.Frame before the new scene's script can be found. Printed counts only
 * lines captured during the current test.
 */
using admob;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class RecipeGuideTests : SceneTest
{
	[Fact]
	public void MainScriptPagesForwardThroughItsAdsAndBackToPageOne()
	{
		var guide = Load<MainScript>("MainScript");
		Assert.Same(guide.r1, guide.RecipeP.overrideSprite);
		Assert.Equal(1, PlayerPrefs.GetInt("obb"));
		Assert.Equal(1, Printed("banner shown: MediumRectangle at BOTTOM_CENTER"));

		// Ten forward presses go from page 1 to page 11. A single interstitial line means the ad
		// showed once in that span.
		for (var page = 2; page <= 11; page++)
		{
			Assert.True(guide.forwardButton.Click());
		}
		Assert.Same(guide.r11, guide.RecipeP.overrideSprite);
		Assert.Equal(1, Printed("interstitial shown"));
		Assert.True(Admob.Instance().isInterstitialReady());
		Assert.Same(guide.craftingTable, guide.backButton.image.overrideSprite);

		// Ten back presses return to page 1, where the back button is disabled and blank, so its
		// Click returns false and pictureNumber stays 1.
		for (var page = 10; page >= 1; page--)
		{
			Assert.True(guide.backButton.Click());
		}
		Assert.Same(guide.r1, guide.RecipeP.overrideSprite);
		Assert.False(guide.backButton.enabled);
		Assert.Same(guide.blank, guide.backButton.image.overrideSprite);
		Assert.False(guide.backButton.Click());
		Assert.Equal(1, guide.pictureNumber);

		guide.MainMenu("ChangeSceneScr");
		PlayerLoop.Frame();
		Assert.Equal("ChangeSceneScr", SceneManager.GetActiveScene().name);
		Assert.NotNull(Object.FindObjectOfType<ChangeSceneScr>());
	}

	[Fact]
	public void MainScriptForwardButtonGoesOutOnItsLastPage()
	{
		var guide = Load<MainScript>("MainScript");
		// The loop stops when Click returns false on the disabled last-page button. The cap of 100
		// stops an endless loop if the button never disables.
		for (var presses = 0; presses < 100 && guide.forwardButton.Click(); presses++)
		{
		}
		Assert.Equal(62, guide.pictureNumber);
		Assert.Same(guide.r62, guide.RecipeP.overrideSprite);
		Assert.Same(guide.blank, guide.forwardButton.image.overrideSprite);

		Assert.True(guide.backButton.Click());
		Assert.True(guide.forwardButton.enabled);
		Assert.Same(guide.craftingTable, guide.forwardButton.image.overrideSprite);
	}

	[Theory]
	[InlineData("MainScriptCRAZY", 114, 11)]
	[InlineData("MainScriptRAREM", 30, 3)]
	public void TheOtherGuidesPageThroughTheirPagesAndAds(string scene, int lastPage, int interstitials)
	{
		// dynamic reads the same-named fields on each scene's own script type.
		dynamic guide = Load<MonoBehaviour>(scene);
		for (var presses = 0; presses < 200 && guide.forwardButton.Click(); presses++)
		{
		}
		Assert.Equal(lastPage, guide.pictureNumber);
		// Picture builds the field name from the page, so page 114 reads the field r114.
		Assert.Same(Picture(guide, lastPage), guide.RecipeP.overrideSprite);
		Assert.Same(guide.blank, guide.forwardButton.image.overrideSprite);
		Assert.Equal(interstitials, Printed("interstitial shown"));

		Assert.True(guide.backButton.Click());
		Assert.Same(Picture(guide, lastPage - 1), guide.RecipeP.overrideSprite);
		Assert.True(guide.forwardButton.enabled);

		guide.MainMenu("MainScript");
		PlayerLoop.Frame();
		Assert.NotNull(Object.FindObjectOfType<MainScript>());
	}

	static Sprite Picture(object guide, int page)
	{
		// Fails with a null reference if no public field of that name exists.
		return (Sprite)guide.GetType().GetField("r" + page).GetValue(guide);
	}

	[Theory]
	[InlineData("ChangeSceneScr", "MediumRectangle at BOTTOM_CENTER")]
	[InlineData("ChangeSceneScrBM", "Banner at BOTTOM_CENTER")]
	[InlineData("ChangeSceneScrMM", "MediumRectangle at TOP_CENTER")]
	public void MenusShowTheirBannerShowAnInterstitialOnlyWhenReadyAndChangeScene(string scene, string banner)
	{
		dynamic menu = Load<MonoBehaviour>(scene);
		Assert.Equal(1, Printed("banner shown: " + banner));

		menu.ShowVideo();
		// The second call adds no interstitial line, so exactly one line is expected.
		menu.ShowVideo();
		Assert.Equal(1, Printed("interstitial shown"));

		menu.ChangeSceneO("MenuControl");
		PlayerLoop.Frame();
		Assert.NotNull(Object.FindObjectOfType<MenuControl>());
	}

	[Theory]
	[InlineData(800, 600, 0, 0.125f, 1, 0.75f)]
	[InlineData(2560, 1080, 0.125f, 0, 0.75f, 1)]
	public void TheCameraIsLetterboxedOrPillarboxedTo16By9(int width, int height, float x, float y, float rectWidth, float rectHeight)
	{
		// 800x600 is 4:3, so the 16:9 view gets height 0.75 and y = (1 - 0.75) / 2 = 0.125. At
		// 2560x1080 the width is 0.75 and x = 0.125.
		Screen.width = width;
		Screen.height = height;
		var rect = Load<ControllingCameraAspectScript>("ControllingCameraAspectScript").GetComponent<Camera>().rect;
		// The third argument compares to 3 decimal places.
		Assert.Equal(x, rect.x, 3);
		Assert.Equal(y, rect.y, 3);
		Assert.Equal(rectWidth, rect.width, 3);
		Assert.Equal(rectHeight, rect.height, 3);
	}

	[Fact]
	public void OpenPressTogglesTheUpgradeMenuAndTheFirstUpgrade()
	{
		var menu = Load<MenuControl>("MenuControl");
		Assert.False(menu.upgradeMenu.enabled);

		// Each OpenPress flips upgradeMenu and upgrade1 to opposite states.
		menu.OpenPress();
		Assert.True(menu.upgradeMenu.enabled);
		Assert.False(menu.upgrade1.enabled);

		menu.OpenPress();
		Assert.False(menu.upgradeMenu.enabled);
		Assert.True(menu.upgrade1.enabled);
	}
}
