/*
 * Shortens every delimited description in a SQL string whose length, delimiters included, exceeds
 * config.maxDescLength. Each distinct description, compared without regard to case, gets one
 * replacement of exactly that length, made from its own prefix, __x and a number. Shrink first
 * scans left to right, skipping text literals, and records every description while pushing its
 * span on a stack. Only after all of them are known does it pop the spans and splice in
 * replacements, so new names are checked against every original one. The dictionaries keep their
 * contents until the next Shrink clears them, which lets GetFinalColumnDesc later return the same
 * shortened form of a column description.
 */
using System;
using System.Collections.Generic;

namespace eXPorter2DataSources
{
    public class SqlShrinker
    {
        SqlShrinkerConfig config;
        /// <summary>
        /// descDict maps each lower-cased description to the lower-cased key of its replacement, or
        /// to null while none is assigned; replacementDict maps that key back to the replacement in
        /// the casing it was first generated with.
        /// </summary>
        Dictionary<string, string> descDict = new Dictionary<string, string>();
        Dictionary<string, string> replacementDict = new Dictionary<string, string>();
        Stack<DescInfo> descInfoStack = new Stack<DescInfo>();

        public SqlShrinker(SqlShrinkerConfig config)
        {
            this.config = config;
        }
        public string Shrink(string sql)
        {
            // Null or empty SQL is returned as it is, and in that case the state left by a
            // previous call is not cleared.
            if (sql != null && sql.Length > 0)
            {
                descDict.Clear(); replacementDict.Clear(); descInfoStack.Clear();

                int idx = 0;
                while (true)
                {
                    DescInfo descInfo = FindNextDesc(ref idx, sql);
                    if (descInfo != null)
                    {
                        RecordDesc(descInfo, sql);
                        descInfoStack.Push(descInfo);
                    }
                    else
                        break;
                }
                // Popping replaces the last span first, so the start indexes of spans nearer the
                // front still point into unchanged text.
                while (descInfoStack.Count > 0)
                {
                    DescInfo descInfo = descInfoStack.Pop();
                    string replacement = GetDescReplacement(descInfo, sql);
                    if (replacement != null)
                    {
                        sql = sql.Substring(0, descInfo.startIndex) + replacement + sql.Substring(descInfo.startIndex + descInfo.length);
                    }
                }
            }
            return sql;
        }
        private void RecordDesc(DescInfo descInfo, string sql)
        {
            // Lower-casing lets descriptions that differ only in case share one entry and
            // therefore one replacement.
            string desc = descInfo.GetDescription(sql).ToLower();
            if (!descDict.ContainsKey(desc))
                descDict.Add(desc, null);
        }
        private string GetDescReplacement(DescInfo descInfo, string sql)
        {
            string desc = descInfo.GetDescription(sql);
            return GetDescReplacement(desc);
        }
        private string GetDescReplacement(string desc)
        {
            // Only descriptions longer than the limit, delimiters included, are replaced, and null
            // tells the caller to keep the original. The first long occurrence generates the
            // replacement, and later ones in any casing reuse it.
            if (desc.Length > config.maxDescLength)
            {
                string descL = desc.ToLower();
                if (!descDict.ContainsKey(descL) || descDict[descL] == null)
                {
                    string replacement = GenerateReplacement(desc);
                    string replacementL = replacement.ToLower();
                    replacementDict[replacementL] = replacement;
                    descDict[descL] = replacementL;
                }
                string replacementLKey = descDict[descL];
                return replacementDict[replacementLKey];
            }
            return null;
        }
        public string GetFinalColumnDesc(string columnDesc)
        {
            // Wrapping the name in the delimiters makes the length test and the dictionary key
            // match how it appeared in the SQL, and the delimiters are cut off the result again. A
            // name that Shrink never saw still gets a fresh replacement, which is then remembered.
            string tempColumnDesc = config.descLeftTag + columnDesc + config.descRightTag;
            string replacement = GetDescReplacement(tempColumnDesc);
            if (replacement != null)
            {
                string str = replacement.Substring(config.descLeftTag.Length, 
                    replacement.Length - config.descLeftTag.Length - config.descRightTag.Length);
                return str;
            }
            else
                return columnDesc;
        }
        /// <summary>
        /// count is the number of digits in the suffix, and the prefix is cut so the result is
        /// exactly maxDescLength long. For example, with maxDescLength 30 and a one-character right
        /// delimiter, count 1 keeps 30 - 3 - 1 - 1 = 25 characters, left delimiter included, and
        /// tries __x1 to __x9. If all nine are taken, count 2 keeps 24 characters and tries __x10
        /// to __x99.
        /// </summary>
        private string GenerateReplacement(string desc)
        {
            int count = 1;
            while (true)
            {
                // The prefix length must not be negative, so for count 1 maxDescLength has to be
                // at least 4 plus the right delimiter's length, or Substring throws.
                string descStart = desc.Substring(0, config.maxDescLength - "__x".Length
                    - count - config.descRightTag.Length);
                int start = (int)Math.Pow(10, count - 1);
                int end = (int)Math.Pow(10, count);
                for (int i = start; i < end; i++)
                {
                    string result = descStart + "__x" + i.ToString() + config.descRightTag;
                    string resultL = result.ToLower();
                    // A candidate is rejected if, ignoring case, it equals any description found
                    // in the SQL or any replacement already handed out.
                    if (!descDict.ContainsKey(resultL) && !descDict.ContainsValue(resultL))
                        return result;
                }
                count += 1;
            }
        }
        /// <summary>
        /// Compares ordinally at idx; on a match it moves idx past the tag, and otherwise it leaves
        /// idx unchanged.
        /// </summary>
        private bool ReadTag(ref int idx, string sql, string tag)
        {
            if (idx + tag.Length <= sql.Length)
            {
                string str = sql.Substring(idx, tag.Length);
                if (str == tag)
                {
                    idx += tag.Length;
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Called just after an opening text delimiter. The escape sequence is tested before the
        /// closing delimiter, so an escaped delimiter inside the literal doesn't end it. Returns
        /// false when the literal is unterminated and idx has reached the end.
        /// </summary>
        private bool SkipText(ref int idx, string sql)
        {
            do
            {
                if (!ReadTag(ref idx, sql, config.escapeTextTag))
                {
                    if(ReadTag(ref idx, sql, config.textRightTag))
                        return true;
                    idx++;
                }
            } while (idx < sql.Length);
            return false;
        }
        /// <summary>
        /// Skipping literals keeps description delimiters inside string constants from being
        /// shrunk; returns true with idx just past a left delimiter.
        /// </summary>
        private bool SkipToNextDesc(ref int idx, string sql)
        {
            do
            {
                if (ReadTag(ref idx, sql, config.textLeftTag))
                    SkipText(ref idx, sql);
                else
                {
                    if (ReadTag(ref idx, sql, config.descLeftTag))
                        return true;
                    idx++;
                }
            } while (idx < sql.Length);
            return false;
        }
        /// <summary>
        /// Escape sequences are consumed whole, so an escaped right delimiter inside the name
        /// doesn't close it. Returns the index just past the right delimiter, or null if the text
        /// ends first.
        /// </summary>
        private int? ReadDesc(ref int idx, string sql)
        {
            do
            {
                if (ReadTag(ref idx, sql, config.escapeLeftTag))
                    continue;
                if (ReadTag(ref idx, sql, config.escapeRightTag))
                    continue;
                if (ReadTag(ref idx, sql, config.descRightTag))
                    return idx;
                idx++;
            } while (idx < sql.Length);
            return null;
        }
        private DescInfo FindNextDesc(ref int idx, string sql)
        {
            if (SkipToNextDesc(ref idx, sql))
            {
                // Steps back one character from just past the left delimiter, so with a
                // one-character descLeftTag the span starts on that delimiter and, with the end
                // from ReadDesc, covers both delimiters.
                int start = idx - 1;
                int? result = ReadDesc(ref idx, sql);
                // An unterminated description gives null, which also stops Shrink's scan, so
                // nothing after it is recorded.
                if (result != null)
                {
                    int length = (int)result - start;
                    return new DescInfo(start, length);
                }
            }
            return null;
        }
    }
    /// <summary>
    /// Span of one description in the SQL it was found in. It stays valid only while the text
    /// before the span is unchanged, which Shrink's back-to-front replacement keeps true.
    /// </summary>
    class DescInfo
    {
        int _startIndex;
        int _length;
        public DescInfo(int startIndex, int length)
        {
            _startIndex = startIndex;
            _length = length;
        }
        public string GetDescription(string sql)
        {
            return sql.Substring(_startIndex, _length);
        }
        public int startIndex { get { return _startIndex; } }
        public int length { get { return _length; } }
    }
    /// <summary>
    /// Immutable set of delimiters and the length limit; maxDescLength counts the delimiters as
    /// well, since it is compared against descriptions that include them.
    /// </summary>
    public class SqlShrinkerConfig
    {
        string _descLeftTag;
        string _descRightTag;
        string _escapeLeftTag;
        string _escapeRightTag;
        string _textLeftTag;
        string _textRightTag;
        string _escapeTextTag;
        int _maxDescLength;
        public SqlShrinkerConfig(
            string descLeftTag,
            string descRightTag,
            string escapeLeftTag,
            string escapeRightTag,
            string textLeftTag,
            string textRightTag,
            string escapeTextTag,
            int maxDescLength
            )
        {
            _descLeftTag = descLeftTag;
            _descRightTag = descRightTag;
            _escapeLeftTag = escapeLeftTag;
            _escapeRightTag = escapeRightTag;
            _textLeftTag = textLeftTag;
            _textRightTag = textRightTag;
            _escapeTextTag = escapeTextTag;
            _maxDescLength = maxDescLength;
        }
        public string descLeftTag { get { return _descLeftTag; } }
        public string descRightTag { get { return _descRightTag; } }
        public string escapeLeftTag { get { return _escapeLeftTag; } }
        public string escapeRightTag { get { return _escapeRightTag; } }
        public string textLeftTag { get { return _textLeftTag; } }
        public string textRightTag { get { return _textRightTag; } }
        public string escapeTextTag { get { return _escapeTextTag; } }
        public int maxDescLength { get { return _maxDescLength; } }
    }
}
