/*
 * Lays out a domain-level table with three fields (Integer, String, Integer) for the WRDomainTable
 * base, and passes DbVersion.v4 as a table-wide argument rather than tagging single fields.
 */
using System;
using System.Windows.Forms;

using ObtaTia.DocumentLibrary.DatabaseHelper;

namespace ObtaTia.WinReporterLibrary.DatabaseHelper.TableDefinitions
{
	public class Domains
		: WRDomainTable
	{
		public Domains()
			: base(new FieldDefinition[]
				{
					new WRFieldDefinition(StringTransforms.DecodeBase64Text("RABvAG0AYQBpAG4AVAB5AHAAZQA="), FieldType.Integer),
					new WRFieldDefinition(StringTransforms.DecodeBase64Text("RgBRAEQATgA="), FieldType.String),
					new WRFieldDefinition(StringTransforms.DecodeBase64Text(""), FieldType.Integer),
				}, DbVersion.v4)
		{
		}
	}
}
