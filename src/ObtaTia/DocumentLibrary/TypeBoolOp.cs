namespace ObtaTia.DocumentLibrary
{
    /// <summary>
    /// A configured value compared with an operator: "field op value" when enabled.
    /// </summary>
    public class TypeBoolOp<T> : TypeBool<T>
    {
        /// <summary>
        /// The comparison operators in the order the operator lists offer them.
        /// </summary>
        public static readonly string[] Operators = { "=", "<>", "<", "<=", ">", ">=" };

        public string Operator;

        public TypeBoolOp(bool enabled, T value, string op)
            : base(enabled, value)
        {
            Operator = string.IsNullOrEmpty(op) ? Operators[0] : op;
        }

        public override string DisplayValue
        {
            get { return Operator + " " + base.DisplayValue; }
        }

        /// <summary>
        /// A line for the description: the format takes the title as {0} and leaves {{0}} for
        /// the operator and value.
        /// </summary>
        public new string AddConditionDescription(string title, string format)
        {
            return base.AddConditionDescription(string.Format(format, title));
        }

        public override string AddFieldCondition(string field)
        {
            return Enabled ? field + " " + Operator + " " + SqlValue(Value) : string.Empty;
        }
    }
}
