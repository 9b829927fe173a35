// A plain stand-in for the Unity engine's value types, runtime services and built-in components.
// Only what src/ and the host program call; the host program sets the input, the frame time and
// the playing animation state, and builds the level that LoadLevel asks for.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public record struct Vector3(float x, float y, float z);

    public record struct Color(float r, float g, float b, float a = 1f)
    {
        public static Color red => new Color(1, 0, 0);
        public static Color green => new Color(0, 1, 0);
        public static Color blue => new Color(0, 0, 1);
        public static Color cyan => new Color(0, 1, 1);
        public static Color yellow => new Color(1, 1, 0);
    }

    /// <summary>Screen and world share one set of units here, so a screen point is its world point.</summary>
    public class Camera : Behaviour
    {
        public static Camera main { get; } = new Camera();

        public Vector3 ScreenToWorldPoint(Vector3 position) => position;
    }

    public static class Input
    {
        public static Vector3 mousePosition;
    }

    public static class Time
    {
        public static float deltaTime;
    }

    public static class Application
    {
        public static int loadedLevel;

        /// <summary>Set by the host, which builds the level of that build index.</summary>
        public static Action<int> levelLoader;

        public static void LoadLevel(int index) => levelLoader(index);
    }

    public class Animator : Behaviour
    {
        public readonly Dictionary<string, bool> parameters = new Dictionary<string, bool>();

        /// <summary>The state that layer 0 plays, set by whoever plays the animator controller.</summary>
        public string state = "";

        public void SetBool(string name, bool value) => parameters[name] = value;

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => new AnimatorStateInfo(state);
    }

    public readonly struct AnimatorStateInfo
    {
        private readonly string state;

        public AnimatorStateInfo(string state) => this.state = state;

        public bool IsName(string name) => name == state;
    }

    public class SpriteRenderer : Component
    {
        public Color color = new Color(1, 1, 1);
    }

    public class Collider2D : Behaviour
    {
    }

    public class Canvas : Behaviour
    {
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }
}

// Controller.cs has using lines for these two namespaces and uses nothing in them.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
    }
}

namespace UnityEngine.EventSystems
{
    public static class EventSystem
    {
    }
}
