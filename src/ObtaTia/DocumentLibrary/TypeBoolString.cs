using System.Collections.Generic;

namespace ObtaTia.DocumentLibrary
{
    /// <summary>
    /// A configured text filter. The text may hold several values separated by ';'; a value with
    /// '*' or '%' is a pattern. "a;b*" on field F gives "(F = 'a' OR F LIKE 'b%')".
    /// </summary>
    public class TypeBoolString : TypeBool<string>
    {
        public TypeBoolString(bool enabled, string value)
            : base(enabled, value)
        {
        }

        public override string AddFieldCondition(string field)
        {
            if (!Enabled)
            {
                return string.Empty;
            }

            List<string> conditions = new List<string>();
            foreach (string part in (Value ?? string.Empty).Split(';'))
            {
                string token = part.Trim();
                if (token.Length == 0)
                {
                    continue;
                }
                if (token.Contains("*") || token.Contains("%"))
                {
                    // The backslash escapes itself, so that it stands for itself on every database.
                    conditions.Add(field + " LIKE " + SqlValue(token.Replace('*', '%').Replace(@"\", @"\\")) + @" ESCAPE '\'");
                }
                else
                {
                    conditions.Add(field + " = " + SqlValue(token));
                }
            }

            if (conditions.Count == 0)
            {
                return string.Empty;
            }
            return conditions.Count == 1 ? conditions[0] : "(" + string.Join(" OR ", conditions.ToArray()) + ")";
        }
    }
}
