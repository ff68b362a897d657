/*
 * Runs a two-page touch soundboard with timed ad messages. Start sets page 1 and launches the ad
 * coroutine. Each frame, Update slides the menu between x = 0 (page 1) and x = -1 (page 2) while a
 * transition flag is set, then hands off to menuCenter, which snaps the position and recolours the
 * two arrow buttons. The first touch either starts a slide, plays a click, or stops every clip
 * through stopAudio and plays the one matching the touched button. The fields page, transitionLeft
 * and transitionRight are shared by Update and menuCenter and hold the menu's state.
 */
using System;

[Serializable]
public partial class MainScript : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// page must be 1 before the first Update, because every slide and arrow branch tests it. The
    /// ad coroutine keeps running alongside the menu until it finishes or the object is disabled or
    /// destroyed.
    /// </summary>
    public virtual void Start()
    {
        this.page = 1;
        this.StartCoroutine(this.callInterstitial());
    }

    /// <summary>
    /// Update stops a slide at a threshold, not at the exact rest position, and the last Translate
    /// step can overshoot it. After a 0.05 s wait this snaps the menu to x = 0 or x = -1 for the
    /// current page. It also styles the arrows: the arrow with no page beyond it becomes white at
    /// alpha 0.04, and the other becomes opaque blue (0, 0, 1, 1). For any page value other than 1
    /// or 2 it changes nothing.
    /// </summary>
    public virtual System.Collections.IEnumerator menuCenter()
    {
        yield return new UnityEngine.WaitForSeconds(0.05f);
        if (this.page == 1)
        {
            this.menu.transform.position = new UnityEngine.Vector3(0f, 0f, 0f);
            // Color is a struct, so each channel is set on a copy and written back. Each step
            // re-reads the property, and after four steps the left arrow is (1, 1, 1, 0.04).
            UnityEngine.Color color = this.leftButton.color;
            color.a = 0.04f;
            this.leftButton.color = color;
            color = this.leftButton.color;
            color.r = 1f;
            this.leftButton.color = color;
            color = this.leftButton.color;
            color.g = 1f;
            this.leftButton.color = color;
            color = this.leftButton.color;
            color.b = 1f;
            this.leftButton.color = color;
            color = this.rightButton.color;
            color.a = 1f;
            this.rightButton.color = color;
            color = this.rightButton.color;
            color.r = 0f;
            this.rightButton.color = color;
            color = this.rightButton.color;
            color.g = 0f;
            this.rightButton.color = color;
            color = this.rightButton.color;
            color.b = 1f;
            this.rightButton.color = color;
        }
        else
        {
            if (this.page == 2)
            {
                // Page 2's rest position is one unit left of page 1's, matching the -0.99
                // threshold Update uses when sliding right.
                this.menu.transform.position = new UnityEngine.Vector3(-1f, 0f, 0f);
                UnityEngine.Color color = this.rightButton.color;
                color.a = 0.04f;
                this.rightButton.color = color;
                color = this.rightButton.color;
                color.r = 1f;
                this.rightButton.color = color;
                color = this.rightButton.color;
                color.g = 1f;
                this.rightButton.color = color;
                color = this.rightButton.color;
                color.b = 1f;
                this.rightButton.color = color;
                color = this.leftButton.color;
                color.a = 1f;
                this.leftButton.color = color;
                color = this.leftButton.color;
                color.r = 0f;
                this.leftButton.color = color;
                color = this.leftButton.color;
                color.g = 0f;
                this.leftButton.color = color;
                color = this.leftButton.color;
                color.b = 1f;
                this.leftButton.color = color;
            }
        }
    }

    public virtual void Update()
    {
        // This slides back toward page 1, moving in +x at 1.5 units per second. At 60 fps,
        // deltaTime is about 0.0167, so each frame moves about 0.025, and the one-unit trip takes
        // roughly 40 frames (about 0.67 s).
        if (this.transitionLeft == 1 && this.page == 2)
        {
            // The slide stops once x reaches -0.01 or more. The final step may leave x slightly
            // past 0, and menuCenter corrects that.
            if (this.menu.transform.position.x >= -0.01f)
            {
                this.page = 1;
                // The flag is cleared and page changed in the same frame, so neither slide block
                // runs again before menuCenter snaps the position.
                this.transitionLeft = 0;
                this.StartCoroutine(this.menuCenter());
            }
            else
            {
                this.menu.transform.Translate(UnityEngine.Time.deltaTime * 1.5f, 0f, 0f);
            }
        }

        // This mirrors the left slide: it moves in -x from page 1 until x reaches -0.99 or less,
        // then switches to page 2.
        if (this.transitionRight == 1 && this.page == 1)
        {
            if (this.menu.transform.position.x <= -0.99f)
            {
                this.page = 2;
                this.transitionRight = 0;
                this.StartCoroutine(this.menuCenter());
            }
            else
            {
                this.menu.transform.Translate(UnityEngine.Time.deltaTime * -1.5f, 0f, 0f);
            }
        }

        // Only the first touch is read, so other fingers are ignored. Every check below also
        // requires TouchPhase.Began, so holding or dragging a finger does nothing.
        if (UnityEngine.Input.touchCount > 0)
        {
            UnityEngine.Touch touch = UnityEngine.Input.touches[0];
            // Arrow taps are ignored while either flag is 1, so a second tap cannot start a slide
            // during another. On page 1 the left arrow has no page to move to and only plays the
            // click sound.
            if (touch.phase == UnityEngine.TouchPhase.Began && this.leftButton.HitTest(touch.position) &&
                this.transitionLeft == 0 && this.transitionRight == 0)
            {
                if (this.page == 1)
                {
                    this.click.Play();
                }
                else
                {
                    if (this.page == 2)
                    {
                        this.transitionLeft = 1;
                        this.swipe.Play();
                    }
                }
            }

            // The right arrow works the other way: it starts a slide only on page 1 and just
            // clicks on page 2.
            if (touch.phase == UnityEngine.TouchPhase.Began && this.rightButton.HitTest(touch.position) &&
                this.transitionLeft == 0 && this.transitionRight == 0)
            {
                if (this.page == 1)
                {
                    this.transitionRight = 1;
                    this.swipe.Play();
                }
                else
                {
                    if (this.page == 2)
                    {
                        this.click.Play();
                    }
                }
            }

            // Sound buttons are inactive while the menu is sliding. All 24 are tested on both
            // pages, so which ones can be hit depends on where each one currently sits on screen.
            if (this.transitionLeft == 0 && this.transitionRight == 0)
            {
                // The buttons are tested one after another, not as else-if branches. If one touch
                // hits several button rectangles, each match stops all clips before playing its
                // own, so only the last matching clip in this order keeps playing.
                if (touch.phase == UnityEngine.TouchPhase.Began && this.button1.HitTest(touch.position))
                {
                    // Stopping everything first keeps at most one clip playing after a tap.
                    this.stopAudio();
                    this.audio1.Play();
                }

                if (touch.phase == UnityEngine.TouchPhase.Began && this.button2.HitTest(touch.position))
                {
                    this.stopAudio();
                    this.audio2.Play();
                }

                if (touch.phase == UnityEngine.TouchPhase.Began && this.button3.HitTest(touch.position))
                {
                    this.stopAudio();
                    this.audio3.Play();
                }

                if (touch.phase == UnityEngine.TouchPhase.Began && this.button4.HitTest(touch.position))
                {
                    this.stopAudio();
                    this.audio4.Play();
                }

                if (touch.phase == UnityEngine.TouchPhase.Began && this.button5.HitTest(touch.position))
                {
                    this.stopAudio();
                    this.audio5.Play();
                }

                if (touch.phase == UnityEngine.TouchPhase.Began && this.button6.HitTest(touch.position))
                {
                    this.stopAudio();
                    this.audio6.Play();
                }

                if (touch.phase == UnityEngine.TouchPhase.Began && this.button7.HitTest(touch.position))
                {
                    this.stopAudio();
                    this.audio7.Play();
                }

                if (touch.phase == UnityEngine.TouchPhase.Began && this.button8.HitTest(touch.position))
                {
                    this.stopAudio();
                    this.audio8.Play();
                }

                if (touch.phase == UnityEngine.TouchPhase.Began && this.button9.HitTest(touch.position))
                {
                    this.stopAudio();
                    this.audio9.Play();
                }

                if (touch.phase == UnityEngine.TouchPhase.Began && this.button10.HitTest(touch.position))
                {
                    this.stopAudio();
                    this.audio10.Play();
                }

                if (touch.phase == UnityEngine.TouchPhase.Began && this.button11.HitTest(touch.position))
                {
                    this.stopAudio();
                    this.audio11.Play();
                }

                if (touch.phase == UnityEngine.TouchPhase.Began && this.button12.HitTest(touch.position))
                {
                    this.stopAudio();
                    this.audio12.Play();
                }

                if (touch.phase == UnityEngine.TouchPhase.Began && this.button13.HitTest(touch.position))
                {
                    this.stopAudio();
                    this.audio13.Play();
                }

                if (touch.phase == UnityEngine.TouchPhase.Began && this.button14.HitTest(touch.position))
                {
                    this.stopAudio();
                    this.audio14.Play();
                }

                if (touch.phase == UnityEngine.TouchPhase.Began && this.button15.HitTest(touch.position))
                {
                    this.stopAudio();
                    this.audio15.Play();
                }

                if (touch.phase == UnityEngine.TouchPhase.Began && this.button16.HitTest(touch.position))
                {
                    this.stopAudio();
                    this.audio16.Play();
                }

                if (touch.phase == UnityEngine.TouchPhase.Began && this.button17.HitTest(touch.position))
                {
                    this.stopAudio();
                    this.audio17.Play();
                }

                if (touch.phase == UnityEngine.TouchPhase.Began && this.button18.HitTest(touch.position))
                {
                    this.stopAudio();
                    this.audio18.Play();
                }

                if (touch.phase == UnityEngine.TouchPhase.Began && this.button19.HitTest(touch.position))
                {
                    this.stopAudio();
                    this.audio19.Play();
                }

                if (touch.phase == UnityEngine.TouchPhase.Began && this.button20.HitTest(touch.position))
                {
                    this.stopAudio();
                    this.audio20.Play();
                }

                if (touch.phase == UnityEngine.TouchPhase.Began && this.button21.HitTest(touch.position))
                {
                    this.stopAudio();
                    this.audio21.Play();
                }

                if (touch.phase == UnityEngine.TouchPhase.Began && this.button22.HitTest(touch.position))
                {
                    this.stopAudio();
                    this.audio22.Play();
                }

                if (touch.phase == UnityEngine.TouchPhase.Began && this.button23.HitTest(touch.position))
                {
                    this.stopAudio();
                    this.audio23.Play();
                }

                // The last sound button follows the same stop-then-play rule as the others.
                if (touch.phase == UnityEngine.TouchPhase.Began && this.button24.HitTest(touch.position))
                {
                    this.stopAudio();
                    this.audio24.Play();
                }
            }
        }
    }

    /// <summary>
    /// Stops all 24 sources whether or not they are playing. Update calls it before playing any
    /// clip. Stopping a source that is not playing has no effect.
    /// </summary>
    public virtual void stopAudio()
    {
        this.audio1.Stop();
        this.audio2.Stop();
        this.audio3.Stop();
        this.audio4.Stop();
        this.audio5.Stop();
        this.audio6.Stop();
        this.audio7.Stop();
        this.audio8.Stop();
        this.audio9.Stop();
        this.audio10.Stop();
        this.audio11.Stop();
        this.audio12.Stop();
        this.audio13.Stop();
        this.audio14.Stop();
        this.audio15.Stop();
        this.audio16.Stop();
        this.audio17.Stop();
        this.audio18.Stop();
        this.audio19.Stop();
        this.audio20.Stop();
        this.audio21.Stop();
        this.audio22.Stop();
        this.audio23.Stop();
        this.audio24.Stop();
    }

    /// <summary>
    /// Drives the ad handler by method name through SendMessage. By default, SendMessage logs an
    /// error if no component on that object has a matching method. It sends adCache, waits 10 s,
    /// then repeats adCall followed by adCache 20 times, with 30 s between rounds. The last adCall
    /// therefore comes at 10 + 19 × 30 = 580 s of scaled game time.
    /// </summary>
    public virtual System.Collections.IEnumerator callInterstitial()
    {
        // This cache request is sent before the first wait, so the handler has 10 s to prepare
        // before the first adCall.
        this.adHandler.SendMessage("adCache");
        yield return new UnityEngine.WaitForSeconds(10f);
        this.adHandler.SendMessage("adCall");
        // Each adCall is followed at once by adCache, which prepares the next round during the
        // following 30 s wait.
        this.adHandler.SendMessage("adCache");
        yield return new UnityEngine.WaitForSeconds(30f);
        this.adHandler.SendMessage("adCall");
        this.adHandler.SendMessage("adCache");
        yield return new UnityEngine.WaitForSeconds(30f);
        this.adHandler.SendMessage("adCall");
        this.adHandler.SendMessage("adCache");
        yield return new UnityEngine.WaitForSeconds(30f);
        this.adHandler.SendMessage("adCall");
        this.adHandler.SendMessage("adCache");
        yield return new UnityEngine.WaitForSeconds(30f);
        this.adHandler.SendMessage("adCall");
        this.adHandler.SendMessage("adCache");
        yield return new UnityEngine.WaitForSeconds(30f);
        this.adHandler.SendMessage("adCall");
        this.adHandler.SendMessage("adCache");
        yield return new UnityEngine.WaitForSeconds(30f);
        this.adHandler.SendMessage("adCall");
        this.adHandler.SendMessage("adCache");
        yield return new UnityEngine.WaitForSeconds(30f);
        this.adHandler.SendMessage("adCall");
        this.adHandler.SendMessage("adCache");
        yield return new UnityEngine.WaitForSeconds(30f);
        this.adHandler.SendMessage("adCall");
        this.adHandler.SendMessage("adCache");
        yield return new UnityEngine.WaitForSeconds(30f);
        this.adHandler.SendMessage("adCall");
        this.adHandler.SendMessage("adCache");
        yield return new UnityEngine.WaitForSeconds(30f);
        this.adHandler.SendMessage("adCall");
        this.adHandler.SendMessage("adCache");
        yield return new UnityEngine.WaitForSeconds(30f);
        this.adHandler.SendMessage("adCall");
        this.adHandler.SendMessage("adCache");
        yield return new UnityEngine.WaitForSeconds(30f);
        this.adHandler.SendMessage("adCall");
        this.adHandler.SendMessage("adCache");
        yield return new UnityEngine.WaitForSeconds(30f);
        this.adHandler.SendMessage("adCall");
        this.adHandler.SendMessage("adCache");
        yield return new UnityEngine.WaitForSeconds(30f);
        this.adHandler.SendMessage("adCall");
        this.adHandler.SendMessage("adCache");
        yield return new UnityEngine.WaitForSeconds(30f);
        this.adHandler.SendMessage("adCall");
        this.adHandler.SendMessage("adCache");
        yield return new UnityEngine.WaitForSeconds(30f);
        this.adHandler.SendMessage("adCall");
        this.adHandler.SendMessage("adCache");
        yield return new UnityEngine.WaitForSeconds(30f);
        this.adHandler.SendMessage("adCall");
        this.adHandler.SendMessage("adCache");
        yield return new UnityEngine.WaitForSeconds(30f);
        this.adHandler.SendMessage("adCall");
        this.adHandler.SendMessage("adCache");
        yield return new UnityEngine.WaitForSeconds(30f);
        this.adHandler.SendMessage("adCall");
        // The coroutine ends after this final cache request, and no adCall is sent after it.
        this.adHandler.SendMessage("adCache");
    }

    public virtual void Main()
    {
    }
}
