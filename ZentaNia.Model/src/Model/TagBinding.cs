/*
 * Exposes the entry for Tag in Dict as a single string Value, so Dict and Tag must be set before
 * Value is used. A missing key reads as an empty string.
 */
using System;
using System.Collections.Generic;

namespace ZentaNia.Model
{
    public class TagBinding
    {
        public Dictionary<String, String> Dict { get; set; }
        public String Tag { get; set; }

        public String Value
        {
            get
            {
                String getResult;
                if (Dict.TryGetValue(Tag, out getResult))
                    return getResult;
                return String.Empty;
            }
            set
            {
                // Setting null or empty removes the key instead of storing it, so the dictionary
                // never holds empty values for a tag.
                if (String.IsNullOrEmpty(value))
                {
                    Dict.Remove(Tag);
                    return;
                }
                if (Dict.ContainsKey(Tag))
                    Dict[Tag] = value;
                else
                    Dict.Add(Tag, value);
            }
        }
    }
}
