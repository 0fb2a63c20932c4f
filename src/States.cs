using UnityEngine;

/// <summary>The settings dialog.</summary>
public class SettingState : AbsSniperDialogState {}

/// <summary>The shop, opened on the item to buy.</summary>
public class PaymentState : AbsSniperDialogState {}

/// <summary>The dialog to refill energy.</summary>
public class EnergyState : AbsSniperDialogState {}

/// <summary>The player's info, opened on one of its pages.</summary>
public class PlayerInfoState : AbsSniperDialogState {
	public enum PageInfo { Vip }
}

/// <summary>The main screen, the first state; its top bar stays over the dialogs.</summary>
public class MainState : AbsSniperDialogState {
	public TopBarHolder topBar = new TopBarHolder("main_topbar", new Vector2(0, 0), new Vector2(1, 0.1f), true);

	public MainState() {
		topBar.Init();
	}

	public override void Reset(params object[] messages) {
		topBar.Reset(messages);
	}
}
