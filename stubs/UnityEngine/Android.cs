// Stand-in for UnityEngine.AndroidJavaObject/AndroidJavaClass: the device's Java side. Each call the
// game makes on the activity is answered as its callback expects, by SendMessage (next frame, as
// UnitySendMessage arrives) to the objects whose script has the callback. Billing answers that the
// purchase failed; the device runs no other app of the maker and its clock was not changed.
// RestartGame ends the game as a restart ends the process: without OnApplicationQuit.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        public AndroidJavaObject(string className, params object[] args) { this.className = className; }
        internal readonly string className;

        public void Call(string methodName, params object[] args)
        {
            Debug.Log("[Android] " + className + "." + methodName + "(" + string.Join(", ", args ?? new object[0]) + ")");
            if (AndroidDevice.Answers.TryGetValue(methodName, out var answer))
                answer(args != null && args.Length > 0 ? args[0] as string : null);
        }
        public T Call<T>(string methodName, params object[] args) { Call(methodName, args); return default; }
        public void CallStatic(string methodName, params object[] args) => Call(methodName, args);
        public T CallStatic<T>(string methodName, params object[] args) => Call<T>(methodName, args);
        public T Get<T>(string fieldName) => GetStatic<T>(fieldName);
        public void Set<T>(string fieldName, T value) { }
        public T GetStatic<T>(string fieldName) =>
            typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject(className + "." + fieldName) : default;
        public void SetStatic<T>(string fieldName, T value) { }
        public override string ToString() => className;
        public void Dispose() { }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }

    /// <summary>Java method name -> the answer the activity sends back.</summary>
    static class AndroidDevice
    {
        internal static readonly Dictionary<string, Action<string>> Answers = new Dictionary<string, Action<string>>
        {
            // MyLicense.SetDeviceInfo: androidVersion/phone/versionCode/versionName/GMT/model/package.
            // No phone number on this device: the code then uses SystemInfo.deviceUniqueIdentifier.
            ["GetVersion"] = _ => Reply("MyLicense", "SetDeviceInfo",
                string.Join("/", "9", "", "215", "1.115", Gmt(), SystemInfo.deviceModel, Application.identifier)),
            // MyCheckTimeCheat.CheckTimeCheat: anything but "CHEAT" means the clock is as set by the network.
            ["CheckTimeChange"] = _ => Reply("MyCheckTimeCheat", "CheckTimeCheat", "OK"),
            // MyInHouse: the package's own name back means it is not installed ("installed..." if it were).
            ["isPackageExisted"] = package => Reply("MyInHouse", "CheckPackage_Call_From_AndroidLib", package),
            // Billing: the purchase fails; the success callbacks (BuyProduct_Android, BuyProductTStore) never come.
            ["IAP_BuyItem"] = product => Reply("MyAndroidPlugin", "ResultFromAndroid", "IAP_BuyItem FAIL " + product),
            ["UnityCall_OneStoreIAP"] = product => Reply("MyAndroidPlugin", "ResultFromAndroid", "OneStoreIAP FAIL " + product),
            ["RestartGame"] = _ => { Engine.Restarting = true; Application.Quit(); },
        };

        static string Gmt()
        {
            var off = TimeZoneInfo.Local.GetUtcOffset(DateTime.Now);
            return (off < TimeSpan.Zero ? "-" : "+") + off.ToString("hh\\:mm");
        }

        static void Reply(string script, string method, string arg) => Engine.Post(() =>
        {
            foreach (var b in Engine.behaviours.Where(b => b.GetType().Name == script && !b.m_Destroyed).ToArray())
                b.gameObject.SendMessage(method, arg);
        });
    }
}
