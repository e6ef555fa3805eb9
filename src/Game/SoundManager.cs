/*
 * Plays one-shot sounds, loaded from Resources by name, through an AudioSource it adds to its own
 * object when it wakes.
 */
using UnityEngine;
using yX.Unity;

namespace Game
{
	public class SoundManager : GlobalSingletonScript<SoundManager>
	{
		public AudioSource audioSource;

		protected override void Awake()
		{
			base.Awake();
			audioSource = gameObject.AddComponent<AudioSource>();
		}

		public void Play(string name)
		{
			audioSource.PlayOneShot(Resources.Load<AudioClip>(name));
		}
	}
}
