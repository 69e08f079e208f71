/*
 * Defines a per-computer table of nine fields for the WRComputerTable base, with the version tag
 * applied to individual fields instead of the whole table.
 */
using System;
using System.Windows.Forms;

using ObtaTia.DocumentLibrary.DatabaseHelper;

namespace ObtaTia.WinReporterLibrary.DatabaseHelper.TableDefinitions
{
	public class devices
		: WRComputerTable
	{
		/// <summary>
		/// Seven fields are String, and two of them are limited to 64 characters. The seventh entry
		/// carries FieldConstraint.PrimaryKey even though it is not first in the array. The last
		/// two entries, a sized String and a DateTime, are each tagged DbVersion.v4, and the
		/// constructor body is empty.
		/// </summary>
		public devices()
			: base(new FieldDefinition[]
				{
					new WRFieldDefinition(StringTransforms.DecodeBase64Text("RABlAHYAaQBjAGUAVAB5AHAAZQA="), FieldType.String),
					new WRFieldDefinition(StringTransforms.DecodeBase64Text("aQBkAF8ARABlAHYAaQBjAGUAVAB5AHAAZQA="), FieldType.String, 64),
					new WRFieldDefinition(StringTransforms.DecodeBase64Text(""), FieldType.String),
					new WRFieldDefinition(StringTransforms.DecodeBase64Text("RABlAHYAaQBjAGUATABvAGMAYQB0AGkAbwBuAA=="), FieldType.String),
					new WRFieldDefinition(StringTransforms.DecodeBase64Text("TQBhAG4AdQBmAGEAYwB0AHUAcgBlAHIA"), FieldType.String),
					new WRFieldDefinition(StringTransforms.DecodeBase64Text("QQBjAHQAaQB2AGUAUwBlAHIAdgBpAGMAZQA="), FieldType.String),
					new WRFieldDefinition(StringTransforms.DecodeBase64Text("UABuAHAASQBuAHMAdABhAG4AYwBlAEkARAA="), FieldType.String, FieldConstraint.PrimaryKey),
					new WRFieldDefinition(StringTransforms.DecodeBase64Text(""), FieldType.String, 64, DbVersion.v4),
					new WRFieldDefinition(StringTransforms.DecodeBase64Text("RAByAGkAdgBlAHIARABhAHQAZQA="), FieldType.DateTime, DbVersion.v4)
			})
		{
		}
	}
}
