/*
 * Every test shares one DoodleLegion stack and the one GameData.Instance, so they work on a single
 * main state opened once and its top bar. Widgets are read back through the bar's GetComponent,
 * which makes a widget at the first look-up of a path, so a path the bar never set reads as null.
 * Several tests put back the data and states they change so that later taps start from the main
 * state.
 */
using System.Reflection;
using UnityEngine;
using Xunit;
using yX.Excel;
using yX.Legion;

/// <summary>The main state's top bar and the dialog states, joined as the program joins them.</summary>
public class TopBarTests {
	static DoodleLegion ui = yX.Cs.Singleton<DoodleLegion>.Instance;
	/// <summary>
	/// Opening the main state in a static initializer pushes it once for the whole class.
	/// </summary>
	static TopBarHolder topBar = Open();
	GameData data = GameData.Instance;

	static TopBarHolder Open() {
		ui.UINext<MainState>();
		return ((MainState)ui.UICurrent()).topBar;
	}

	string Text(string path) => topBar.GetComponent<UILabel>(path).text;
	string Gold() => Text("main_panelgold01/main_gold_num");
	void Tap(string button) => topBar.OnClick(new GameObject(button));

	/// <summary>
	/// UILast pops the state the tap opened, so the main state is on top again for the next tap.
	/// </summary>
	void Opens<T>(string button) {
		Tap(button);
		Assert.IsType<T>(ui.UICurrent());
		ui.UILast();
	}

	[Fact]
	public void InitShowsThePlayersData() {
		Assert.Equal("3500", Gold());
		Assert.Equal("120", Text("main_panelmoney01/main_cash_num"));
		Assert.Equal("7/10", Text("main_energy/main_energy"));
		Assert.Equal("1", Text("main_vip_level"));
		Assert.Equal("等级2", Text("main_level/main_levelpanel/main_levellabel"));
		Assert.Equal(0.25f, topBar.GetComponent<UISprite>("main_level/main_progress").fillAmount);
		Assert.Equal("bn_setting", topBar.GetComponent<UISprite>("main_backpanel/main_backbutton").spriteName);
	}

	[Fact]
	public void EventsReachTheBarUntilDestroy() {
		ui.EventSend(new ItemInfo { ID = "item02", count = 9 });
		ui.EventSend(new VipInfo { name = "VIP7" });
		Assert.Equal("9", Gold());
		Assert.Equal("7", Text("main_vip_level"));
		// energyTimer is private, so reflection reads it.
		object timer = typeof(TopBarHolder).GetField("energyTimer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(topBar);
		Assert.Equal("TIMER_ENERGY", ((TimeProvider.BgTimer)timer).key);
		topBar.Destroy();
		ui.EventSend(new ItemInfo { ID = "item02", count = 5 });
		Assert.Equal("9", Gold());
		// Calling Init again leaves the bar set up for the tests that follow.
		topBar.Init();
	}

	[Fact]
	public void ButtonsOpenTheirStates() {
		Opens<PaymentState>("main_framegold01");
		Opens<SettingState>("main_backbutton");
		Opens<PlayerInfoState>("main_levelbutton");
		Opens<PlayerInfoState>("main_vip_icon");
		Opens<EnergyState>("main_energy01");
		ui.UINext<SettingState>();
		Tap("main_backbutton1");
		Assert.IsType<MainState>(ui.UICurrent());
		ItemInfo energy = data.GetItemInfo("item03");
		// Ten matches the limit in "7/10", so IsEnergyFull holds before the tap; the count is put
		// back to 7 after it.
		energy.count = 10;
		Tap("main_energy01");
		energy.count = 7;
		Assert.IsType<MainState>(ui.UICurrent());
	}

	[Fact]
	public void RedDotShowsWhileAChallengeOrAchievementIsAvailable() {
		UISprite dot = topBar.GetComponent<UISprite>("main_level/main_levelred");
		Assert.True(dot.enabled);
		data.dailyChallenge = false;
		// Pushing and popping a dialog makes UILast call MainState.Reset, which passes on to
		// topBar.Reset while dailyChallenge is false.
		ui.UINext<SettingState>();
		ui.UILast();
		data.dailyChallenge = true;
		Assert.False(dot.enabled);
	}

	[Fact]
	public void DialogButtonsPlayTheirSounds() {
		SoundManager sound = yX.Unity.SingletonScript<SoundManager>.Instance;
		new SettingState().OnClick(new GameObject("mission_startbutton"));
		Assert.Equal("load", sound.last);
		new SettingState().OnClick(new GameObject("main_levelbutton"));
		Assert.Equal("button", sound.last);
	}
}
