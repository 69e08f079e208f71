/*
 * Lays out a per-computer table of nine fields and hands it, together with a table-wide
 * DbVersion.v4 argument, to the WRComputerTable base constructor.
 */
using System;
using System.Windows.Forms;

using ObtaTia.DocumentLibrary.DatabaseHelper;

namespace ObtaTia.WinReporterLibrary.DatabaseHelper.TableDefinitions
{
	public class Monitors
		: WRComputerTable
	{
		/// <summary>
		/// The first field is a String marked FieldConstraint.PrimaryKey. It is followed by a
		/// DateTime, a String limited to 8 characters, four unsized Strings and two Integers. With
		/// no statements in the body, whatever the base sets for _PrimaryKey is left unchanged.
		/// </summary>
		public Monitors()
			: base(new FieldDefinition[]
				{
					new WRFieldDefinition(StringTransforms.DecodeBase64Text("UABuAHAASQBuAHMAdABhAG4AYwBlAEkARAA="), FieldType.String, FieldConstraint.PrimaryKey),
					new WRFieldDefinition(StringTransforms.DecodeBase64Text("TQBhAG4AdQBmAGEAYwB0AHUAcgBlAGQARABhAHQAZQA="), FieldType.DateTime),
					new WRFieldDefinition(StringTransforms.DecodeBase64Text("TQBhAG4AdQBmAGEAYwB0AHUAcgBlAHIASQBkAA=="), FieldType.String, 8),
					new WRFieldDefinition(StringTransforms.DecodeBase64Text("TQBhAG4AdQBmAGEAYwB0AHUAcgBlAHIA"), FieldType.String),
					new WRFieldDefinition(StringTransforms.DecodeBase64Text("TQBvAGQAZQBsAA=="), FieldType.String),
					new WRFieldDefinition(StringTransforms.DecodeBase64Text(""), FieldType.String),
					new WRFieldDefinition(StringTransforms.DecodeBase64Text("VgBpAGQAZQBvAEEAZABhAHAAdABlAHIAUABuAHAASQBEAA=="), FieldType.String),
					new WRFieldDefinition(StringTransforms.DecodeBase64Text(""), FieldType.Integer),
					new WRFieldDefinition(StringTransforms.DecodeBase64Text(""), FieldType.Integer)
				}, DbVersion.v4)
		{
		}
	}
}
