// Stand-in for the NGUI widget kit: the widgets' state only, the members that the scripts call.
// Nothing is drawn; the host delivers clicks and presses as NGUI would (none to a disabled button).
using UnityEngine;

public class UIWidget : MonoBehaviour
{
    public Color color { get; set; } = Color.white;
}

public class UILabel : UIWidget
{
    public string text { get; set; }
}

public class UISprite : UIWidget
{
    public float fillAmount { get; set; } = 1;
}

public class UIPanel : MonoBehaviour { }

public class UIButton : MonoBehaviour
{
    public bool isEnabled { get; set; } = true;
}

public class UIScrollBar : MonoBehaviour
{
    public float barSize { get; set; }
}

public class UIInput : MonoBehaviour
{
    public string value { get; set; } = "";
    public string savedAs { get; set; }
}

/// <summary>Remembers the direction it last played in.</summary>
public class UITweener : MonoBehaviour
{
    public bool playedForward { get; set; }
    public bool playedReverse { get; set; }
    public void PlayForward() { playedForward = true; playedReverse = false; }
    public void PlayReverse() { playedReverse = true; playedForward = false; }
}

public class TweenPosition : UITweener { }

public class TweenAlpha : UITweener
{
    public float to { get; set; } = 1;
}

public class TweenScale : UITweener { }
