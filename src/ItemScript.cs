/*
 * Drives one selectable item: it stores a grid position, shows its selection marker and reports
 * presses to GamePlay.instance, and plays visual feedback on request. There are three kinds of
 * feedback: a spawned effect that lives one second while the item destroys itself, NGUI alpha and
 * scale tweens that are switched off after two seconds, and a sprite blink run from Update. Start
 * caches the sprite that the blink toggles.
 */
using UnityEngine;
using System.Collections;

public class ItemScript : MonoBehaviour
{
    public GameObject selectedObj;
    public GameObject effectPrefab;
    public TweenAlpha tAlpha;
    public TweenScale tScale;
    /// <summary>
    /// This is half a blink cycle: the sprite is hidden for 0.3 s, then shown for 0.3 s.
    /// </summary>
    private const float TIMEBLINKMAX = 0.3f;
    private Vector2 pos;
    private bool isBlink;
    private float timeBlink;
    private int countBlink;
    private UISprite sprite;
    private bool isPressed;
    void Start()
    {
        sprite = gameObject.GetComponent<UISprite>();
    }

    public void SetPos(Vector2 p)
    {
        pos = p;
    }

    public Vector2 GetPos()
    {
        return pos;
    }

    void OnPress()
    {
        // NGUI sends this on the press and the release, even off the tile.
        isPressed = !isPressed;
        // Only the press half of the toggle selects; OnClick also clears the flag, keeping the
        // toggle aligned after a completed click.
        if (!isPressed) return;
        ToggleSelected(true);
        GamePlay.instance.SelectOneItem(gameObject);
    }

    void OnClick()
    {
        isPressed = false;
    }

    public void ToggleSelected(bool isShowSelected)
    {
        selectedObj.SetActive(isShowSelected);
    }

    public void DestroyMe()
    {
        GameObject obj = Instantiate(effectPrefab, transform.position,
            Quaternion.identity) as GameObject;
        obj.transform.parent = transform.parent;
        // The z offset of -1 puts the effect in front of the item, and the effect is destroyed
        // after one second, while the item goes at once.
        obj.transform.localPosition = transform.localPosition + new Vector3(0, 0, -1);
        Destroy(obj, 1);
        Destroy(gameObject);
    }

    public void ShowEffects()
    {
        tAlpha.enabled = true;
        // Rewinding before playing restarts the tween from its start even if an earlier run was
        // still going.
        tAlpha.ResetToBeginning();
        tAlpha.PlayForward();

        tScale.enabled = true;
        tScale.ResetToBeginning();
        tScale.PlayForward();

        StartCoroutine(TurnOffEffects());
    }

    IEnumerator TurnOffEffects()
    {
        // The tweens are disabled after two seconds wherever they have reached.
        yield return new WaitForSeconds(2);
        tAlpha.enabled = false;
        tScale.enabled = false;
    }

    public void StartBlink()
    {
        isBlink = true;
        timeBlink = 0;
        countBlink = 0;
    }

    void Update()
    {
        if (isBlink)
        {
            timeBlink += Time.deltaTime;
            // Example: the sprite is hidden from 0 to 0.3 s and visible from 0.3 to 0.6 s; past
            // 0.6 s the timer resets and the count rises, so after three cycles, about 1.8 s,
            // blinking stops with the sprite visible.
            if (timeBlink < TIMEBLINKMAX)
            {
                sprite.enabled = false;
            }
            else if (timeBlink > TIMEBLINKMAX + TIMEBLINKMAX)
            {
                timeBlink = 0;
                countBlink += 1;
            }
            else
            {
                sprite.enabled = true;
            }

            if (countBlink >= 3)
            {
                isBlink = false;
                timeBlink = 0;
                sprite.enabled = true;
                countBlink = 0;
            }
        }
    }
}
