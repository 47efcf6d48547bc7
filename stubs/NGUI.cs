// A plain stand-in for NGUI's widgets and tweens: NGUI draws, and here nothing is drawn.
using UnityEngine;

public class UILabel : MonoBehaviour { public string text; }
public class UISprite : MonoBehaviour { public string spriteName; }
public class UISlider : MonoBehaviour { }
public class TweenAlpha : UITweener { }
public class TweenScale : UITweener { }

public class UITweener : MonoBehaviour
{
    public float duration = 1;
    public void PlayForward() => enabled = true;
    public void ResetToBeginning() { }
}
