/*
 * Extension methods that append formatted text to a WPF InlineCollection, such as a TextBlock's
 * Inlines. Each wraps a Run in Bold or Italic or sets its Foreground, as requested.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Documents;

namespace ZentaNia.Views
{
    public static class InlineCollectionExt
    {
        public static void AddBoldText(this InlineCollection inCol, String text)
        {
            Inline inline = new Bold(new Run(text));
            inCol.Add(inline);
        }

        public static void AddItalicText(this InlineCollection inCol, String text)
        {
            Inline inline = new Italic(new Run(text));
            inCol.Add(inline);
        }

        public static void AddColorText(this InlineCollection inCol, String text, Brush brush, bool isTextBold)
        {
            // Foreground is set on the Run itself, so the color still applies inside Bold.
            if (isTextBold)
            {
                inCol.Add(new Bold(new Run(text) { Foreground = brush }));
            }
            else
            {
                inCol.Add(new Run(text) { Foreground = brush });
            }
        }

        public static void AddBreak(this InlineCollection inCol)
        {
            inCol.Add(new LineBreak());
        }

        public static void AddTextInQuotes(this InlineCollection inCol, string text, bool isTextBold)
        {
            // InlineCollection.Add(string) appends a plain Run, so the « and » marks stay unstyled
            // even when the text between them is bold.
            inCol.Add("«");
            if (isTextBold)
                inCol.AddBoldText(text);
            else
                inCol.Add(text);
            inCol.Add("»");
        }

        public static void AddColorTextInQuotes(this InlineCollection inCol, string text, Brush brush, bool isTextBold)
        {
            // The quote marks keep the inherited foreground, and only the inner text takes the
            // brush.
            inCol.Add("«");
            inCol.AddColorText(text, brush, isTextBold);
            inCol.Add("»");
        }

        /// <summary>
        /// Gives the same result as AddColorText with Brushes.Red.
        /// </summary>
        public static void AddRedText(this InlineCollection inCol, String text, bool isTextBold)
        {
            if (isTextBold)
            {
                inCol.Add(new Bold(new Run(text) { Foreground = Brushes.Red }));
            }
            else
            {
                inCol.Add(new Run(text) { Foreground = Brushes.Red });
            }
        }
    }
}
