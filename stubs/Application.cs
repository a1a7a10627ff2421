// Stand-in for the Unity engine's application services (Application, PlayerPrefs, Debug, Time, Input,
// WaitForSeconds): only the members that the scripts call, plus the input the host sets before each frame.
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.IO.Hashing;
using System.Linq;
using System.Text;

namespace UnityEngine
{
    public static class Application
    {
        /// <summary>The screen that a screenshot is taken of, in pixels.</summary>
        const int ScreenWidth = 800, ScreenHeight = 480;

        public static string loadedLevelName { get; private set; } = "";

        public static event Action quitting;

        /// <summary>No scene files exist, so the new level starts empty.</summary>
        public static void LoadLevel(string name)
        {
            Player.Clear();
            loadedLevelName = name;
            Console.WriteLine($"load level {name}");
        }

        /// <summary>There are no build settings to name a level by its index.</summary>
        public static void LoadLevel(int index) => LoadLevel(index.ToString());

        public static void Quit()
        {
            Console.WriteLine("quit");
            quitting?.Invoke();
        }

        /// <summary>There is no renderer: writes a blank grey-scale PNG of the screen's size times superSize.</summary>
        public static void CaptureScreenshot(string filename, int superSize)
        {
            int width = ScreenWidth * superSize, height = ScreenHeight * superSize;
            var header = new byte[13];
            BinaryPrimitives.WriteInt32BigEndian(header, width);
            BinaryPrimitives.WriteInt32BigEndian(header.AsSpan(4), height);
            header[8] = 8;
            var pixels = new MemoryStream();
            using (var zlib = new ZLibStream(pixels, CompressionLevel.Fastest))
                zlib.Write(new byte[(width + 1) * height]);
            using (var file = File.Create(filename))
            {
                file.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
                WriteChunk(file, "IHDR", header);
                WriteChunk(file, "IDAT", pixels.ToArray());
                WriteChunk(file, "IEND", new byte[0]);
            }
            Console.WriteLine($"screenshot {filename} ({width}x{height})");
        }

        static void WriteChunk(Stream file, string type, byte[] data)
        {
            var chunk = Encoding.ASCII.GetBytes(type).Concat(data).ToArray();
            var number = new byte[4];
            BinaryPrimitives.WriteInt32BigEndian(number, data.Length);
            file.Write(number);
            file.Write(chunk);
            BinaryPrimitives.WriteUInt32BigEndian(number, Crc32.HashToUInt32(chunk));
            file.Write(number);
        }
    }

    /// <summary>Ints kept in a file in the working folder, so they last between runs.</summary>
    public static class PlayerPrefs
    {
        const string FileName = "PlayerPrefs.txt";

        static Dictionary<string, int> Read() => File.Exists(FileName)
            ? File.ReadAllLines(FileName).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
            : new Dictionary<string, int>();

        public static int GetInt(string key) => Read().GetValueOrDefault(key);

        public static void SetInt(string key, int value)
        {
            var prefs = Read();
            prefs[key] = value;
            File.WriteAllLines(FileName, prefs.Select(p => $"{p.Key}={p.Value}"));
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public class WaitForSeconds
    {
        public WaitForSeconds(float seconds)
        {
        }
    }

    public enum KeyCode { Return, Space, Escape }

    public enum TouchPhase { Began }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 position;
    }

    /// <summary>The host sets the pointer, the button, the key and the touches before each frame.</summary>
    public static class Input
    {
        static bool wasHeld, down;

        public static Vector3 mousePosition { get; set; }
        public static bool buttonHeld { get; set; }
        public static KeyCode? keyDown { get; set; }
        public static Touch[] touches { get; set; } = new Touch[0];

        /// <summary>Down is true on the frame the button goes down only.</summary>
        internal static void NextFrame()
        {
            down = buttonHeld && !wasHeld;
            wasHeld = buttonHeld;
        }

        public static bool GetMouseButtonDown(int button) => button == 0 && down;

        public static bool GetMouseButton(int button) => button == 0 && buttonHeld;

        public static bool GetKeyDown(KeyCode key) => keyDown == key;
    }
}
