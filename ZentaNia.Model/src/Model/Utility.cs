/*
 * Provides helpers that copy values between model objects and data-layer collections, dictionaries
 * and timelines. The collection syncs first work out which items to remove and add, then remove
 * before adding. A getter that throws NotSupportedException turns the sync into a no-op. Keys with
 * the system prefix are system tags, which SaveUserTags never removes. LoadCosts and SaveCosts
 * convert between a timeline's change points and an ordered list of cost entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PPMObjects;
using System.Xml;
using System.Diagnostics;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
namespace ZentaNia.Model
{
    public static class Utility
    {
        public static bool IsUserTag(this string p)
        {
            // Any key that does not start with the system prefix counts as a user tag. A null
            // string throws.
            return !p.StartsWith(SystemTagPrefix);
        }
        public static void FillModelColl<TD, TM>(this IEnumerable<TD> datacol,
            ICollection<TM> modelcol, Func<TD, TM> data2model)
        {
            // The target is cleared first, so it ends up holding only the mapped items of datacol,
            // in its order.
            modelcol.Clear();
            foreach (var item in datacol)
                modelcol.Add(data2model(item));
        }

        public static void ApplyCollectionChanges<T>(Func<ICollection<T>> dataColGetter, ICollection<T> modelColl)
        {
            // Uses Equals for matching and an identity conversion, since both collections share
            // one element type.
            ApplyCollectionChanges<T, T>(dataColGetter, modelColl, (x, y) => x.Equals(y), x => x);
        }

        public static void ApplyCollectionChanges<T1, T2>(Func<ICollection<T1>> dataColGetter, ICollection<T2> modelColl,
            Func<T1, T2, bool> equality, Func<T2, T1> convert)
        {

            ICollection<T1> dataCol = null;
            try
            {
                dataCol = dataColGetter();
            }
            catch (NotSupportedException) { }
            // A getter that throws NotSupportedException or returns null leaves the data
            // collection untouched.
            if (dataCol == null)
                return;

            // Both lists are built before either collection changes. For example, data {a,b} and
            // model {b,c} delete a and add c, leaving {b,c}.
            var toAdd = modelColl.Where(x => !dataCol.Any(y => equality(y, x))).ToArray();
            var toDel = dataCol.Where(x => !modelColl.Any(y => equality(x, y))).ToArray();
            foreach (var item in toDel)
                dataCol.Remove(item);

            foreach (var item in toAdd)
                dataCol.Add(convert(item));
        }

        public static void SaveAttachments(Func<IAttachmentsCollection> iAttachmentsCollectionGetter, ObservableCollection<Attachment> Attachments)
        {
            IAttachmentsCollection ac = null;
            try
            {
                ac = iAttachmentsCollectionGetter();
            }
            catch (NotSupportedException)
            {
                return; //Operation was not supported
            }
            // The target is rebuilt from scratch. Each attachment not yet accepted is accepted
            // first, then added by SubPath with its Name copied.
            ac.Clear();
            foreach (var item in Attachments)
            {
                if (!item.Accepted)
                    item.Accept();
                ac.Add(item.SubPath).Name = item.Name;
            }
        }

        public static void SaveUserTags(this IDictionary<string,string> iDictionary, IDictionary<string,string> ModelUserTags)
        {
            // Only user tags missing from the model are removed, so system tags survive. For
            // example, data {x:1, y:2, @$s:9} and model {x:1, y:3, z:4} remove nothing, add z and
            // change y to 3.
            var toRemove = iDictionary.Keys.Where(x => IsUserTag(x) && !ModelUserTags.Keys.Any(y => y == x)).ToArray();
            var toAdd = ModelUserTags.Keys.Where(x => !iDictionary.Keys.Any(y => y == x)).ToArray();
            var toChange = iDictionary.Keys.Where(x => ModelUserTags.Keys.Any(y => y == x && iDictionary[x] != ModelUserTags[y])).ToArray();
            foreach (var item in toRemove)
                iDictionary.Remove(item);
            foreach (var item in toAdd)
                iDictionary.Add(item, ModelUserTags[item]);
            foreach (var item in toChange)
                iDictionary[item] = ModelUserTags[item];
        }

        private const String SystemTagPrefix = "@$";

        internal static String SystemTag(String p)
        {
            return SystemTagPrefix + p;
        }

        public static String GetSystemTag(this IHasProperties props, String SysTagName)
        {
            var tag = SystemTag(SysTagName);
            return TryGetValue(props.Properties, tag);
        }


        public static void SetSystemTag(this IHasProperties props, String SysTagName, String Value)
        {
            Trace.WriteLine("Setting Tag " + SysTagName + " = " + Value);
            var tag = SystemTag(SysTagName);
            // The indexer adds the tag or overwrites an existing value.
            props.Properties[tag] = Value;
        }

        public static void LoadCosts(ITimeline<RegularCostEntry> iTimeline, WorkerCost CostEntries)
        {
            CostEntries.Clear();
            // An empty timeline leaves the list empty.
            if (!iTimeline.ChangePoints.Any())
                return;


            // Each change point becomes one entry that starts at that date and carries the cost
            // and period in effect there.
            foreach (var changeDate in iTimeline.ChangePoints)
            {
                RegularCostEntry e = iTimeline[changeDate];
                CostEntries.Add(new CostChangeEntry()
                {
                    From = changeDate,
                    Value = e.Cost,
                    Range = CostChangeEntry.FromSpan(e.Period),
                });
            }

        }

        public static void SaveCosts(ITimeline<RegularCostEntry> iTimeline, WorkerCost CostEntries)
        {
            // An empty list writes one zero-cost, one-day-period entry over the open range from
            // null to null.
            if (CostEntries.Count <= 0)
            {
                iTimeline.SetValue4Range(null, null, new RegularCostEntry() { Period = TimeSpan.FromDays(1), Cost = 0 });
                return;
            }
            // Each entry holds from its own date up to the next entry's date. For example, cost 10
            // from day 1 and cost 12 from day 60 write 10 over days 1 to 60.
            for (int i = 0; i < CostEntries.Count - 1; i++)
            {
                var item = CostEntries[i];
                var next = CostEntries[i + 1];
                iTimeline.SetValue4Range(item.From, next.From, new RegularCostEntry() { Cost = item.Value, Period = CostChangeEntry.FromRange(item.Range) });
            }

            {
                // The last entry's range is left open at the end, so its cost runs on after its
                // date.
                var item = CostEntries[CostEntries.Count - 1];
                iTimeline.SetValue4Range(item.From, null, new RegularCostEntry() { Cost = item.Value, Period = CostChangeEntry.FromRange(item.Range) });
            }
        }

        public static String TryGetValue(this IDictionary<String, String> d, String k)
        {
            String result;
            if (d.TryGetValue(k, out result))
                return result;
            // A missing key gives an empty string rather than throwing.
            return String.Empty;
        }

        public static T TryGet<T>(Func<T> getter)
            where T:class
        {
            try
            {
                return getter();
            }
            catch (NotImplementedException) { }
            catch (NotSupportedException) { }
            // Only NotImplementedException and NotSupportedException become null. Any other
            // exception propagates.
            return null;
        }

        public static DateTime ToXmlDateTime(this String p, DateTime defaultVal)
        {
            if (String.IsNullOrEmpty(p))
                return defaultVal;
            // Null or empty text gives the default. Other text is parsed with Unspecified mode,
            // and malformed text throws FormatException.
            return XmlConvert.ToDateTime(p, XmlDateTimeSerializationMode.Unspecified);
        }


    }
}
