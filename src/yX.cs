using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace yX.Cs {
	/// <summary>Holds the one instance of T, made at its first use.</summary>
	public class Singleton<T> where T : new() {
		public static T Instance { get; } = new T();
	}
}

namespace yX.Unity {
	/// <summary>Holds the one instance of a script such as SoundManager.</summary>
	public class SingletonScript<T> : yX.Cs.Singleton<T> where T : new() {
	}
}

namespace yX.UI {
	/// <summary>A state of the UI stack, known by its key.</summary>
	public interface IUIState {
		string Key();
	}
}

namespace yX.Legion.UI {
	/// <summary>A state of the UI stack drawn with NGUI; its key is its class name.</summary>
	public abstract class AbsNGUIDialogState : yX.UI.IUIState {
		public string Key() => GetType().Name;
		public virtual void Reset(params object[] messages) {}
		public virtual IEnumerator PopOut(yX.UI.IUIState state, params object[] messages) { yield break; }
		public virtual IEnumerator PushOut(yX.UI.IUIState state, params object[] messages) { yield break; }
		public virtual void OnClick(GameObject go) {}
		public virtual void OnDrag(GameObject go, Vector2 delta) {}
		public virtual void OnPress(GameObject go, bool pressed) {}
		public virtual void OnHover(GameObject go, bool isOver) {}
	}

	/// <summary>A part of a screen from a prefab; with no engine, a widget is made at the first look-up of its path.</summary>
	public class NGUICompHolder {
		Dictionary<string, UIWidget> widgets = new();

		public NGUICompHolder(string prefabName) {}
		public NGUICompHolder(string prefabName, Vector2 relativeOffset, Vector2 relativeSize) {}

		public T GetComponent<T>(string path) where T : UIWidget, new() {
			if (!widgets.ContainsKey(path)) {
				widgets[path] = new T { name = path };
			}
			return (T)widgets[path];
		}

		public virtual void OnClick(GameObject go) {}
		public virtual void Init() {}
		public virtual void Reset(params object[] messages) {}
		public virtual void Destroy() {}
	}
}

namespace yX.Legion {
	using yX.Legion.UI;

	/// <summary>The UI state stack and the events sent to whoever registered for their type.</summary>
	public class DoodleLegion {
		Stack<AbsNGUIDialogState> states = new();
		Dictionary<Type, Delegate> events = new();

		public AbsNGUIDialogState UICurrent() => states.Peek();

		public void UINext<T>(params object[] messages) where T : AbsNGUIDialogState, new() {
			T state = new T();
			if (states.TryPeek(out AbsNGUIDialogState top)) {
				Run(top.PushOut(state, messages));
			}
			states.Push(state);
			Debug.Log("UINext:" + state.Key() + " " + string.Join(" ", messages));
			state.Reset(messages);
		}

		public void UILast() {
			Run(states.Pop().PopOut(UICurrent()));
			Debug.Log("UILast:" + UICurrent().Key());
			UICurrent().Reset();
		}

		public void EventRegister<T>(Action<T> handler) => events[typeof(T)] = (Action<T>)events.GetValueOrDefault(typeof(T)) + handler;
		public void EventUnregister<T>(Action<T> handler) => events[typeof(T)] = (Action<T>)events.GetValueOrDefault(typeof(T)) - handler;
		public void EventSend<T>(T message) => (events.GetValueOrDefault(typeof(T)) as Action<T>)?.Invoke(message);

		// Runs a coroutine to its end, with those it yields.
		void Run(IEnumerator routine) {
			while (routine.MoveNext()) {
				if (routine.Current is IEnumerator inner) {
					Run(inner);
				}
			}
		}
	}
}
