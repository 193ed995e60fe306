/*
 * Holds the ten stored forms of a noun (five grammatical cases, each singular and plural) and
 * returns one of them for a given case and number.
 */
namespace ZentaNia.Core
{
    public enum WordCase
    {
        Nominative,
        Genitive,
        Dative,
        Accusative,
        Preposition
    }

    public enum WordNumber
    {
        Single,
        /// <summary>
        /// Singular is the same value as Single, so either name selects the singular forms.
        /// </summary>
        Singular = Single,
        Plural
    }

    /// <summary>
    /// The case forms of one noun, declared as a resource (e.g. EmployeeCaseConverter).
    /// </summary>
    public class FormatWordConverter
    {
        public string Nominative { get; set; }
        public string Genitive { get; set; }
        public string Dative { get; set; }
        public string Accusative { get; set; }
        public string Preposition { get; set; }
        public string PluralNominative { get; set; }
        public string PluralGenitive { get; set; }
        public string PluralDative { get; set; }
        public string PluralAccusative { get; set; }
        public string PluralPreposition { get; set; }

        /// <summary>
        /// Only WordNumber.Plural selects a plural property. The default branch covers Nominative
        /// and any integer cast to WordCase outside the named cases. A form that was never set
        /// comes back as null, e.g. GetString(WordCase.Dative, WordNumber.Plural) returns
        /// PluralDative.
        /// </summary>
        public string GetString(WordCase wordCase, WordNumber wordNumber)
        {
            var plural = wordNumber == WordNumber.Plural;
            switch (wordCase)
            {
                case WordCase.Genitive:
                    return plural ? PluralGenitive : Genitive;
                case WordCase.Dative:
                    return plural ? PluralDative : Dative;
                case WordCase.Accusative:
                    return plural ? PluralAccusative : Accusative;
                case WordCase.Preposition:
                    return plural ? PluralPreposition : Preposition;
                default:
                    return plural ? PluralNominative : Nominative;
            }
        }
    }
}
