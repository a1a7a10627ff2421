// Stand-in for the Unity engine's components that the scripts call (Animator, Animation, AudioSource,
// AudioClip, Camera, BoxCollider, BoxCollider2D). No rendering and no sound: what a player would see or
// hear is printed as a line.
using System;
using System.Linq;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        public void Play(string stateName) => Console.WriteLine($"{name} plays {stateName}");
    }

    public class Animation : Behaviour
    {
        public void Play(string animation) => Console.WriteLine($"{name} plays {animation}");
    }

    public class AudioClip : Object
    {
    }

    /// <summary>There is no audio device, so nothing is ever playing.</summary>
    public class AudioSource : Behaviour
    {
        public bool isPlaying => false;

        public void PlayOneShot(AudioClip clip) => Console.WriteLine($"{name} sounds {clip?.name}");
    }

    /// <summary>Orthographic, one world unit a pixel: screen = world - camera position, where z is the
    /// distance in front of the camera. A ray runs from the screen point along +z.</summary>
    public class Camera : Behaviour
    {
        public static Camera main => Player.Active().FirstOrDefault(o => o.tag == "MainCamera")?.GetComponent<Camera>();

        public Vector3 WorldToScreenPoint(Vector3 position) => position - transform.position;

        public Vector3 ScreenToWorldPoint(Vector3 position) => position + transform.position;

        public Ray ScreenPointToRay(Vector3 pos) => new Ray { origin = ScreenToWorldPoint(new Vector3(pos.x, pos.y, 0)) };
    }

    /// <summary>A box of one unit around its object's position.</summary>
    public class BoxCollider : Component
    {
    }

    /// <summary>A square of one unit around its object's position.</summary>
    public class BoxCollider2D : Component
    {
    }
}
