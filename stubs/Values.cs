/*
 * Stand-in for the Unity engine: its value types, assets, audio, rendering and static services,
 * with only what the game's scripts and the player use. Art and sound are named placeholders.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y) : this(x, y, 0f) { }
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static bool operator ==(Vector3 a, Vector3 b) => Distance(a, b) < 1e-5f;
        public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);
        public override bool Equals(object o) => o is Vector3 v && this == v;
        public override int GetHashCode() => (x, y, z).GetHashCode();

        public static float Distance(Vector3 a, Vector3 b)
        {
            Vector3 d = a - b;
            return (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
        }

        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            float distance = Distance(current, target);
            if (distance <= maxDistanceDelta || distance == 0f) return target;
            float f = maxDistanceDelta / distance;
            return new Vector3(current.x + (target.x - current.x) * f, current.y + (target.y - current.y) * f, current.z + (target.z - current.z) * f);
        }

        public override string ToString() => "(" + x.ToString("0.##") + ", " + y.ToString("0.##") + ", " + z.ToString("0.##") + ")";
    }

    public struct Quaternion
    {
        public float x, y, z, w;
        public static Quaternion identity => new Quaternion { w = 1f };
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color white => new Color(1f, 1f, 1f, 1f);
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
    }

    public static class Mathf
    {
        public static float Clamp01(float value) => value < 0f ? 0f : value > 1f ? 1f : value;
    }

    public static class Random
    {
        static System.Random generator = new System.Random();

        public static void InitState(int seed) { generator = new System.Random(seed); }

        /// <summary>The integer form leaves out max.</summary>
        public static int Range(int min, int max) => min < max ? generator.Next(min, max) : min;
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed at 1280 by 720 in this stub, while Unity reports the size of the actual screen or
        /// window.
        /// </summary>
        public static int width => 1280;
        public static int height => 720;
    }

    public static class GUI
    {
        public static Color color = Color.white;
        public static int depth;
        /// <summary>What OnGUI drew in this frame, with the colour it was drawn in.</summary>
        public static readonly List<(Texture image, Color color)> drawn = new List<(Texture, Color)>();

        /// <summary>
        /// Records the texture together with the current GUI.color and ignores the position,
        /// whereas Unity draws the texture into that rectangle; the tests read fades back from
        /// drawn.
        /// </summary>
        public static void DrawTexture(Rect position, Texture image) { drawn.Add((image, color)); }
    }

    public class Texture : Object { }
    public class Texture2D : Texture { }
    public class Sprite : Object { }

    public class Material : Object
    {
        public Texture mainTexture;
    }

    public class TextAsset : Object
    {
        public string text { get; }
        internal TextAsset(string text) { this.text = text; }
    }

    public static class Resources
    {
        /// <summary>The TextAsset of Resources/path.txt, shipped beside the game's assembly.</summary>
        public static Object Load(string path)
        {
            // Only a .txt file under Resources beside the assembly is found, and it comes back
            // only as a TextAsset, while Unity loads assets of any type that were built from
            // Resources folders.
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt");
            return File.Exists(file) ? new TextAsset(File.ReadAllText(file)) { name = Path.GetFileName(path) } : null;
        }
    }

    public class AudioClip : Object
    {
        public float length;
    }

    public class AudioSource : Behaviour
    {
        float level = 1f, left;
        bool oneShot;

        public AudioClip clip;
        public bool loop, playOnAwake = true;
        /// <summary>The clip sounding now: clip after Play, or the one-shot clip.</summary>
        public AudioClip sounding { get; private set; }

        public float volume { get => level; set => level = Mathf.Clamp01(value); }
        public bool isPlaying => sounding != null;

        public void Play() { Sound(clip, false); }
        public void PlayOneShot(AudioClip oneShotClip) { Sound(oneShotClip, true); }
        public void Stop() { sounding = null; }

        void Sound(AudioClip sound, bool once)
        {
            sounding = sound;
            left = sound != null ? sound.length : 0f;
            oneShot = once;
        }

        internal void Advance(float deltaTime)
        {
            if (sounding == null || (loop && !oneShot)) return;
            left -= deltaTime;
            if (left <= 0f) sounding = null;
        }
    }

    public class Renderer : Component
    {
        Material own;
        public bool enabled = true;
        public Material material { get => own ?? (own = new Material()); set => own = value; }
    }

    public class MeshRenderer : Renderer { }

    public class Collider : Component
    {
        public bool enabled = true;
    }
}
