// Stands in for the Unity engine's values, sound, input, screen, downloads and textures. There is
// no sound device and no renderer: a sound played is logged, and a texture keeps only its size.
using System;
using System.IO;
using System.Net.Http;
using StbImageSharp;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        /// <summary>
        /// Prints plain invariant numbers such as (5, 7, 0), where Unity prints a fixed number of
        /// decimals.
        /// </summary>
        public override string ToString() => FormattableString.Invariant($"({x}, {y}, {z})");
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
    }

    public static class Screen
    {
        public static int sleepTimeout;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class Input
    {
        public static Vector3 mousePosition;
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public void PlayOneShot(AudioClip clip) => Debug.Log("Play " + clip.name);
    }

    public class WaitForSecondsRealtime
    {
        internal float until;

        public WaitForSecondsRealtime(float time) => until = Time.realtimeSinceStartup + time;
    }

    public class WWW : IDisposable
    {
        static readonly HttpClient http = new HttpClient();
        public string error;
        byte[] bytes;

        public WWW(string url)
        {
            // The whole download happens here and blocks, whereas Unity's WWW loads in the
            // background and is awaited by yielding it.
            try
            {
                var uri = new Uri(url);
                bytes = uri.IsFile ? File.ReadAllBytes(uri.LocalPath) : http.GetByteArrayAsync(uri).Result;
            }
            catch (Exception e)
            {
                error = e.Message;
            }
        }

        public void LoadImageIntoTexture(Texture2D tex)
        {
            if (bytes != null)
            {
                var image = ImageResult.FromMemory(bytes);
                tex.width = image.Width;
                tex.height = image.Height;
            }
        }

        public void Dispose() => bytes = null;
    }

    public class Texture2D : Object
    {
        public int width, height;

        public Texture2D(int width, int height) { this.width = width; this.height = height; }
    }

    public class Sprite : Object
    {
        public Texture2D texture;
        public Rect rect;

        /// <summary>
        /// The pivot is dropped, unlike Unity, which keeps it on the sprite.
        /// </summary>
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => new Sprite { texture = texture, rect = rect };
    }
}
