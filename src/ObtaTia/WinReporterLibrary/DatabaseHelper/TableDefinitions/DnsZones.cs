/*
 * Defines a per-computer table layout by passing fourteen WRFieldDefinition entries to the
 * WRComputerTable base constructor, and the class has no other members. Field names come from
 * StringTransforms.DecodeBase64Text calls made while the array is built, once per constructed
 * instance.
 */
using System;
using System.Windows.Forms;

using ObtaTia.DocumentLibrary.DatabaseHelper;

namespace ObtaTia.WinReporterLibrary.DatabaseHelper.TableDefinitions
{
	public class DnsZones
		: WRComputerTable
	{
		/// <summary>
		/// Only the first field carries FieldConstraint.PrimaryKey, and, unlike several other
		/// tables here, no later assignment to _PrimaryKey follows in the body. Six fields are
		/// String and eight are Integer, all without length limits.
		/// </summary>
		public DnsZones()
			: base(new FieldDefinition[]
				{
					new WRFieldDefinition(StringTransforms.DecodeBase64Text("egBvAG4AZQBfAG4AYQBtAGUA"), FieldType.String, FieldConstraint.PrimaryKey),
					new WRFieldDefinition(StringTransforms.DecodeBase64Text("RABhAHQAYQBiAGEAcwBlAEYAaQBsAGUA"), FieldType.String),
					new WRFieldDefinition(StringTransforms.DecodeBase64Text("TQBhAHMAdABlAHIAUwBlAHIAdgBlAHIAcwA="), FieldType.String),
					new WRFieldDefinition(StringTransforms.DecodeBase64Text(""), FieldType.Integer),
					new WRFieldDefinition(StringTransforms.DecodeBase64Text(""), FieldType.Integer),
					new WRFieldDefinition(StringTransforms.DecodeBase64Text(""), FieldType.String),
					new WRFieldDefinition(StringTransforms.DecodeBase64Text("UwBlAGMAdQByAGUAUwBlAGMAbwBuAGQAYQByAGkAZQBzAA=="), FieldType.Integer),
					new WRFieldDefinition(StringTransforms.DecodeBase64Text("UwBlAGMAbwBuAGQAYQByAHkAUwBlAHIAdgBlAHIAcwA="), FieldType.String),
					new WRFieldDefinition(StringTransforms.DecodeBase64Text(""), FieldType.Integer),
					new WRFieldDefinition(StringTransforms.DecodeBase64Text("UwBjAGEAdgBlAG4AZwBlAFMAZQByAHYAZQByAHMA"), FieldType.String),
					new WRFieldDefinition(StringTransforms.DecodeBase64Text(""), FieldType.Integer),
					new WRFieldDefinition(StringTransforms.DecodeBase64Text("TgBvAFIAZQBmAHIAZQBzAGgASQBuAHQAZQByAHYAYQBsAA=="), FieldType.Integer),
					new WRFieldDefinition(StringTransforms.DecodeBase64Text("RABzAEkAbgB0AGUAZwByAGEAdABlAGQA"), FieldType.Integer),
					new WRFieldDefinition(StringTransforms.DecodeBase64Text("VAB5AHAAZQA="), FieldType.Integer),
			})
		{
		}
	}
}
