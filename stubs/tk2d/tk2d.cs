// Stand-in for the 2D Toolkit plug-in (this project's modified copy): sprites, animated sprites,
// text meshes and buttons. Nothing is drawn; sprites keep their id, colour and scale, and a
// button delivers its messages when pressed.
using System.Collections.Generic;
using UnityEngine;

namespace tk2dRuntime.TileMap { }

public class tk2dBaseSprite : MonoBehaviour
{
	static readonly List<string> spriteNames = new List<string>();

	public int spriteId;
	public Color color = Color.white;
	public Vector3 scale = new Vector3(1f, 1f, 1f);
	/// <summary>This copy's addition: the collider's original size, (0,0) until set.</summary>
	public Vector3 sizeBoxCollider;

	/// <summary>Each name gets its own id.</summary>
	public int GetSpriteIdByName(string name)
	{
		int id = spriteNames.IndexOf(name);
		if (id < 0) { spriteNames.Add(name); id = spriteNames.Count - 1; }
		return id;
	}

	/// <summary>The name whose id the sprite shows.</summary>
	public string spriteName { get { return spriteId >= 0 && spriteId < spriteNames.Count ? spriteNames[spriteId] : ""; } }
}

public class tk2dSprite : tk2dBaseSprite { }

/// <summary>A clip plays for half a game second, then the completion delegate is called.</summary>
public class tk2dAnimatedSprite : tk2dSprite
{
	public delegate void AnimationCompleteDelegate(tk2dAnimatedSprite sprite, int clipId);

	const float CLIP_TIME = 0.5f;

	public AnimationCompleteDelegate animationCompleteDelegate;
	bool playing;
	float playedTime;

	public bool Playing { get { return playing; } }

	public void Play(string name)
	{
		playing = true;
		playedTime = 0f;
	}

	public void Stop() { playing = false; }

	void Update()
	{
		if (!playing) return;
		playedTime += Time.deltaTime;
		if (playedTime >= CLIP_TIME)
		{
			playing = false;
			if (animationCompleteDelegate != null) animationCompleteDelegate(this, 0);
		}
	}
}

public class tk2dTextMesh : MonoBehaviour
{
	public string text = "";
	public Color color = Color.white;
	public Vector3 scale = new Vector3(1f, 1f, 1f);

	public void Commit() { }
}

/// <summary>
/// On a press and release over its collider (seen through viewCamera, else the main camera), or a
/// click from the host, it sends messageName with no argument, and this copy's messageNameEx with
/// the button's own object, to targetObject.
/// </summary>
public class tk2dButton : MonoBehaviour
{
	public Camera viewCamera;
	public GameObject targetObject;
	public string messageName = "";
	public string messageNameEx = "";
	public string buttonDownSprite = "button_down";
	public string buttonUpSprite = "button_up";
	public string buttonPressedSprite = "button_up";
	public float targetScale = 1.1f;
	public float scaleTime = 0.05f;
	public float pressedWaitTime = 0.3f;
	bool pressed;

	void Update()
	{
		if (Input.GetMouseButtonDown(0)) pressed = Hit();
		else if (Input.GetMouseButtonUp(0))
		{
			if (pressed && Hit()) Fire();
			pressed = false;
		}
	}

	bool Hit()
	{
		Collider collider = GetComponent<Collider>();
		Camera camera = viewCamera != null ? viewCamera : Camera.main;
		RaycastHit hit;
		return collider != null && camera != null && collider.Raycast(camera.ScreenPointToRay(Input.mousePosition), out hit, 1.0e8f);
	}

	internal void Fire()
	{
		if (targetObject == null) return;
		if (!string.IsNullOrEmpty(messageName)) targetObject.SendMessage(messageName);
		if (!string.IsNullOrEmpty(messageNameEx)) targetObject.SendMessage(messageNameEx, gameObject);
	}
}
