/*
 * Floating score label that starts hidden; ShowEffect places it, sets its text and replays tweens
 * lasting timeLife, and Update raises it one unit per frame until timeLife passes, then hides it.
 */
using UnityEngine;

public class ScoreText : MonoBehaviour
{
    public TweenAlpha tweenAl;
    public TweenScale tweenScale;
    public float timeLife = 3f;
    private UILabel lblText;
    private float curTime;
    void Start()
    {
        lblText = gameObject.GetComponent<UILabel>();
        gameObject.SetActive(false);
        tweenAl.duration = timeLife;
        tweenScale.duration = timeLife;
    }

    public void ShowEffect(string score, Vector3 pos)
    {
        transform.localPosition = pos;
        lblText.text = score;
        // Update treats zero as idle, so the timer starts just above zero; starting at 0 would
        // leave the label shown, unmoving, and never hidden.
        curTime = 0.01f;
        gameObject.SetActive(true);
        tweenAl.ResetToBeginning();
        tweenAl.PlayForward();
        tweenScale.ResetToBeginning();
        tweenScale.PlayForward();
    }

    void Update()
    {
        if (curTime > 0)
        {
            curTime += Time.deltaTime;
            transform.localPosition += new Vector3(0, 1, 0);
        }
        if (curTime > timeLife)
        {
            curTime = 0;
            gameObject.SetActive(false);
        }
    }
}
