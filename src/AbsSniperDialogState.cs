/*
 * Abstract base for sniper dialog states: it plays a click sound and leaves every other input hook
 * and Reset empty. PopOut and PushOut only yield the base coroutine, so derived states inherit the
 * standard transitions.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public abstract class AbsSniperDialogState : yX.Legion.UI.AbsNGUIDialogState {
    protected AbsSniperDialogState() : base() {
    }
    
    public override void Reset(params object[] messages) {
    }
    
    public override IEnumerator PopOut(yX.UI.IUIState state, params object[] messages) {
        yield return base.PopOut(state, messages);
    }
    
    public override IEnumerator PushOut(yX.UI.IUIState state, params object[] messages) {
        yield return base.PushOut(state, messages);
    }
    
    public override void OnClick(GameObject go) {
        // The sound depends only on the clicked GameObject's name. Only "mission_startbutton"
        // plays "load"; renaming that object would silently fall back to the "button" sound.
        switch (go.name) {
        case "mission_startbutton":
            yX.Unity.SingletonScript<SoundManager>.Instance.PlayEffect("load", false);
            break;
        default:
            yX.Unity.SingletonScript<SoundManager>.Instance.PlayEffect("button", false);
            break;
        }
    }
    
    public override void OnDrag(GameObject go, Vector2 delta) {
    }
    
    public override void OnPress(GameObject go, bool pressed) {
    }
    
    public override void OnHover(GameObject go, bool isOver) {
    }
}
