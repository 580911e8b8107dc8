/*
 * Builds one AudioSource per clip on this object in Awake and plays them by numeric code.
 * playMusic maps each code to a source and plays nothing while StaticVariables.soundsEnabled is
 * false. The footstep sounds are also held back during jump, rear-up or stand animations, and
 * stopWalkingSound silences them. The listener scripts find this component on the Main Camera
 * object.
 */
using UnityEngine;

public class AudioScript : MonoBehaviour
{
	/// <summary>
	/// Adds a new AudioSource on each call, so every clip gets its own source and sounds on
	/// different sources can overlap.
	/// </summary>
	private AudioSource getAudioSource(AudioClip clip, bool loop, bool playAwake, float vol)
	{
		AudioSource audioSource = base.gameObject.AddComponent<AudioSource>();
		audioSource.clip = clip;
		audioSource.loop = loop;
		audioSource.playOnAwake = playAwake;
		audioSource.volume = vol;
		return audioSource;
	}

	/// <summary>
	/// Awake runs before any Start in the scene, so listeners that call playMusic from their Start
	/// find the sources ready. Only the background music source loops, and volumes range from 0.1
	/// for the footsteps up to 1.
	/// </summary>
	private void Awake()
	{
		this.bgMusicAudioSource = this.getAudioSource(this.bgMusic, true, true, 0.5f);
		this.horseStandSource = this.getAudioSource(this.horseStandClip, false, false, 1f);
		this.sniffSource = this.getAudioSource(this.SniffClip, false, false, 0.3f);
		this.kickGroundSource = this.getAudioSource(this.kickGroundClip, false, false, 0.3f);
		this.lookAroundSource = this.getAudioSource(this.lookAroundClip, false, false, 1f);
		this.eatingSource = this.getAudioSource(this.eatingClip, false, false, 0.5f);
		this.trotClipSource = this.getAudioSource(this.trotClip, false, false, 0.1f);
		this.walkSource = this.getAudioSource(this.walkClip, false, false, 0.1f);
		this.crashSource = this.getAudioSource(this.crashClip, false, false, 1f);
		this.runSource = this.getAudioSource(this.runClip, false, false, 0.1f);
		this.singleWheenSource = this.getAudioSource(this.singleWheenClip, false, false, 0.5f);
		this.ElementGetSource = this.getAudioSource(this.ElementGetClip, false, false, 1f);
		this.breathingSource = this.getAudioSource(this.breathingClip, false, false, 0.1f);
		this.buttonClickSource = this.getAudioSource(this.buttonClick, false, false, 1f);
	}

	public void playMusic(int animation)
	{
		if (StaticVariables.soundsEnabled)
		{
			// Codes in use are -1 background music, 0 stand, 1 sniff, 2 eating, 3 kick ground, 4
			// look around, 5 trot, 6 walk, 7 run, 8 single wheen, 9 crash, 11 element get and 12
			// breathing; any other code, such as 10, plays nothing.
			if (animation == 0)
			{
				if (!this.horseStandSource.isPlaying)
				{
					this.horseStandSource.Play();
				}
			}
			else if (animation == 1)
			{
				this.sniffSource.Play();
			}
			else if (animation == 3)
			{
				this.kickGroundSource.Play();
			}
			else if (animation == 4)
			{
				this.lookAroundSource.Play();
			}
			else if (animation == 2)
			{
				this.eatingSource.Play();
			}
			else if (animation == -1)
			{
				this.bgMusicAudioSource.Play();
			}
			else if (animation == 5)
			{
				// Footstep codes 5 to 7 skip Play while their clip is already playing, so a caller
				// can send them every frame without restarting the sound.
				if (!this.trotClipSource.isPlaying && !StaticVariables.isHorseAnimatingJumporRearUp && !StaticVariables.isStandAnimRunning)
				{
					this.trotClipSource.Play();
				}
			}
			else if (animation == 6)
			{
				if (!this.walkSource.isPlaying && !StaticVariables.isHorseAnimatingJumporRearUp && !StaticVariables.isStandAnimRunning)
				{
					this.walkSource.Play();
				}
			}
			else if (animation == 7)
			{
				if (!this.runSource.isPlaying && !StaticVariables.isHorseAnimatingJumporRearUp && !StaticVariables.isStandAnimRunning)
				{
					this.runSource.Play();
				}
			}
			else if (animation == 8)
			{
				this.singleWheenSource.Play();
			}
			else if (animation == 9)
			{
				if (!this.crashSource.isPlaying)
				{
					this.crashSource.Play();
				}
			}
			else if (animation == 11)
			{
				if (!this.ElementGetSource.isPlaying)
				{
					this.ElementGetSource.Play();
				}
			}
			else if (animation == 12 && !this.breathingSource.isPlaying)
			{
				this.breathingSource.Play();
			}
		}
		else if (animation == -2)
		{
			this.bgMusicAudioSource.Stop();
		}
	}

	public void playButtonClickSound()
	{
		if (StaticVariables.soundsEnabled)
		{
			this.buttonClickSource.Play();
		}
	}

	/// <summary>
	/// This is not gated by soundsEnabled, so it can always silence trot, walk and run.
	/// </summary>
	public void stopWalkingSound()
	{
		this.trotClipSource.Stop();
		this.walkSource.Stop();
		this.runSource.Stop();
	}

	private AudioSource ElementGetSource;

	public AudioClip ElementGetClip;

	private AudioSource breathingSource;

	public AudioClip breathingClip;

	public AudioClip bgMusic;

	private AudioSource bgMusicAudioSource;

	public AudioClip horseStandClip;

	private AudioSource horseStandSource;

	public AudioClip SniffClip;

	private AudioSource sniffSource;

	public AudioClip kickGroundClip;

	private AudioSource kickGroundSource;

	public AudioClip lookAroundClip;

	private AudioSource lookAroundSource;

	public AudioClip eatingClip;

	private AudioSource eatingSource;

	public AudioClip buttonClick;

	private AudioSource buttonClickSource;

	public AudioClip trotClip;

	private AudioSource trotClipSource;

	public AudioClip walkClip;

	public AudioClip runClip;

	private AudioSource walkSource;

	private AudioSource runSource;

	public AudioClip singleWheenClip;

	public AudioClip crashClip;

	private AudioSource crashSource;

	private AudioSource singleWheenSource;
}
