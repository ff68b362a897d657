/// <summary>
/// The scene objects and state that MainScript reads. The host wires every object field.
/// </summary>
public partial class MainScript
{
    /// <summary>
    /// The tests expect this object's x position to be 0 on page 1 and -1 on page 2, so one page is
    /// one viewport width.
    /// </summary>
    public UnityEngine.GameObject menu;
    /// <summary>
    /// The tests read an AdHandler component from this object and expect one interstitial loaded
    /// after the first frame.
    /// </summary>
    public UnityEngine.GameObject adHandler;
    /// <summary>
    /// In the test scene taps at (50, 30) hit this arrow and taps at (750, 30) hit rightButton. An
    /// arrow is expected to be opaque blue where a move is possible and white at alpha 0.04 where
    /// it is not.
    /// </summary>
    public UnityEngine.GUITexture leftButton;
    public UnityEngine.GUITexture rightButton;
    /// <summary>
    /// The tests pair each buttonN with audioN. Buttons 1 to 12 sit on page 1 and 13 to 24 on page
    /// 2, in a grid of four columns and three rows.
    /// </summary>
    public UnityEngine.GUITexture button1;
    public UnityEngine.GUITexture button2;
    public UnityEngine.GUITexture button3;
    public UnityEngine.GUITexture button4;
    public UnityEngine.GUITexture button5;
    public UnityEngine.GUITexture button6;
    public UnityEngine.GUITexture button7;
    public UnityEngine.GUITexture button8;
    public UnityEngine.GUITexture button9;
    public UnityEngine.GUITexture button10;
    public UnityEngine.GUITexture button11;
    public UnityEngine.GUITexture button12;
    public UnityEngine.GUITexture button13;
    public UnityEngine.GUITexture button14;
    public UnityEngine.GUITexture button15;
    public UnityEngine.GUITexture button16;
    public UnityEngine.GUITexture button17;
    public UnityEngine.GUITexture button18;
    public UnityEngine.GUITexture button19;
    public UnityEngine.GUITexture button20;
    public UnityEngine.GUITexture button21;
    public UnityEngine.GUITexture button22;
    public UnityEngine.GUITexture button23;
    public UnityEngine.GUITexture button24;
    /// <summary>
    /// The tests expect click for an arrow tapped where the page cannot move and swipe for one that
    /// starts a slide.
    /// </summary>
    public UnityEngine.AudioSource click;
    public UnityEngine.AudioSource swipe;
    /// <summary>
    /// The tests find these by field name through reflection and expect exactly one of them playing
    /// after each sound tap.
    /// </summary>
    public UnityEngine.AudioSource audio1;
    public UnityEngine.AudioSource audio2;
    public UnityEngine.AudioSource audio3;
    public UnityEngine.AudioSource audio4;
    public UnityEngine.AudioSource audio5;
    public UnityEngine.AudioSource audio6;
    public UnityEngine.AudioSource audio7;
    public UnityEngine.AudioSource audio8;
    public UnityEngine.AudioSource audio9;
    public UnityEngine.AudioSource audio10;
    public UnityEngine.AudioSource audio11;
    public UnityEngine.AudioSource audio12;
    public UnityEngine.AudioSource audio13;
    public UnityEngine.AudioSource audio14;
    public UnityEngine.AudioSource audio15;
    public UnityEngine.AudioSource audio16;
    public UnityEngine.AudioSource audio17;
    public UnityEngine.AudioSource audio18;
    public UnityEngine.AudioSource audio19;
    public UnityEngine.AudioSource audio20;
    public UnityEngine.AudioSource audio21;
    public UnityEngine.AudioSource audio22;
    public UnityEngine.AudioSource audio23;
    public UnityEngine.AudioSource audio24;
    /// <summary>
    /// Starts at 1 and stays at 1 or 2 in the tests.
    /// </summary>
    public int page;
    public int transitionLeft;
    public int transitionRight;
}
