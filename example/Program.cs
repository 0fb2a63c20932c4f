// The start, in the engine's part: opens the main state and taps each named button.
using yX.Legion;

DoodleLegion ui = yX.Cs.Singleton<DoodleLegion>.Instance;
ui.UINext<MainState>();
TopBarHolder topBar = ((MainState)ui.UICurrent()).topBar;
foreach (string name in args) {
	UnityEngine.GameObject go = new UnityEngine.GameObject(name);
	ui.UICurrent().OnClick(go);
	topBar.OnClick(go);
}
