/*
 * Loads a named flow document and fills in its placeholders: each dictionary key names an inline,
 * and that inline's text is set to the value. The search covers the inlines of top-level
 * paragraphs and, one level down, inlines inside spans such as hyperlinks. It takes the first
 * match, with top-level inlines checked before span contents.
 */
using ZentaNia.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Documents;

namespace ZentaNia.Elements
{
    static class SMResourcesExtension
    {
        private static Inline FindChildByName(FlowDocument fd, string p)
        {
            return fd.Blocks.OfType<Paragraph>().Select(x => 
                FindChildByName(x,p)
                ).FirstOrDefault(x => x != null);
        }
        private static Inline FindChildByName(Paragraph x, string p)
        {
            return x.Inlines.Concat(
                    x.Inlines.OfType<Span>().SelectMany(
                        y => y.Inlines))
                   .FirstOrDefault(z => z.Name == p);
        }
        /// <summary>
        /// The as cast yields null when x is missing or is not a T.
        /// </summary>
        private static void TryCall<T>(object x, Action<T> act) where T:class
        {
            (x as T).With(act);
        }
        public static FlowDocument LoadFlowDocumentAndReplace(this ISMResources ir, string docid, Dictionary<string,string> replacement)
        {
            Contract.IsNotNull(ir);
            Contract.IsNotNull(replacement);
            Contract.IsNotEmpty(docid);
            var fd = ir.LoadFlowDocument(docid);
            foreach (var kvp in replacement)
            {
                var span = FindChildByName(fd, kvp.Key);
                // A Run gets its Text replaced. A Hyperlink has its content replaced by one new
                // Run, so its text becomes the value while its own properties, such as Tag, stay.
                TryCall<Run>(span, r => r.Text = kvp.Value);
                TryCall<Hyperlink>(span, h =>
                {
                    h.Inlines.Clear();
                    h.Inlines.Add(new Run(kvp.Value));
                });
            }
            return fd;
        }
        /// <summary>
        /// Convenience overload for a single placeholder, e.g. key "link2" and a folder path.
        /// </summary>
        public static FlowDocument LoadFlowDocumentAndReplace(this ISMResources ir, string docid, string key, string val)
        {
            return LoadFlowDocumentAndReplace(ir,docid,new Dictionary<string,string>{
                {key, val}
            });
        }
    }
}
