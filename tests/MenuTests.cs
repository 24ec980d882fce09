/*
 * Checks the menu, level-select and quest scripts by the scene index they leave in
 * Application.loadedLevel. The stub only records that index, so the loading scene's Loadd script
 * is added by hand to play that scene's part.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The main menu, level select with the loading scene, and the quest prompt.
/// </summary>
public class MenuTests : Scene {
	[Fact]
	public void MenuPreparesAnAdAndPlayShowsItThenLoadsSceneOneASecondLater () {
		Menuu menu = Wired (Add<Menuu> ("Menu"));
		menu.Loadingpanel.SetActive (false);
		// One frame runs Start, which is expected to prepare one ad; Ply then shows it along with
		// the loading panel.
		Run (0.1f);
		Assert.Equal (1, ad.requested);
		menu.Ply ();
		Assert.Equal (1, ad.shown);
		On (menu.Loadingpanel);
		Off (menu.main);
		// At 0.9 s scene 0 is still loaded; by 1.1 s scene 1 is.
		Run (0.9f);
		Assert.Equal (0, Application.loadedLevel);
		Run (0.2f);
		Assert.Equal (1, Application.loadedLevel);
		menu.Moree ();
		Assert.Contains ("developer?id=", Application.openedURL);
		menu.RateUss ();
		Assert.Contains ("details?id=", Application.openedURL);
	}

	[Theory]
	[InlineData ("level2", 3)]
	[InlineData ("level3", 4)]
	[InlineData ("level4", 5)]
	[InlineData ("level5", 6)]
	public void LevelSelectGoesThroughTheLoadingSceneToItsLevelAfterFiveSeconds (string button, int level) {
		// Each button is expected to load scene 7, the loading scene, which loads the chosen level
		// after 5 s: still 7 at 4.9 s, the level at 5.1 s.
		Call (Wired (Add<General> ("General")), button);
		Assert.Equal (7, Application.loadedLevel);
		Add<Loadd> ("Loadd");
		Run (4.9f);
		Assert.Equal (7, Application.loadedLevel);
		Run (0.2f);
		Assert.Equal (level, Application.loadedLevel);
	}

	[Fact]
	public void ASecondLevelSelectLoadsOnlyTheNewLevel () {
		General general = Wired (Add<General> ("General"));
		general.level5 ();
		Add<Loadd> ("Loadd");
		Run (5.1f);
		Assert.Equal (6, Application.loadedLevel);
		// The same Loadd object stays alive, so after a second choice it must load level2's scene
		// 3, not the earlier 6.
		general.level2 ();
		Run (5.1f);
		Assert.Equal (3, Application.loadedLevel);
	}

	[Fact]
	public void QuestPromptShowsAfterTenSecondsAndFifteenAfterNaa () {
		QUEST quest = Wired (Add<QUEST> ("QUEST"));
		quest.QuestPanel.SetActive (false);
		// The prompt is expected at 10 s; after Naa it stays hidden through 10.5 s and shows again
		// by 15.1 s.
		Run (9.9f);
		Off (quest.QuestPanel);
		Run (0.2f);
		On (quest.QuestPanel);
		quest.Naa ();
		Off (quest.QuestPanel);
		Run (10.5f);
		Off (quest.QuestPanel);
		Run (4.6f);
		On (quest.QuestPanel);
		// Each quest button with the scene it is expected to load, checked in pairs.
		string[] buttons = { "Yeah", "Yeah1", "Yeah2", "Yeah3", "Yeah4", "Quest1completeyes" };
		int[] scenes = { 2, 4, 5, 6, 8, 3 };
		for (int i = 0; i < buttons.Length; i++) {
			Call (quest, buttons [i]);
			Assert.Equal (scenes [i], Application.loadedLevel);
		}
	}
}
