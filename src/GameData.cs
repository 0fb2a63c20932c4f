using System;
using System.IO;
using System.Text.Json;
using yX.Excel;

namespace yX.Excel {
	/// <summary>An item the player holds, such as gold, cash or energy.</summary>
	public class ItemInfo {
		public string ID;
		public int count, count_limit;
		public string GetCountStr() => count.ToString();
	}

	/// <summary>A VIP rank.</summary>
	public class VipInfo {
		public string name;
	}

	/// <summary>A level, with the exp it takes to reach the next one.</summary>
	public class Levelup {
		public int level, exp;
	}
}

/// <summary>The player's data, read from GameData.json beside the program.</summary>
public class GameData {
	public static readonly GameData Instance = JsonSerializer.Deserialize<GameData>(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "GameData.json")), new JsonSerializerOptions { IncludeFields = true });

	public ItemInfo[] items;
	public VipInfo[] vips;
	public Levelup[] levelups;
	public int vip, level, exp;
	public bool dailyChallenge, achievement;

	public ItemInfo GetItemInfo(string id) => Array.Find(items, item => item.ID == id);
	public bool IsEnergyFull() => GetItemInfo("item03").count >= GetItemInfo("item03").count_limit;
	public VipInfo GetCurrentVipInfo() => vips[vip];
	public Levelup GetCurrentLevelup() => Array.Find(levelups, row => row.level == level);
	public float GetLevelupProgress() => (float)exp / GetCurrentLevelup().exp;
	public bool IsAvailableDailyChallenge() => dailyChallenge;
	public bool IsAvailableAchievement() => achievement;
}
