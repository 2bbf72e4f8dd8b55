// The first three screens: language choice, splash and the main menu with its panels.
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test drives the language, splash and menu screens from a fresh PlayerPrefs file; Start()
/// again restarts with the same file.
/// </summary>
public class MenuTests : GameTest
{
	[Fact]
	public void FirstStartChoosesLanguageThenLaterStartsSkipIt()
	{
		Start();
		Assert.Equal("LanguageScene", Host.LoadedScene);
		Run("click Button_Continue");
		// Continue does nothing until a language is chosen.
		Assert.Equal("LanguageScene", Host.LoadedScene);

		Run("click Button_LanguageSelect_DE");
		// The chosen language's label is at full alpha, the others at half.
		Assert.Equal(1f, Label("labelDE").color.a);
		Assert.Equal(0.5f, Label("labelEN").color.a);
		// Text table 2 is German, matching StartToMenu's numbering.
		Assert.Equal(Scenes.Texts(2)["csContinue_DE"], Label("buttonLabel").text);
		Run("click Button_Continue", "wait 1");
		Assert.Equal("SplashScene", Host.LoadedScene);
		Run("wait 3");
		// The splash is still up four seconds after Continue and gone by five.
		Assert.Equal("SplashScene", Host.LoadedScene);
		Run("wait 1");
		Assert.Equal("MenuScene", Host.LoadedScene);
		Assert.Equal(Scenes.Texts(2)["csSTART_GAME"], Label("labelStartGame").text);

		Start();
		Run("wait 1");
		// On a later start the language screen is skipped, since a language is already stored.
		Assert.Equal("SplashScene", Host.LoadedScene);
	}

	[Fact]
	public void EscapeQuitsOnFirstStartAndRestoresTheLanguageLater()
	{
		Start();
		Run("key escape");
		// Escape on the first language screen requests quit instead of going back.
		Assert.True(Host.QuitRequested);

		StartToMenu(3);
		Run("click Button_Lang", "wait 1");
		Assert.Equal("LanguageScene", Host.LoadedScene);
		Run("click Button_LanguageSelect_RU", "key escape", "wait 1");
		Assert.Equal("MenuScene", Host.LoadedScene);
		// Choosing Russian and then pressing Escape keeps French, index 3, and the menu texts stay
		// French.
		Assert.Equal(3, Data.languageDataIndex);
		Assert.Equal(Scenes.Texts(3)["csOPTIONS"], Label("labelOptions").text);
	}

	[Fact]
	public void PanelsOpenAndCloseByBackAndEscape()
	{
		StartToMenu();
		Run("click Button_Options", "wait 3");
		// A panel counts as open at y 0 or above and as hidden below -17.
		Assert.True(GameObject.Find("OptionsMenu").transform.localPosition.y >= 0f);
		Run("click Button_Back", "wait 3");
		Assert.True(GameObject.Find("OptionsMenu").transform.localPosition.y < -17f);
		Assert.True(GameObject.Find("MenuScene").transform.localPosition.y >= 0f);

		Run("click Button_Options_GFX", "wait 3", "key escape", "wait 3");
		Assert.True(GameObject.Find("OptionsGFX").transform.localPosition.y < -17f);
		Run("click Button_Cloud", "wait 3");
		Assert.True(GameObject.Find("OptionsCloud").transform.localPosition.y >= 0f);
		Run("key escape", "wait 3");
		Assert.True(GameObject.Find("MenuScene").transform.localPosition.y >= 0f);

		// Escape while the panel is still sliding in: the menu comes all the way back
		Run("click Button_Options", "wait 0.9", "key escape", "wait 5");
		// Escape pressed 0.9 seconds into the slide still brings the menu back fully and does not
		// quit.
		Assert.True(GameObject.Find("MenuScene").transform.localPosition.y >= 0f);
		Assert.False(Host.QuitRequested);
	}

	[Fact]
	public void TogglesSwitchWithTheirLabelsAndOutliveARestart()
	{
		StartToMenu();
		// In the menu the music is the second AudioSource on the main camera.
		AudioSource music = Camera.main.GetComponents<AudioSource>()[1];
		Assert.True(music.isPlaying);
		Run("click Button_Music", "click Button_Sound", "click Button_Quality", "click Button_Effects", "click Button_Smoke",
			"click Button_LeavesParticle", "click Button_ExplosionSprites", "click Button_ExplosionParticle");
		Assert.False(music.isPlaying);
		Assert.Equal(Scenes.Texts(0)["csMUSIC_OFF"], Label("labelMusic").text);
		Assert.Equal(Scenes.Texts(0)["csSOUND_OFF"], Label("labelSound").text);
		Assert.Equal(Scenes.Texts(0)["csQUALITY_LOW"], Label("labelQuality").text);
		// Quality low sets QualitySettings to level 7.
		Assert.Equal(7, QualitySettings.GetQualityLevel());
		Assert.Equal(Color.white, Label("labelEffectSlowMode").color);
		foreach (string gfx in new[] { "label_GFX_Smoke", "label_GFX_LeavesParticle", "label_GFX_ExplosionSprites", "label_GFX_ExplosionParticle" })
			Assert.Equal(new Color(0.7f, 0.7f, 0.7f), Label(gfx).color);

		Run("click Button_ExitGame");
		Assert.True(Host.QuitRequested);
		// Restarts with the same PlayerPrefs file, so the toggles must come back from it.
		Start();
		Run("wait 6");
		Assert.False(Data.isMusic || Data.isSound || Data.isHD || Data.GFX_Smoke || Data.GFX_ExplosionParticle);
		// The Effects button set slow mode to 1, and that value survives the restart.
		Assert.Equal(1, Data.EffectSlowMode);
		Assert.False(Camera.main.GetComponents<AudioSource>()[1].isPlaying);
		Assert.Equal(Scenes.Texts(0)["csMUSIC_OFF"], Label("labelMusic").text);
		Run("click Button_Music");
		Assert.True(Camera.main.GetComponents<AudioSource>()[1].isPlaying);
	}

	[Fact]
	public void GooglePlayToggleSignsOutAndIn()
	{
		StartToMenu();
		// After the first start the player is signed in; Button_GPS toggles that, and the caption
		// greys while signed out.
		Assert.True(Data.isConnected());
		Run("click Button_GPS");
		Assert.False(Data.isConnected());
		Assert.Equal(new Color(0.7f, 0.7f, 0.7f), Label("labelGPS").color);
		Run("click Button_GPS");
		Assert.True(Data.isConnected());
		Assert.Equal(Color.white, Label("labelGPS").color);

		// off at the next start: the Cloud button is hidden with its caption
		Run("click Button_GPS", "click Button_ExitGame");
		Start();
		Run("wait 6");
		// Signed out at start, the Cloud button and its caption are absent from the scene.
		Assert.Null(GameObject.Find("Button_Cloud"));
		Assert.Null(Label("labelCloud"));
	}

	[Fact]
	public void AboutBuyLinksAndExit()
	{
		StartToMenu();
		// Buy_Button appears only while About is open, and a second About click hides it again.
		Assert.Null(GameObject.Find("Buy_Button"));
		Run("click Button_About");
		Run("click Buy_Button");
		Assert.Equal(Data.Get_URL_STORE(), Host.LastOpenedUrl);
		Run("click Button_About");
		Assert.Null(GameObject.Find("Buy_Button"));

		Run("click Button_WWW");
		Assert.Equal("http://www.game-site.example", Host.LastOpenedUrl);
		Run("click Button_DZ3");
		Assert.Equal(global::MenuScene.DZ3_ITUNES_LINK, Host.LastOpenedUrl);
		// Opening a link is also logged as an analytics button click with the URL.
		Assert.Contains("[analytics] ButtonClick OpenURL=" + global::MenuScene.DZ3_ITUNES_LINK, log.ToString());
	}

	[Fact]
	public void StartGameSlidesOutAndFadesToTheLevelMap()
	{
		StartToMenu();
		Run("click Button_StartGame", "wait 1");
		// After one second the menu has slid below -18; the map has loaded a second later.
		Assert.True(GameObject.Find("MenuScene").transform.localPosition.y <= -18f);
		Run("wait 1");
		Assert.Equal("LevelScene", Host.LoadedScene);
	}

	[Fact]
	public void CloudSaveThenLoadAfterARestartBringsTheSettingsBack()
	{
		StartToMenu();
		Run("click Button_CloudSave");
		// The caption stays greyed while the save runs and is white again after two seconds.
		Assert.Equal(new Color(0.7f, 0.7f, 0.7f), Label("labelCloudSave").color);
		Run("wait 2");
		Assert.Equal(Color.white, Label("labelCloudSave").color);

		Run("click Button_Music", "click Button_ExitGame");
		Start();
		Run("wait 6");
		Assert.False(Data.isMusic);
		// Music was switched off after the cloud save, so loading the cloud copy turns it back on.
		Run("click Button_CloudLoad");
		Assert.NotEqual(Color.white, Label("labelCloudLoad").color);
		Run("wait 2");
		Assert.True(Data.isMusic);
		Assert.Equal(Color.white, Label("labelCloudLoad").color);
	}
}
