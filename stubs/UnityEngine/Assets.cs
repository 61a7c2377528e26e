// Stand-in for the Unity engine: textures, materials and sounds, with no device behind them.
namespace UnityEngine {
	public class Texture : Object {
	}

	public class Texture2D : Texture {
	}

	public class Material : Object {
		public Texture mainTexture;
	}

	public class AudioClip : Object {
	}

	public class AudioSource : Component {
		// No sound device here: the clip played is logged.
		public static void PlayClipAtPoint (AudioClip clip, Vector3 position) {
			Debug.Log("Sound: " + clip.name);
		}
	}
}
