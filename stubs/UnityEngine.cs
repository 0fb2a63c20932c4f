// Stand-in for the Unity engine: only the members the game's scripts call.
namespace UnityEngine {
	public class GameObject(string name) {
		public string name = name;
	}

	public record struct Vector2(float x, float y);

	public static class Debug {
		public static void Log(object message) => System.Console.WriteLine(message);
	}
}
