// Stand-in for the sound output: writes each effect and keeps the last one.
public class SoundManager {
	public string last;

	public void PlayEffect(string name, bool loop) {
		last = name;
		UnityEngine.Debug.Log("sound: " + name);
	}
}
