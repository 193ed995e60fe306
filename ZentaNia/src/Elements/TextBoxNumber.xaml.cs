/*
 * A numeric input control wraps the inner TextBox1, whose raw text is bound two-way to the
 * control's own Text dependency property through a DoubleRangeRule. As a result, Text only takes
 * input that parses and lies within Min..Max, while OriginalText keeps whatever was typed. Each
 * edit passes through TextBox1_TextChanged, which swaps a foreign decimal separator for the
 * culture's one, strips characters that cannot form a number and then raises the bubbling
 * TextChanged event. The binding is made on Loaded, so UpdateText and UpdateValidatorMinMax do
 * nothing before then.
 */
using System;
using System.Threading;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Globalization;
using ZentaNia.Core;
using ZentaNia.Calculation;
using System.Linq;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace ZentaNia.Elements
{
    /// <summary>
    /// Interaction logic for TextBoxNumber.xaml
    /// </summary>
    public partial class TextBoxNumber : UserControl, INotifyPropertyChanged
    {
        #region Fields

        /// <summary>
        /// Read anew on each access from the current thread's culture, taking the first character
        /// of its decimal separator, e.g. ',' for a culture that writes 2134,45.
        /// </summary>
        public static char CurrentSeparator
        {
            get { return Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator[0]; }
        }

        /// <summary>
        /// Computed once, when the type is initialised, from the culture at that moment: with ','
        /// as separator this is { '.' }, with '.' it is { ',' }.
        /// </summary>
        public static readonly char[] InvalidSeparators = new[] { '.', ',' }.Where(c => c!= CurrentSeparator).ToArray();

        /// <summary>
        /// Shoud be editor for real number or not.
        /// <remarks>
        /// Value=2134 : IsFractional=true;FracDigits=-1;   = 2134
        /// <br/>
        /// Value=2134 : IsFractional=false;FracDigits=-1;  = 2134
        /// <br/>
        /// Value=2134,453 : IsFractional=true; = 2134.453
        /// <br/>
        /// Value=2134,453 : IsFractional=true;FracDigits=2;  = 2134.45
        /// </remarks>
        /// </summary>
        /// <see cref="Value"/>
        /// <see cref="FracDigits"/>
        private bool _isFractional = true;

        /// <summary>
        /// Count of numbers after separator.
        /// <remarks>
        /// Value=2134,453 : IsFractional=true;FracDigits=2; Value = 2134,45
        /// </remarks>
        /// </summary>
        /// <see cref="IsFractional"/>
        /// <see cref="Value"/>
        private int _FracDigits = -1;
        /// <summary>
        /// When false, the filtering in TextBox1_TextChanged drops every separator, leaving only an
        /// optional leading minus and digits.
        /// </summary>
        public bool IsFractional
        {
            get { return _isFractional; }
            set { _isFractional = value; }
        }
        /// <summary>
        /// -1 means FormatValue applies no rounding.
        /// </summary>
        public int FracDigits
        {
            get { return _FracDigits; }
            set
            {
                // Contract.InRange checks the value against -1..17 before the field is stored.
                Contract.InRange(value, -1, 17);
                _FracDigits = value;
            }
        }

        #endregion Fields

        #region DependencyProperty

        #region TextProperty
        /// <summary>
        /// The "0" default lets Value parse before any input arrives.
        /// </summary>
        public static DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(TextBoxNumber), new PropertyMetadata("0"));
        #endregion TextProperty

        #region TextChangedEvent
        /// <summary>
        /// Raised by TextBox1_TextChanged at the end of each edit it handles, whether or not the
        /// text was rewritten.
        /// </summary>
        public static readonly RoutedEvent TextChangedEvent = EventManager.RegisterRoutedEvent(
        "TextChanged", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(TextBoxNumber));


        // Provide CLR accessors for the event 
        public event RoutedEventHandler TextChanged
        {
            add { AddHandler(TextChangedEvent, value); }
            remove { RemoveHandler(TextChangedEvent, value); }
        }
        #endregion TextChangedEvent

        #region MinProperty

        /// <summary>
        /// With Max defaulting to double.MaxValue, the accepted range is unbounded until either is
        /// set.
        /// </summary>
        public static readonly DependencyProperty MinProperty = DependencyProperty.Register(
            "Min",
            typeof(double),
            typeof(TextBoxNumber),
            new PropertyMetadata(double.MinValue, OnMinimumChanged));
        public double Min
        {
            get
            {
                return (double)GetValue(MinProperty);
            }
            set
            {
                SetValue(MinProperty, value);
            }
        }
        /// <summary>
        /// Pushes the new bound into the existing validation rule and revalidates the current text.
        /// </summary>
        private static void OnMinimumChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            TextBoxNumber textBoxNumber = d as TextBoxNumber;

            textBoxNumber.UpdateValidatorMinMax();
        }
        #endregion MinProperty

        #region MaxProperty

        public static readonly DependencyProperty MaxProperty = DependencyProperty.Register(
            "Max",
            typeof(double),
            typeof(TextBoxNumber),
            new PropertyMetadata(double.MaxValue, OnMaximumChanged));
        public double Max
        {
            get
            {
                return (double)GetValue(MaxProperty);
            }
            set
            {
                SetValue(MaxProperty, value);
            }
        }
        private static void OnMaximumChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as TextBoxNumber).UpdateValidatorMinMax();
        }
        #endregion MaxProperty

        #endregion DependencyProperty

        #region Properity

        public int MaxLength
        {
            get
            {
                return TextBox1.MaxLength;
            }

            set
            {
                TextBox1.MaxLength = value;

                Modified("MaxLength");
            }
        }

        /// <summary>
        /// Holds the last text that passed DoubleRangeRule, since a failing rule stops the binding
        /// from updating this source.
        /// </summary>
        public string Text
        {
            get
            {
                return (string)GetValue(TextProperty);
            }

            set
            {
                SetValue(TextProperty, value);
            }
        }

        /// <summary>
        /// Raw text of the inner box; the setter writes only on a real change, and that write
        /// raises TextBox1's TextChanged again, so the handler reruns on the rewritten text.
        /// </summary>
        public string OriginalText
        {
            get
            {
                return TextBox1.Text;
            }

            set
            {
                if (TextBox1.Text != value)
                {
                    TextBox1.Text = value;

                    Modified("OriginalText");

                    Modified("HasError");
                }
            }
        }

        public double Value
        {
            get
            {
                // Double.Parse uses the current culture, the same one whose separator the edit
                // handler enforces.
                return Double.Parse(Text);
            }

            set
            {
                {

                    // Setting Text flows through the binding into TextBox1 and so through
                    // TextBox1_TextChanged.
                    Text = FormatValue(value);

                    Modified("Value");
                }
            }
        }

        private string FormatValue(double value)
        {

            // Only -1 can reach this branch given the FracDigits range; otherwise the value passes
            // through Numbers.RoundN with FracDigits before formatting.
            if (FracDigits < 0)
            {
                return value.ToString();
            }
            return Numbers.RoundN(value, FracDigits).ToString();
        }

        /// <summary>
        /// True when the last edit failed validation and was not pushed: with Max=10, typing "1"
        /// then "12" leaves Text at "1" while OriginalText is "12".
        /// </summary>
        public bool HasError
        {
            get
            {
                return Text != OriginalText;
            }
        }

        private bool _isEnabledToolTip = true;
        public bool IsEnabledToolTip
        {
            get { return _isEnabledToolTip; }
            set 
            { 
                _isEnabledToolTip = value;
                Modified("IsEnabledToolTip");
            }
        }
        #endregion Properity

        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// A null or empty name raises nothing.
        /// </summary>
        protected virtual void Modified(string propertyName)
        {
            if (!String.IsNullOrEmpty(propertyName))
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
            }
        }
        #endregion INotifyPropertyChanged

        #region UI Events

        public TextBoxNumber()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Because the binding is built here, the rule starts with Min and Max as they stand at
        /// load; later changes reach it through UpdateValidatorMinMax.
        /// </summary>
        private void textBoxNumber_Loaded(object sender, RoutedEventArgs e)
        {
            SetTextBinding();
        }

        private void SetTextBinding()
        {
            // Binding to this control's own Text; TwoWay with the PropertyChanged trigger
            // validates and pushes on every keystroke.
            Binding binding = new Binding("Text") { Source = this, };
            binding.Mode = BindingMode.TwoWay;
            binding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
            binding.ValidationRules.Add(new DoubleRangeRule(this.Min, this.Max));
            this.TextBox1.SetBinding(TextBox.TextProperty, binding);

            // Runs the initial box text through the rule once, so Text and HasError agree from the
            // start.
            UpdateText();
        }

        public void UpdateText()
        {
            // Null until SetTextBinding has run on Loaded.
            BindingExpression be = TextBox1.GetBindingExpression(TextBox.TextProperty);
            if (be != null)
            {
                be.UpdateSource();
                Modified("Validation.HasError");
            }
        }

        /// <summary>
        /// Takes the keyboard focus off the box once the current input is handled, so the box
        /// shows the value a spin button has just set.
        /// </summary>
        public void DelayDropFocus()
        {
            Dispatcher.Delay(() =>
            {
                // Clears focus only when it lies inside this box, so focus held by any other
                // element is left alone.
                if (TextBox1.IsKeyboardFocusWithin)
                    System.Windows.Input.Keyboard.ClearFocus();
            });
        }

        /// <summary>
        /// Expects exactly the one DoubleRangeRule added in SetTextBinding; it is changed in place,
        /// and the text is then revalidated so HasError reflects the new bounds.
        /// </summary>
        public void UpdateValidatorMinMax()
        {
            BindingExpression be = TextBox1.GetBindingExpression(TextBox.TextProperty);
            if (be != null)
            {
                Collection<ValidationRule> vrs = be.ParentBinding.ValidationRules;
                Contract.AreEqual(1, vrs.Count);
                (vrs.Single() as DoubleRangeRule).Min = Min;
                (vrs.Single() as DoubleRangeRule).Max = Max;

                UpdateText();
            }
        }


        /// <summary>
        /// The order of symbols decides which match wins; Char.MinValue stands for "none found".
        /// </summary>
        private char ContainOneOf(string line, IEnumerable<char> symbols)
        {
            foreach (char separator in symbols)
            {
                if (line.Contains(separator))
                {
                    return separator;
                }
            }
            return Char.MinValue;
        }

        private void TextBox1_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Caret position saved so it can be restored after the text is rewritten below.
            int index = TextBox1.CaretIndex;
            Modified("OriginalText");
            Modified("HasError");
            if (IsFractional)
            {
                // E.g. with ',' as the culture separator, "3.5" becomes "3,5"; the length is
                // unchanged, so the saved caret index still fits.
                char anotherSeparator = ContainOneOf(OriginalText, InvalidSeparators);
                if (anotherSeparator != Char.MinValue)
                {
                    OriginalText = OriginalText.Replace(anotherSeparator, CurrentSeparator);
                    TextBox1.CaretIndex = index;
                }
                // The text already equals the validated Text, so it is accepted as is.
                if (!HasError)
                {
                    RaiseEvent(new RoutedEventArgs(TextChangedEvent));
                    return;
                }

                double d;
                // Text that parses but is out of range is left as typed so the user can keep
                // editing; HasError shows the mismatch.
                if (Double.TryParse(OriginalText, out d))
                {
                    RaiseEvent(new RoutedEventArgs(TextChangedEvent));
                    return;
                }
            }
            // Keeps a '-' only at index 0, any character Char.IsNumber accepts, and the first
            // current separator when IsFractional; e.g. "-1a2,3,4" with ',' gives "-12,34".
            string value = String.Empty;
            for (int i = 0; i < OriginalText.Length; i++)
            {
                char c = OriginalText[i];
                if (c == '-' && i == 0)
                {
                    value += c;
                }
                if ((Char.IsNumber(c)))
                {
                    value += c;
                }
                if (c == CurrentSeparator && IsFractional && !(value.Contains(CurrentSeparator)))
                {
                    value += c;
                }
            }
            // Moves the caret left by the number of removed characters, clamped at 0: "12a3" with
            // the caret at 3 becomes "123" with the caret at 2.
            index = Math.Max(0, index - (OriginalText.Length - value.Length));
            OriginalText = value;
            TextBox1.CaretIndex = index;

            RaiseEvent(new RoutedEventArgs(TextChangedEvent));
        }
        #endregion UI Events
    }

    /// <summary>
    /// Min and Max are settable so UpdateValidatorMinMax can change the bounds of a binding that
    /// already exists.
    /// </summary>
    public class DoubleRangeRule : ValidationRule
    {
        #region Properties

        public double Min { get; set; }
        public double Max { get; set; }

        #endregion Properties

        #region Construction

        public DoubleRangeRule(double min, double max)
        {
            Min = min;
            Max = max;
        }

        #endregion Construction

        /// <summary>
        /// Checks run in order (empty, then unparsable, then out of range), and both bounds are
        /// inclusive; parsing uses the current culture rather than the cultureInfo argument, and
        /// the range message is formatted with Min and Max.
        /// </summary>
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            string input_value = value as string;
            double double_value = 0;

            if (String.IsNullOrEmpty(input_value))
            {
                return new ValidationResult(false, StringTable.DoubleRangeRuleErrorEmpty);
            }

            if (!Double.TryParse(input_value, out double_value))
            {
                return new ValidationResult(false, StringTable.DoubleRangeRuleErrorCharacter);
            }

            if (double_value < Min || double_value > Max)
            {
                string error_value = String.Format(StringTable.DoubleRangeRuleErrorRange, Min, Max);
                return new ValidationResult(false, error_value);
            }

            return new ValidationResult(true, null);
        }
    }
}
