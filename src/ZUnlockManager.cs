/*
 * Runs the unlock popup as a singleton in three chained stages. ShowUnlock resets the panel, drops
 * the gift in, shows the price and stores the item id. The purchase button calls UnlockBirdAnim,
 * which shows the hierarchy child at that stored id and grows the root. When that tween completes
 * it calls UnlockBirdAnim2, and UnlockBirdAnim2 schedules UnlockBirdAnim3 three seconds later to
 * reveal the play and share buttons. ShowUnlock must run before UnlockBirdAnim, because it sets
 * both m_itemId and the zero starting scale. CloseButton hands control back to the shop, while
 * PlayFromUnlock hands it back to the game scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class ZUnlockManager : ZSingleton<ZUnlockManager>
{
    public GameObject m_rootUnlock;
    public GameObject m_rootUnlockObject;

    public GameObject m_objectPanindaButton;
    public GameObject m_objectCloseButton;
    public GameObject m_objectGift;
    public GameObject m_objectCelebrationParticle;

    public GameObject m_objectUnlockPlayButton;
    public GameObject m_objectShareUnlock;
    public Sprite m_currentUnlockImage;
    public GameObject m_unlockBackgroundImage;

    public AudioClip m_audioSwoosh;
    public AudioClip m_audioWinSpacey;
    public AudioClip m_audioSuccess;
    public AudioClip m_audioButton;

    public Text m_textUnlockText;
    public Text m_textPaninda;
    public Text m_textUnlock;
    public Text m_textItemUnlocked;


    /// <summary>
    /// Written by ShowUnlock and read by UnlockBirdAnim as a child index under m_rootUnlockObject.
    /// </summary>
    public int m_itemId;




    void Update()
    {
        // Pressing P opens the panel for item 1 priced at 1 flip, following the same path a real
        // unlock takes.
        if (Input.GetKeyDown(KeyCode.P))
            ShowUnlock(1, 1);
    }

    /// <summary>
    /// Hides both roots and reopens the shop; running tweens and the particle object are left as
    /// they are.
    /// </summary>
    public void CloseButton()
    {
        m_rootUnlockObject.SetActive(false);
        m_rootUnlock.SetActive(false);

        GameScene.instance.ShowShopScreen(true);
        ZAudioMgr.Instance.PlaySFX(m_audioButton);
    }

    public void UnlockBirdAnim()
    {
        BuyBirdFromScreen(m_itemId);

        // Resets the gift to fully opaque before the 0.75 second fade, so a repeated unlock starts
        // visible.
        m_objectGift.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
        m_rootUnlockObject.SetActive(true);

        LeanTween.alpha(m_objectGift, 0f, 0.75f);

        // Grows from the zero scale set by ShowUnlock up to 40 over 1.5 seconds; the second stage
        // starts only when this tween completes.
        LeanTween.scale(m_rootUnlockObject, new Vector3(40, 40, 40), 1.5f).setOnComplete(UnlockBirdAnim2).setEase(LeanTweenType.easeOutExpo);

        m_textPaninda.text = string.Empty;

        // Hiding the button stops a second press while the sequence runs.
        m_objectPanindaButton.SetActive(false);
        ZAudioMgr.Instance.PlaySFX(m_audioButton);
    }

    void UnlockBirdAnim2()
    {
        m_textPaninda.text = "UNLOCKED!";
        // The ping-pong with a loop count of 2 shrinks the label to 0.7 and brings it back once.
        LeanTween.scale(m_textPaninda.gameObject, new Vector3(.7f, .7f, .7f), .2f).setEase(LeanTweenType.easeInOutCubic).setLoopCount(2).setLoopPingPong();



        ZAudioMgr.Instance.PlaySFX(m_audioButton);

        // Schedules the third stage three seconds after the second begins.
        LeanTween.delayedCall(3f, UnlockBirdAnim3);

        ZAudioMgr.Instance.PlaySFX(m_audioSuccess);
        ZAudioMgr.Instance.PlaySFX(m_audioWinSpacey);

        // Turning the object off and then on runs its enable again, so the celebration restarts
        // even if it was left active.
        m_objectCelebrationParticle.SetActive(false);
        m_objectCelebrationParticle.SetActive(true);
    }

    void UnlockBirdAnim3()
    {
        m_objectUnlockPlayButton.SetActive(true);

        // Same one-time pulse as the label, down to 0.18 and back.
        LeanTween.scale(m_objectUnlockPlayButton, new Vector3(.18f, .18f, .18f), .2f).setEase(LeanTweenType.easeInOutCubic).setLoopCount(2).setLoopPingPong();

        m_objectShareUnlock.SetActive(true);

        ZAudioMgr.Instance.PlaySFX(m_audioButton);
    }

    /// <summary>
    /// Leaves the popup and returns to play: it reactivates the score and main UI and sets the game
    /// state to IDLE.
    /// </summary>
    public void PlayFromUnlock()
    {
        m_rootUnlockObject.SetActive(false);

        m_rootUnlock.SetActive(false);

        m_objectCelebrationParticle.SetActive(false);

        GameScene.instance.m_rootUIScore.SetActive(true);
        GameScene.instance.m_rootMain.SetActive(true);

        LeanTween.alpha(m_unlockBackgroundImage, 0f, .2f);
        ZAudioMgr.Instance.PlaySFX(m_audioButton);

        GameScene.instance.m_eState = GAME_STATE.IDLE;
    }


    public void ShowUnlock(int p_itemId, int p_price)
    {
        // Resets the label's position on each opening, whatever position it had before.
        m_textPaninda.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -117);


        m_objectGift.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);


        // A zero scale hides the unlocked item, so that UnlockBirdAnim grows it from nothing.
        m_rootUnlockObject.transform.localScale = Vector3.zero;


        m_objectShareUnlock.SetActive(false);

        m_objectGift.transform.localPosition = new Vector3(0, 80, 0);



        m_rootUnlock.SetActive(true);

        // The gift starts at y 80 and bounces down by 60 to y 20 over half a second.
        LeanTween.moveLocal(m_objectGift, m_objectGift.transform.localPosition - new Vector3(0, 60, 0), .5f).setEase(LeanTweenType.easeOutBounce);



        // Example: a price of 250 shows "250 FLIPS".
        m_textUnlockText.text = p_price + " FLIPS";
        m_objectUnlockPlayButton.SetActive(false);

        m_textPaninda.text = "UNLOCK NOW!";
        m_textItemUnlocked.text = string.Empty;

        m_objectPanindaButton.SetActive(true);
        ZAudioMgr.Instance.PlaySFX(m_audioButton);

        m_itemId = p_itemId;


        ZAudioMgr.Instance.PlaySFX(m_audioSwoosh);
    }


    /// <summary>
    /// Deactivates every child first, so only one item is visible at a time. An index outside 0 to
    /// childCount minus 1 makes GetChild fail.
    /// </summary>
    public void BuyBirdFromScreen(int p_itemId)
    {
        for (int i = 0; i < m_rootUnlockObject.transform.childCount; i++)
        {
            m_rootUnlockObject.transform.GetChild(i).gameObject.SetActive(false);
        }

        // p_itemId corresponds to the index of the child in the hierarchy
        m_rootUnlockObject.transform.GetChild(p_itemId).gameObject.SetActive(true);
    }
}
