// Stand-in for 2D Toolkit (tk2d), a renderer: each part keeps what it shows, for the screen.
using UnityEngine;

public class tk2dSprite : MonoBehaviour
{
	public string spriteName;
	public void SetSprite(string name) { spriteName = name; }
	internal override string Show() { return spriteName; }
}

public class tk2dTextMesh : MonoBehaviour
{
	public string text = "";
	internal override string Show() { return "\"" + text + "\""; }
}

public class tk2dSpriteAnimator : MonoBehaviour
{
	public string clip;
	public void Play(string name) { clip = name; }
	internal override string Show() { return clip == null ? null : "plays " + clip; }
}

public class tk2dUIAudioManager : MonoBehaviour
{
	static tk2dUIAudioManager instance;
	public static tk2dUIAudioManager Instance
	{
		get
		{
			if (instance == null) instance = new GameObject("tk2dUIAudioManager").AddComponent<tk2dUIAudioManager>();
			return instance;
		}
	}

	// A one-shot through the manager's own AudioSource.
	public void Play(AudioClip clip)
	{
		AudioSource source = GetComponent<AudioSource>() ?? gameObject.AddComponent<AudioSource>();
		source.PlayOneShot(clip);
	}
}

public class tk2dSpriteCollectionData : MonoBehaviour { }
