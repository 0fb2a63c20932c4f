/*
 * Drives the top bar: it shows gold, money and energy counts, the VIP level, the player level and
 * the level progress. Clicks on the bar move to other UI states through the DoodleLegion
 * singleton. Init registers three event handlers and fills the labels from GameData right away.
 * Destroy must unregister those same handlers. Reset refreshes the red badge on the level icon.
 */
using UnityEngine;
using System;

public class TopBarHolder : yX.Legion.UI.NGUICompHolder
{
	TimeProvider.BgTimer energyTimer = null;
	UILabel timeLabel = null;
	bool isMainState = false;
	
	public TopBarHolder(string prefabName) : base(prefabName) {}
	public TopBarHolder(string prefabName, Vector2 relativeOffset, Vector2 relativeSize, bool isMainState = false) : base(prefabName, relativeOffset, relativeSize)
	{
		this.isMainState = isMainState;
		// Only the sprite changes here. The back-button click handler checks the current UI key,
		// not this flag.
		if (isMainState)
		{
			GetComponent<UISprite>("main_backpanel/main_backbutton").spriteName = "bn_setting";
		}
	}

	
	public override void OnClick(GameObject go)
	{
		Debug.Log("sasa--TopBarHolder--OnClick:"+go.name);
		switch(go.name)
		{
			case "main_backbutton" :
			case "main_backbutton1" :
			// Both back buttons open SettingState when the current state key is "MainState".
			// Otherwise UILast returns to the previous state.
			if (yX.Cs.Singleton<yX.Legion.DoodleLegion>.Instance.UICurrent().Key().Equals("MainState"))
			{
				yX.Cs.Singleton<yX.Legion.DoodleLegion>.Instance.UINext<SettingState>();
			}
			else
			{
				yX.Cs.Singleton<yX.Legion.DoodleLegion>.Instance.UILast();
			}
				break;
			case "main_levelbutton" :
				MyAdvertisementManager.OnShowBannerAds(false);
				yX.Cs.Singleton<yX.Legion.DoodleLegion>.Instance.UINext<PlayerInfoState>();
				break;
			case "main_framegold01" :
				// PaymentState receives the item ID as its message. This matches the label mapping
				// in OnItemInfo: gold is "item02" and money is "item01".
				yX.Cs.Singleton<yX.Legion.DoodleLegion>.Instance.UINext<PaymentState>("item02");
				break;
			case "main_framemoney01" :
				yX.Cs.Singleton<yX.Legion.DoodleLegion>.Instance.UINext<PaymentState>("item01");
				break;
			case "main_energy01" :
				// When energy is full, clicking the energy icon does nothing.
				if (!GameData.Instance.IsEnergyFull())
				{
					yX.Cs.Singleton<yX.Legion.DoodleLegion>.Instance.UINext<EnergyState>();
				}
				break;
			case "main_vip_icon":
				yX.Cs.Singleton<yX.Legion.DoodleLegion>.Instance.UINext<PlayerInfoState>(PlayerInfoState.PageInfo.Vip);
				break;
		}
	}

	public override void Init ()
	{
		Debug.Log("!! TopBarHolder Init =====");
		base.Init ();
		// These registrations are matched one-to-one by the unregistrations in Destroy. Without
		// them, the singleton would keep calling into a destroyed holder.
		yX.Cs.Singleton<yX.Legion.DoodleLegion>.Instance.EventRegister<yX.Excel.ItemInfo>(OnItemInfo);
		yX.Cs.Singleton<yX.Legion.DoodleLegion>.Instance.EventRegister<TimeProvider.BgTimer>(OnBgTimer);
		yX.Cs.Singleton<yX.Legion.DoodleLegion>.Instance.EventRegister<yX.Excel.VipInfo>(OnVipInfo);
		
		// The handlers are called directly with current data, so the labels are correct before any
		// event fires.
		OnItemInfo(GameData.Instance.GetItemInfo ("item02"));
		OnItemInfo(GameData.Instance.GetItemInfo ("item01"));
		OnItemInfo(GameData.Instance.GetItemInfo ("item03"));
		OnVipInfo(GameData.Instance.GetCurrentVipInfo());
		yX.Excel.Levelup current = GameData.Instance.GetCurrentLevelup();
		GetComponent<UILabel>("main_level/main_levelpanel/main_levellabel").text = "等级" + current.level;
		GetComponent<UISprite>("main_level/main_progress").fillAmount = GameData.Instance.GetLevelupProgress();
		Global.ResetEnergyTimer();
	}
	
	public override void Reset(params object[] messages)
	{
		base.Reset (messages);	
		// The red badge is re-evaluated on every Reset. It shows if either a daily challenge or an
		// achievement is available.
		if (GameData.Instance.IsAvailableDailyChallenge() || GameData.Instance.IsAvailableAchievement())
		{
			GetComponent<UISprite>("main_level/main_levelred").enabled = true;
		}
		else
		{
			GetComponent<UISprite>("main_level/main_levelred").enabled = false;
		}
	}
	
	
	public override void Destroy ()
	{
		base.Destroy ();		
		yX.Cs.Singleton<yX.Legion.DoodleLegion>.Instance.EventUnregister<yX.Excel.ItemInfo>(OnItemInfo);
		yX.Cs.Singleton<yX.Legion.DoodleLegion>.Instance.EventUnregister<TimeProvider.BgTimer>(OnBgTimer);
		yX.Cs.Singleton<yX.Legion.DoodleLegion>.Instance.EventUnregister<yX.Excel.VipInfo>(OnVipInfo);
	}
	

	private void OnItemInfo(yX.Excel.ItemInfo itemInfo)
	{
		// Any item ID other than these three is ignored. Energy is shown as count over limit, so a
		// count of 7 and a limit of 30 gives "7/30".
		switch(itemInfo.ID)
		{
			case "item02":
				GetComponent<UILabel>("main_panelgold01/main_gold_num").text = itemInfo.GetCountStr();
				break;
			case "item01":
				GetComponent<UILabel>("main_panelmoney01/main_cash_num").text = itemInfo.GetCountStr();
				break;
			case "item03":
				GetComponent<UILabel>("main_energy/main_energy").text = itemInfo.count + "/" + itemInfo.count_limit;
				break;
		}
	}
	
	private void OnBgTimer(TimeProvider.BgTimer bgTimer)
	{
		// Only the timer keyed "TIMER_ENERGY" is kept. Each new event replaces the stored
		// reference.
		if (bgTimer.key.Equals("TIMER_ENERGY"))
		{
			energyTimer = bgTimer;
		}
	}

	
	private void OnVipInfo(yX.Excel.VipInfo vipInfo)
	{
		// Only the last character of the VIP name is shown, so "VIP3" displays "3". An empty name
		// makes Substring(-1) throw ArgumentOutOfRangeException.
		GetComponent<UILabel>("main_vip_level").text = vipInfo.name.Substring(vipInfo.name.Length - 1);
	}
}
