// Stand-ins for Unity Ads, the Facebook SDK and the store's billing. No ad, sign-in, share or
// payment service is reached: each answers here as set out below, and only a test's own call
// changes that answer.
using System;
using System.Collections.Generic;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    // An ad is ready once Initialize has run, and a shown ad is watched to the end.
    public static class Advertisement
    {
        static bool _initialized;
        public static bool testAdReady = true;
        public static ShowResult testResult = ShowResult.Finished;

        public static void Initialize(string gameId)
        {
            _initialized = true;
        }

        public static bool IsReady(string placementId)
        {
            return _initialized && testAdReady;
        }

        public static void Show(string placementId, ShowOptions options)
        {
            options.resultCallback(testResult);
        }

        internal static void Reset()
        {
            _initialized = false;
            testAdReady = true;
            testResult = ShowResult.Finished;
        }
    }
}

namespace UnityEngine.Purchasing
{
    // The store answers that nothing was bought.
    public static class Store
    {
        internal static readonly List<string> bought = new List<string>();

        public static string[] RestoreTransactions()
        {
            return bought.ToArray();
        }

        public static void TestMarkBought(string productId)
        {
            bought.Add(productId);
        }
    }
}

namespace Facebook.MiniJSON
{
    // Pay.cs imports this namespace; nothing in it is called.
    static class Json
    {
    }
}

namespace Facebook.Unity
{
    public delegate void InitDelegate();
    public delegate void HideUnityDelegate(bool isUnityShown);
    public delegate void FacebookDelegate<T>(T result) where T : IResult;

    public interface IResult
    {
        string RawResult { get; }
    }

    public interface ILoginResult : IResult
    {
    }

    public interface IShareResult : IResult
    {
    }

    public interface IPayResult : IResult
    {
    }

    class Result : ILoginResult, IShareResult, IPayResult
    {
        public string RawResult { get; set; }
    }

    // Init and a log-in succeed; a share is posted; a payment is cancelled.
    public static class FB
    {
        public static bool IsInitialized { get; private set; }
        public static bool IsLoggedIn { get; private set; }
        public static bool testDeclineLogIn;

        public static void Init(InitDelegate onInitComplete, HideUnityDelegate onHideUnity, string authResponse)
        {
            IsInitialized = true;
            onInitComplete();
        }

        public static void LogInWithReadPermissions(IEnumerable<string> permissions, FacebookDelegate<ILoginResult> callback)
        {
            IsLoggedIn = !testDeclineLogIn;
            callback(new Result { RawResult = IsLoggedIn ? "{\"granted_permissions\":\"" + string.Join(",", permissions) + "\"}" : "{\"cancelled\":true}" });
        }

        public static void ShareLink(Uri contentURL, string contentTitle, string contentDescription, Uri photoURL, FacebookDelegate<IShareResult> callback)
        {
            callback(new Result { RawResult = "{\"postId\":\"1\",\"link\":\"" + contentURL + "\"}" });
        }

        internal static void Reset()
        {
            IsInitialized = IsLoggedIn = testDeclineLogIn = false;
        }

        public static class Canvas
        {
            public static void Pay(string product, string action, int quantity, int? quantityMin, int? quantityMax, string requestId, string pricepointId, string testCurrency, FacebookDelegate<IPayResult> callback)
            {
                callback(new Result { RawResult = "{\"cancelled\":true,\"product\":\"" + product + "\",\"quantity\":" + quantity + "}" });
            }
        }
    }
}

namespace Facebook.Unity.Example
{
    using UnityEngine;

    // The base of the SDK example's menus: GetGui draws the menu on each OnGUI.
    public abstract class MenuBase : MonoBehaviour
    {
        protected IResult LastResult { get; private set; }

        protected abstract void GetGui();

        void OnGUI()
        {
            GetGui();
        }

        protected void LabelAndTextField(string label, ref string text)
        {
            GUILayout.Label(label);
            text = GUILayout.TextField(text);
        }

        protected bool Button(string label)
        {
            return GUILayout.Button(label);
        }

        protected void HandleResult(IResult result)
        {
            LastResult = result;
            Debug.Log(result.RawResult);
        }
    }
}
