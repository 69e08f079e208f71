/*
 * Holds a string that the SqlGenerator merge helpers extend, passing the String field by reference
 * so each call replaces it with the merged result.
 */
using ObtaTia.DocumentLibrary.DatabaseHelper;

namespace ObtaTia.DocumentLibrary
{
    /// <summary>
    /// A string built by merging parts with a separator; empty parts are skipped.
    /// </summary>
    public class MergeableString
    {
        /// <summary>
        /// Starts empty, so converting before any merge gives an empty string.
        /// </summary>
        public string String = string.Empty;

        public void MergeWithAnd(string part)
        {
            SqlGenerator.MergeWithAnd(ref String, part);
        }

        public void MergeWithComa(string part)
        {
            SqlGenerator.MergeWithComa(ref String, part);
        }

        public void MergeWithSeparator(string part, string separator)
        {
            SqlGenerator.MergeWithSeparator(ref String, part, separator);
        }

        /// <summary>
        /// Converting a null instance throws NullReferenceException.
        /// </summary>
        public static explicit operator string(MergeableString mergeable)
        {
            return mergeable.String;
        }
    }
}
