/*
 * Adds a Loaded handler to the dictionary's TipsText style, so each TextBlock using that style has
 * the first letter of its text upper-cased once it loads. The text comes from the block's first
 * Run when there is one, otherwise from TextBlock.Text, and the result goes back to the same
 * place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using ZentaNia.Core;

namespace ZentaNia.Tips
{
    public partial class TipsTextStyleEventSetter : ResourceDictionary
    {
        public TipsTextStyleEventSetter()
        {
            InitializeComponent();
            Style style=(this["TipsText"])as Style;
            Contract.IsNotNull(style);
            // The setter is added right after loading, before the style is applied anywhere; once
            // a style is in use it is sealed and its setters can no longer change.
            style.Setters.Add(new EventSetter(TextBlock.LoadedEvent, new RoutedEventHandler(TipsTextBlock_Loaded)));            
        }

        void TipsTextBlock_Loaded(object sender, RoutedEventArgs e)
        {
            Contract.IsNotNull(sender as TextBlock);

            ModifyText(sender as TextBlock);
        }

        static void ModifyText(TextBlock block)
        {            
            string text = block.Text;
            IEnumerable<Run> runs = block.Inlines.OfType<Run>();

            if (runs.Any())
            {
                text = GetRunText(runs.First());
            }
            if (string.IsNullOrEmpty(text))
            {
                return;
            }
            string firstChare = UpperFirstLetterIfNeed(text);
            if (string.IsNullOrEmpty(firstChare))
            {
                return;
            }
            // For example, "due soon" gives "D" + "ue soon". When the first letter is already
            // upper case, the helper returns an empty string and the text is left as it is.
            string resultText = firstChare + text.Substring(1, text.Length - 1);

            if (runs.Any())
            {
                BindRun.SetText(runs.First(), resultText);
            }
            else
            {
                block.Text = resultText;
            }           
        }

        private static string UpperFirstLetterIfNeed(string text)
        {
            if(string.IsNullOrEmpty(text))
            {
                return string.Empty;
            }
            char first=text.First();
            if (!Char.IsUpper(first))
            {
                return Char.ToUpper(first).ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// Prefers the text stored through BindRun and falls back to the Run's Text when that is
        /// null or empty.
        /// </summary>
        private static string GetRunText(Run run)
        {
            string text = BindRun.GetText(run);
            if (string.IsNullOrEmpty(text))
            {
                text = run.Text;
            }
            return text;
        }
    }
}
