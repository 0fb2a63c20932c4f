/// <summary>The game's clock; a BgTimer runs in the background under its key.</summary>
public static class TimeProvider {
	public class BgTimer {
		public string key;
	}
}

/// <summary>Game-wide actions.</summary>
public static class Global {
	// Starts the energy timer anew and sends it to whoever follows it.
	public static void ResetEnergyTimer() {
		yX.Cs.Singleton<yX.Legion.DoodleLegion>.Instance.EventSend(new TimeProvider.BgTimer { key = "TIMER_ENERGY" });
	}
}
