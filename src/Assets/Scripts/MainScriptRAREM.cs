/*
 * Works like MainScriptCRAZY but over 30 sprites. The button handlers step the shared counter
 * pictureNumber and toggle the navigation buttons at the ends, and ImageCheck maps the counter to
 * the matching sprite while requesting and showing interstitial ads. The picture changes only when
 * ImageCheck runs after a step. Start disables back on page 1, then sets up the ad plugin, a
 * banner and the first interstitial.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MainScriptRAREM : MonoBehaviour
{
    /// <summary>
    /// 1-based page counter, valid from 1 to 30; only the button handlers change it, and nothing
    /// clamps it.
    /// </summary>
    public int pictureNumber;

    public Image RecipeP;
    public Button backButton;
    public Button forwardButton;
    public Sprite blank;
    public Sprite craftingTable;
    /// <summary>
    /// rN is shown when pictureNumber equals N; adding a page needs a new field, a new ImageCheck
    /// branch and a new end value in ForwardsButton.
    /// </summary>
    public Sprite r1;
    public Sprite r2;
    public Sprite r3;
    public Sprite r4;
    public Sprite r5;
    public Sprite r6;
    public Sprite r7;
    public Sprite r8;
    public Sprite r9;
    public Sprite r10;
    public Sprite r11;
    public Sprite r12;
    public Sprite r13;
    public Sprite r14;
    public Sprite r15;
    public Sprite r16;
    public Sprite r17;
    public Sprite r18;
    public Sprite r19;
    public Sprite r20;
    public Sprite r21;
    public Sprite r22;
    public Sprite r23;
    public Sprite r24;
    public Sprite r25;
    public Sprite r26;
    public Sprite r27;
    public Sprite r28;
    public Sprite r29;
    public Sprite r30;

    public void MainMenu(string sceneLoad)
    {
        SceneManager.LoadScene(sceneLoad);
    }

    public void BackwardsButton()
    {
        // Steps back one page without changing the picture; the lower end is held only by
        // disabling the back button at 1.
        pictureNumber--;

        if (pictureNumber == 1)
        {
            backButton.enabled = false;
            backButton.image.overrideSprite = blank;
        }

        if (pictureNumber < 100)
        {
            forwardButton.enabled = true;
            forwardButton.image.overrideSprite = craftingTable;
        }
    }

    public void ForwardsButton()
    {
        pictureNumber++;

        // Example: at 29 a press gives 30, the last page, so forward is disabled and blanked; back
        // is enabled because 30 is above 1.
        if (pictureNumber == 30)
        {
            forwardButton.enabled = false;
            forwardButton.image.overrideSprite = blank;
        }

        if (pictureNumber > 1)
        {
            backButton.enabled = true;
            backButton.image.overrideSprite = craftingTable;
        }
    }

    /// <summary>
    /// Picks the sprite by testing pages 1 to 30 in turn, and any other value leaves the picture
    /// unchanged. Interstitials are requested on pages 2, 11, 21 and 29 and shown on pages 10, 20
    /// and 28.
    /// </summary>
    public void ImageCheck()
    {
        if (pictureNumber == 1)
        {
            RecipeP.overrideSprite = r1;
        }
        else
        if (pictureNumber == 2)
        {
            admob.Admob.Instance().loadInterstitial();
            RecipeP.overrideSprite = r2;
        }
        else
        if (pictureNumber == 3)
        {
            RecipeP.overrideSprite = r3;
        }
        else
        if (pictureNumber == 4)
        {
            RecipeP.overrideSprite = r4;
        }
        else
        if (pictureNumber == 5)
        {
            RecipeP.overrideSprite = r5;
        }
        else
        if (pictureNumber == 6)
        {
            RecipeP.overrideSprite = r6;
        }
        else
        if (pictureNumber == 7)
        {
            RecipeP.overrideSprite = r7;
        }
        else
        if (pictureNumber == 8)
        {
            RecipeP.overrideSprite = r8;
        }
        else
        if (pictureNumber == 9)
        {
            RecipeP.overrideSprite = r9;
        }
        else
        if (pictureNumber == 10)
        {
            RecipeP.overrideSprite = r10;
            admob.Admob.Instance().showInterstitial();
        }
        else
        if (pictureNumber == 11)
        {
            RecipeP.overrideSprite = r11;
            admob.Admob.Instance().loadInterstitial();
        }
        else
        if (pictureNumber == 12)
        {
            RecipeP.overrideSprite = r12;
        }
        else
        if (pictureNumber == 13)
        {
            RecipeP.overrideSprite = r13;
        }
        else
        if (pictureNumber == 14)
        {
            RecipeP.overrideSprite = r14;
        }
        else
        if (pictureNumber == 15)
        {
            RecipeP.overrideSprite = r15;
        }
        else
        if (pictureNumber == 16)
        {
            RecipeP.overrideSprite = r16;
        }
        else
        if (pictureNumber == 17)
        {
            RecipeP.overrideSprite = r17;
        }
        else
        if (pictureNumber == 18)
        {
            RecipeP.overrideSprite = r18;
        }
        else
        if (pictureNumber == 19)
        {
            RecipeP.overrideSprite = r19;
        }
        else
        if (pictureNumber == 20)
        {
            RecipeP.overrideSprite = r20;
            admob.Admob.Instance().showInterstitial();
        }
        else
        if (pictureNumber == 21)
        {
            RecipeP.overrideSprite = r21;
            admob.Admob.Instance().loadInterstitial();
        }
        else
        if (pictureNumber == 22)
        {
            RecipeP.overrideSprite = r22;
        }
        else
        if (pictureNumber == 23)
        {
            RecipeP.overrideSprite = r23;
        }
        else
        if (pictureNumber == 24)
        {
            RecipeP.overrideSprite = r24;
        }
        else
        if (pictureNumber == 25)
        {
            RecipeP.overrideSprite = r25;
        }
        else
        if (pictureNumber == 26)
        {
            RecipeP.overrideSprite = r26;
        }
        else
        if (pictureNumber == 27)
        {
            RecipeP.overrideSprite = r27;
        }
        else
        if (pictureNumber == 28)
        {
            RecipeP.overrideSprite = r28;
            // The last show falls on page 28 rather than on a multiple of ten, with its request
            // following on page 29.
            admob.Admob.Instance().showInterstitial();
        }
        else
        if (pictureNumber == 29)
        {
            RecipeP.overrideSprite = r29;
            admob.Admob.Instance().loadInterstitial();
        }
        else
        if (pictureNumber == 30)
        {
            // Final page; ForwardsButton stops the counter here.
            RecipeP.overrideSprite = r30;
        }
    }

    /// <summary>
    /// Same start-up as the 114-page viewer: the back button is turned off on page 1, then the
    /// plugin is set up, the banner placed and an interstitial requested, in that order.
    /// </summary>
    void Start()
    {

        if (pictureNumber == 1)
        {
            backButton.enabled = false;
            backButton.image.overrideSprite = blank;
        }

        admob.Admob.Instance().initAdmob("YOUR_AD_UNIT_ID_1", "YOUR_AD_UNIT_ID_2");
        admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.BOTTOM_CENTER, 5, "defaultBanner");
        // Preloads an interstitial so one is available for the show on page 10.
        admob.Admob.Instance().loadInterstitial();
    }

    // Update is called once per frame
    void Update()
    {

    }
}
