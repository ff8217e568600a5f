// Stand-in for NGUI: the widgets keep what the game sets and reads; clicks arrive as NGUI's messages.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public Color color = Color.white;
	public int width = 100, height = 100;
	public float alpha { get { return color.a; } set { color.a = value; } }
}

public class UILabel : UIWidget
{
	public string text = "";
	public FontStyle fontStyle;
	public int fontSize = 16;
}

public class UISprite : UIWidget
{
	public string spriteName = "";
	public float fillAmount = 1f;
}

public class UITexture : UIWidget
{
	public Texture mainTexture;
}

public class UIButton : MonoBehaviour
{
	public string normalSprite = "";
}

/// <summary>
/// Empty here, unlike NGUI's UICamera, which turns input into OnClick, OnPress and OnDrag messages;
/// in this stub a host must send those messages itself.
/// </summary>
public class UICamera : MonoBehaviour
{
}

public class TweenAlpha : MonoBehaviour
{
}

/// <summary>Turns NGUI's messages on its object into the delegates the game sets.</summary>
public class UIEventListener : MonoBehaviour
{
	public delegate void VoidDelegate (GameObject go);
	public delegate void BoolDelegate (GameObject go, bool state);
	public delegate void VectorDelegate (GameObject go, Vector2 delta);

	public VoidDelegate onClick, onDoubleClick;
	public BoolDelegate onPress;
	public VectorDelegate onDrag;

	void OnClick () { if (onClick != null) onClick (gameObject); }
	void OnDoubleClick () { if (onDoubleClick != null) onDoubleClick (gameObject); }
	void OnPress (bool isPressed) { if (onPress != null) onPress (gameObject, isPressed); }
	void OnDrag (Vector2 delta) { if (onDrag != null) onDrag (gameObject, delta); }

	public static UIEventListener Get (GameObject go)
	{
		UIEventListener listener = go.GetComponent<UIEventListener> ();
		return listener != null ? listener : go.AddComponent<UIEventListener> ();
	}
}
