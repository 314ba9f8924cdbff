/*
 * Drives a paged picture viewer of 114 sprites. The forward and back handlers step a shared
 * 1-based counter, pictureNumber, and switch the navigation buttons off at either end. ImageCheck
 * maps the counter to the matching sprite and also requests and shows interstitial ads on fixed
 * pages. The handlers never touch the displayed picture, so ImageCheck has to run after a step for
 * the Image to follow the counter. Start hides the back button when the viewer opens on page 1,
 * then sets up the ad plugin, places a banner and preloads an interstitial, and MainMenu leaves by
 * loading another scene by name.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Every reference is a public serialized field, so it comes from the scene rather than from code,
/// and a field left unassigned shows up as a null reference the first time a handler touches it;
/// pictureNumber is the only state the methods share.
/// </summary>
public class MainScriptCRAZY : MonoBehaviour
{
    /// <summary>
    /// Current page, 1-based, with valid pages 1 to 114. Its starting value comes from the
    /// serialized field, and only the two button handlers change it. Nothing clamps it, so it stays
    /// in range only because the buttons are switched off at the ends.
    /// </summary>
    public int pictureNumber;

    /// <summary>
    /// Image whose overrideSprite ImageCheck replaces with the sprite for the current page;
    /// overrideSprite changes what is drawn without changing the Image's own sprite.
    /// </summary>
    public Image RecipeP;
    /// <summary>
    /// The two navigation buttons: at an end of the range a button's component is disabled so it
    /// stops reacting to clicks and its image is swapped to blank, and when it becomes usable again
    /// its image is set back to craftingTable.
    /// </summary>
    public Button backButton;
    public Button forwardButton;
    /// <summary>
    /// Sprite put on a navigation button while it is disabled.
    /// </summary>
    public Sprite blank;
    /// <summary>
    /// Sprite put back on a navigation button when it is re-enabled.
    /// </summary>
    public Sprite craftingTable;
    /// <summary>
    /// Page sprites, where rN is shown when pictureNumber equals N; adding a page needs a new
    /// field, a new branch in ImageCheck and a raised end value of 114 in both button handlers.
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
    public Sprite r31;
    public Sprite r32;
    public Sprite r33;
    public Sprite r34;
    public Sprite r35;
    public Sprite r36;
    public Sprite r37;
    public Sprite r38;
    public Sprite r39;
    public Sprite r40;
    public Sprite r41;
    public Sprite r42;
    public Sprite r43;
    public Sprite r44;
    public Sprite r45;
    public Sprite r46;
    public Sprite r47;
    public Sprite r48;
    public Sprite r49;
    public Sprite r50;
    public Sprite r51;
    public Sprite r52;
    public Sprite r53;
    public Sprite r54;
    public Sprite r55;
    public Sprite r56;
    public Sprite r57;
    public Sprite r58;
    public Sprite r59;
    public Sprite r60;
    public Sprite r61;
    public Sprite r62;
    public Sprite r63;
    public Sprite r64;
    public Sprite r65;
    public Sprite r66;
    public Sprite r67;
    public Sprite r68;
    public Sprite r69;
    public Sprite r70;
    public Sprite r71;
    public Sprite r72;
    public Sprite r73;
    public Sprite r74;
    public Sprite r75;
    public Sprite r76;
    public Sprite r77;
    public Sprite r78;
    public Sprite r79;
    public Sprite r80;
    public Sprite r81;
    public Sprite r82;
    public Sprite r83;
    public Sprite r84;
    public Sprite r85;
    public Sprite r86;
    public Sprite r87;
    public Sprite r88;
    public Sprite r89;
    public Sprite r90;
    public Sprite r91;
    public Sprite r92;
    public Sprite r93;
    public Sprite r94;
    public Sprite r95;
    public Sprite r96;
    public Sprite r97;
    public Sprite r98;
    public Sprite r99;
    public Sprite r100;
    public Sprite r101;
    public Sprite r102;
    public Sprite r103;
    public Sprite r104;
    public Sprite r105;
    public Sprite r106;
    public Sprite r107;
    public Sprite r108;
    public Sprite r109;
    public Sprite r110;
    public Sprite r111;
    public Sprite r112;
    public Sprite r113;
    public Sprite r114;

    /// <summary>
    /// Loads the scene whose name the caller passes. In the default single mode the current scene
    /// is unloaded, so the page position held in pictureNumber is lost.
    /// </summary>
    public void MainMenu(string sceneLoad)
    {
        SceneManager.LoadScene(sceneLoad);
    }

    /// <summary>
    /// Steps one page back and updates both buttons; the picture is left as it is until ImageCheck
    /// runs.
    /// </summary>
    public void BackwardsButton()
    {
        pictureNumber--;

        // Example: at page 2 a press gives 1, so the back button is disabled and blanked; 1 is
        // below 114, so the forward button is enabled as well.
        if (pictureNumber == 1)
        {
            backButton.enabled = false;
            backButton.image.overrideSprite = blank;
        }

        // Coming from any page up to 114, the counter is now below the last page, so forward is
        // made usable again, undoing what ForwardsButton did on reaching 114.
        if (pictureNumber < 114)
        {
            forwardButton.enabled = true;
            forwardButton.image.overrideSprite = craftingTable;
        }
    }

    /// <summary>
    /// Mirror of BackwardsButton: steps one page forward and toggles the buttons, without changing
    /// the picture.
    /// </summary>
    public void ForwardsButton()
    {
        pictureNumber++;

        // Example: at 113 a press gives 114, the last page, so forward is disabled and blanked;
        // 114 is above 1, so back is enabled.
        if (pictureNumber == 114)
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
    /// Selects the sprite for pictureNumber by testing each page in turn. A value outside 1 to 114
    /// matches no branch and leaves the current picture unchanged. Some branches also drive
    /// interstitial ads: one is requested on page 2 and on the page after each show, and one is
    /// shown on pages 10, 20, 30, 40, 50, 60, 71, 81, 91, 102 and 112.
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
            // Requests an interstitial before the sprite is set, so a load is under way before the
            // show on page 10.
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
            // Shows the interstitial loaded earlier. This branch runs on every arrival at page 10,
            // whether stepping forward from 9 or back from 11.
            admob.Admob.Instance().showInterstitial();
        }
        else
        if (pictureNumber == 11)
        {
            RecipeP.overrideSprite = r11;
            // Requests the next interstitial right after a show, so one can be ready for the show
            // on page 20; the same show-then-request pairing repeats down the chain.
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
        }
        else
        if (pictureNumber == 29)
        {
            RecipeP.overrideSprite = r29;
        }
        else
        if (pictureNumber == 30)
        {
            RecipeP.overrideSprite = r30;
            admob.Admob.Instance().showInterstitial();
        }
        else
        if (pictureNumber == 31)
        {
            RecipeP.overrideSprite = r31;
            admob.Admob.Instance().loadInterstitial();
        }
        else
        if (pictureNumber == 32)
        {
            RecipeP.overrideSprite = r32;
        }
        else
        if (pictureNumber == 33)
        {
            RecipeP.overrideSprite = r33;
        }
        else
        if (pictureNumber == 34)
        {
            RecipeP.overrideSprite = r34;
        }
        else
        if (pictureNumber == 35)
        {
            RecipeP.overrideSprite = r35;
        }
        else
        if (pictureNumber == 36)
        {
            RecipeP.overrideSprite = r36;
        }
        else
        if (pictureNumber == 37)
        {
            RecipeP.overrideSprite = r37;
        }
        else
        if (pictureNumber == 38)
        {
            RecipeP.overrideSprite = r38;
        }
        else
        if (pictureNumber == 39)
        {
            RecipeP.overrideSprite = r39;
        }
        else
        if (pictureNumber == 40)
        {
            RecipeP.overrideSprite = r40;
            admob.Admob.Instance().showInterstitial();
        }
        else
        if (pictureNumber == 41)
        {
            RecipeP.overrideSprite = r41;
            admob.Admob.Instance().loadInterstitial();
        }
        else
        if (pictureNumber == 42)
        {
            RecipeP.overrideSprite = r42;
        }
        else
        if (pictureNumber == 43)
        {
            RecipeP.overrideSprite = r43;
        }
        else
        if (pictureNumber == 44)
        {
            RecipeP.overrideSprite = r44;
        }
        else
        if (pictureNumber == 45)
        {
            RecipeP.overrideSprite = r45;
        }
        else
        if (pictureNumber == 46)
        {
            RecipeP.overrideSprite = r46;
        }
        else
        if (pictureNumber == 47)
        {
            RecipeP.overrideSprite = r47;
        }
        else
        if (pictureNumber == 48)
        {
            RecipeP.overrideSprite = r48;
        }
        else
        if (pictureNumber == 49)
        {
            RecipeP.overrideSprite = r49;
        }
        else
        if (pictureNumber == 50)
        {
            RecipeP.overrideSprite = r50;
            admob.Admob.Instance().showInterstitial();
        }
        else
        if (pictureNumber == 51)
        {
            RecipeP.overrideSprite = r51;
            admob.Admob.Instance().loadInterstitial();
        }
        else
        if (pictureNumber == 52)
        {
            RecipeP.overrideSprite = r52;
        }
        else
        if (pictureNumber == 53)
        {
            RecipeP.overrideSprite = r53;
        }
        else
        if (pictureNumber == 54)
        {
            RecipeP.overrideSprite = r54;
        }
        else
        if (pictureNumber == 55)
        {
            RecipeP.overrideSprite = r55;
        }
        else
        if (pictureNumber == 56)
        {
            RecipeP.overrideSprite = r56;
        }
        else
        if (pictureNumber == 57)
        {
            RecipeP.overrideSprite = r57;
        }
        else
        if (pictureNumber == 58)
        {
            RecipeP.overrideSprite = r58;
        }
        else
        if (pictureNumber == 59)
        {
            RecipeP.overrideSprite = r59;
        }
        else
        if (pictureNumber == 60)
        {
            RecipeP.overrideSprite = r60;
            admob.Admob.Instance().showInterstitial();
        }
        else
        if (pictureNumber == 61)
        {
            RecipeP.overrideSprite = r61;
            admob.Admob.Instance().loadInterstitial();
        }
        else
        if (pictureNumber == 62)
        {
            RecipeP.overrideSprite = r62;
        }
        else
        if (pictureNumber == 63)
        {
            RecipeP.overrideSprite = r63;
        }
        else
        if (pictureNumber == 64)
        {
            RecipeP.overrideSprite = r64;
        }
        else
        if (pictureNumber == 65)
        {
            RecipeP.overrideSprite = r65;
        }
        else
        if (pictureNumber == 66)
        {
            RecipeP.overrideSprite = r66;
        }
        else
        if (pictureNumber == 67)
        {
            RecipeP.overrideSprite = r67;
        }
        else
        if (pictureNumber == 68)
        {
            RecipeP.overrideSprite = r68;
        }
        else
        if (pictureNumber == 69)
        {
            RecipeP.overrideSprite = r69;
        }
        else
        if (pictureNumber == 70)
        {
            RecipeP.overrideSprite = r70;
        }
        else
        if (pictureNumber == 71)
        {
            RecipeP.overrideSprite = r71;
            // From here on the show falls on page 71 and the request on page 72, and the next
            // pairs keep that offset at 81/82 and 91/92.
            admob.Admob.Instance().showInterstitial();
        }
        else
        if (pictureNumber == 72)
        {
            RecipeP.overrideSprite = r72;
            admob.Admob.Instance().loadInterstitial();
        }
        else
        if (pictureNumber == 73)
        {
            RecipeP.overrideSprite = r73;
        }
        else
        if (pictureNumber == 74)
        {
            RecipeP.overrideSprite = r74;
        }
        else
        if (pictureNumber == 75)
        {
            RecipeP.overrideSprite = r75;
        }
        else
        if (pictureNumber == 76)
        {
            RecipeP.overrideSprite = r76;
        }
        else
        if (pictureNumber == 77)
        {
            RecipeP.overrideSprite = r77;
        }
        else
        if (pictureNumber == 78)
        {
            RecipeP.overrideSprite = r78;
        }
        else
        if (pictureNumber == 79)
        {
            RecipeP.overrideSprite = r79;
        }
        else
        if (pictureNumber == 80)
        {
            RecipeP.overrideSprite = r80;
        }
        else
        if (pictureNumber == 81)
        {
            RecipeP.overrideSprite = r81;
            admob.Admob.Instance().showInterstitial();
        }
        else
        if (pictureNumber == 82)
        {
            RecipeP.overrideSprite = r82;
            admob.Admob.Instance().loadInterstitial();
        }
        else
        if (pictureNumber == 83)
        {
            RecipeP.overrideSprite = r83;
        }
        else
        if (pictureNumber == 84)
        {
            RecipeP.overrideSprite = r84;
        }
        else
        if (pictureNumber == 85)
        {
            RecipeP.overrideSprite = r85;
        }
        else
        if (pictureNumber == 86)
        {
            RecipeP.overrideSprite = r86;
        }
        else
        if (pictureNumber == 87)
        {
            RecipeP.overrideSprite = r87;
        }
        else
        if (pictureNumber == 88)
        {
            RecipeP.overrideSprite = r88;
        }
        else
        if (pictureNumber == 89)
        {
            RecipeP.overrideSprite = r89;
        }
        else
        if (pictureNumber == 90)
        {
            RecipeP.overrideSprite = r90;
        }
        else
        if (pictureNumber == 91)
        {
            RecipeP.overrideSprite = r91;
            admob.Admob.Instance().showInterstitial();
        }
        else
        if (pictureNumber == 92)
        {
            RecipeP.overrideSprite = r92;
            admob.Admob.Instance().loadInterstitial();
        }
        else
        if (pictureNumber == 93)
        {
            RecipeP.overrideSprite = r93;
        }
        else
        if (pictureNumber == 94)
        {
            RecipeP.overrideSprite = r94;
        }
        else
        if (pictureNumber == 95)
        {
            RecipeP.overrideSprite = r95;
        }
        else
        if (pictureNumber == 96)
        {
            RecipeP.overrideSprite = r96;
        }
        else
        if (pictureNumber == 97)
        {
            RecipeP.overrideSprite = r97;
        }
        else
        if (pictureNumber == 98)
        {
            RecipeP.overrideSprite = r98;
        }
        else
        if (pictureNumber == 99)
        {
            RecipeP.overrideSprite = r99;
        }
        else
        if (pictureNumber == 100)
        {
            RecipeP.overrideSprite = r100;
        }
        else
        if (pictureNumber == 101)
        {
            RecipeP.overrideSprite = r101;
        }
        else
        if (pictureNumber == 102)
        {
            RecipeP.overrideSprite = r102;
            // The last two pairs sit at pages 102/103 and 112/113.
            admob.Admob.Instance().showInterstitial();
        }
        else
        if (pictureNumber == 103)
        {
            RecipeP.overrideSprite = r103;
            admob.Admob.Instance().loadInterstitial();
        }
        else
        if (pictureNumber == 104)
        {
            RecipeP.overrideSprite = r104;
        }
        else
        if (pictureNumber == 105)
        {
            RecipeP.overrideSprite = r105;
        }
        else
        if (pictureNumber == 106)
        {
            RecipeP.overrideSprite = r106;
        }
        else
        if (pictureNumber == 107)
        {
            RecipeP.overrideSprite = r107;
        }
        else
        if (pictureNumber == 108)
        {
            RecipeP.overrideSprite = r108;
        }
        else
        if (pictureNumber == 109)
        {
            RecipeP.overrideSprite = r109;
        }
        else
        if (pictureNumber == 110)
        {
            RecipeP.overrideSprite = r110;
        }
        else
        if (pictureNumber == 111)
        {
            RecipeP.overrideSprite = r111;
        }
        else
        if (pictureNumber == 112)
        {
            RecipeP.overrideSprite = r112;
            admob.Admob.Instance().showInterstitial();
        }
        else
        if (pictureNumber == 113)
        {
            RecipeP.overrideSprite = r113;
            admob.Admob.Instance().loadInterstitial();
        }
        else
        if (pictureNumber == 114)
        {
            // Last page, with no ad call; ForwardsButton disables forward at this value, so the
            // counter does not step past it.
            RecipeP.overrideSprite = r114;
        }
    }

    /// <summary>
    /// Sets the opening button state and prepares ads. initAdmob comes first, so the banner and
    /// interstitial calls act on a plugin that has been set up.
    /// </summary>
    void Start()
    {

        // Only the back button is set here. The forward button keeps its scene state, and no
        // picture is chosen because ImageCheck is not called.
        if (pictureNumber == 1)
        {
            backButton.enabled = false;
            backButton.image.overrideSprite = blank;
        }

        // Registers the two ad unit ids with the plugin.
        admob.Admob.Instance().initAdmob("YOUR_AD_UNIT_ID_1", "YOUR_AD_UNIT_ID_2");
        // Places a medium-rectangle banner at the bottom centre under the name defaultBanner.
        admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.BOTTOM_CENTER, 5, "defaultBanner");
        // Preloads an interstitial, so the show on page 10 has one to display even if the viewer
        // did not pass through page 2.
        admob.Admob.Instance().loadInterstitial();
    }

    // Update is called once per frame
    void Update()
    {

    }
}
