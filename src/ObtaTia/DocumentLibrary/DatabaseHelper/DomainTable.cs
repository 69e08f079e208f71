using System;

namespace ObtaTia.DocumentLibrary.DatabaseHelper
{
    /// <summary>
    /// A table whose rows belong to one domain of a snapshot.
    /// </summary>
    public class DomainTable : ComputerDomainTable
    {
        public const string DomainField = "domain_name";

        public DomainTable(FieldDefinition[] fields)
            : base(String.Empty, fields)
        {
        }

        public override string NameField
        {
            get { return DomainField; }
        }
    }
}
