// Stand-in for UnityEngine.Analytics (Unity Analytics): nothing is sent; every call is recorded in
// memory as an event with its data.
using System.Collections.Generic;

namespace UnityEngine.Analytics
{
    public enum Gender { Male = 0, Female = 1, Unknown = 2 }

    /// <summary>
    /// Only Ok exists and every call returns it, while Unity's result can also report failures such
    /// as too many parameters or an uninitialized service.
    /// </summary>
    public enum AnalyticsResult { Ok = 0 }

    public static class Analytics
    {
        // Stand-in only: every call made, in order, as (event name, data).
        public static readonly List<(string name, Dictionary<string, object> data)> events
            = new List<(string, Dictionary<string, object>)>();

        public static AnalyticsResult CustomEvent(string customEventName, IDictionary<string, object> eventData)
        {
            return Record(customEventName, eventData == null ? new Dictionary<string, object>() : new Dictionary<string, object>(eventData));
        }

        public static AnalyticsResult Transaction(string productId, decimal amount, string currency, string receiptPurchaseData, string signature)
        {
            return Record("transaction", new Dictionary<string, object> {
                { "productId", productId }, { "amount", amount }, { "currency", currency },
                { "receipt", receiptPurchaseData }, { "signature", signature } });
        }

        public static AnalyticsResult SetUserGender(Gender gender)
        {
            return Record("userGender", new Dictionary<string, object> { { "gender", gender } });
        }

        public static AnalyticsResult SetUserBirthYear(int birthYear)
        {
            return Record("userBirthYear", new Dictionary<string, object> { { "birthYear", birthYear } });
        }

        static AnalyticsResult Record(string name, Dictionary<string, object> data)
        {
            events.Add((name, data));
            return AnalyticsResult.Ok;
        }
    }
}
