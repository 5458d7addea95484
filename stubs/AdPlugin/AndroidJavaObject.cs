// Stands in for the engine's bridge to Java, here only to the game's Android ad plug-in, an ad service that
// is not rebuilt: "playintads" loads an interstitial, "isInterstitialLoaded" tells, "displayInterstitial"
// records the showing and uses it up.
namespace UnityEngine
{
    public class AndroidJavaObject
    {
        readonly string className;
        bool loaded;
        public AndroidJavaObject(string className, params object[] args) { this.className = className; }

        public void Call(string methodName, params object[] args)
        {
            if (methodName == "displayInterstitial" && !loaded) return;
            Host.Record(className + " " + methodName);
            loaded = methodName == "playintads";
        }

        public T Call<T>(string methodName, params object[] args) { return (T)(object)(methodName == "isInterstitialLoaded" && loaded); }
    }
}
