// A plain stand-in for the ad network's handler that the adHandler object carries: it loads and
// shows no real ad. adCache loads one interstitial; adCall shows the loaded one, if any, printing
// the game time in whole seconds and counting it.
public class AdHandler : UnityEngine.MonoBehaviour
{
    public bool loaded;
    public int shown;

    public virtual void adCache()
    {
        this.loaded = true;
    }

    public virtual void adCall()
    {
        if (this.loaded)
        {
            this.loaded = false;
            this.shown++;
            System.Console.WriteLine("interstitial shown at " + (int)UnityEngine.Time.time + " s");
        }
    }
}
