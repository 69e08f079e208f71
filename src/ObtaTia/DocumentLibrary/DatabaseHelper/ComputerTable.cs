/*
 * Builds a ComputerDomainTable from field definitions; the one-argument constructor passes an
 * empty display name.
 */
using System;


namespace ObtaTia.DocumentLibrary.DatabaseHelper
{
    public class ComputerTable : ComputerDomainTable
    {
        public ComputerTable(FieldDefinition[] fields)
            : this(String.Empty, fields)
        { 
        }

        public ComputerTable(string displayName, FieldDefinition[] fields)
            : base(displayName, fields)
        {
        }
    }
}
