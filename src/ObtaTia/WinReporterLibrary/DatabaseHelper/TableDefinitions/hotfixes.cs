/*
 * Describes a per-computer table of nine fields: a leading String marked
 * FieldConstraint.PrimaryKey, then Strings, one Text field, a DateTime, two Integers and a final
 * String capped at 64 characters.
 */
using System;
using System.Windows.Forms;

using ObtaTia.DocumentLibrary.DatabaseHelper;

namespace ObtaTia.WinReporterLibrary.DatabaseHelper.TableDefinitions
{
	public class hotfixes
		: WRComputerTable
	{
		public hotfixes()
			: base(new FieldDefinition[]
				{
					new WRFieldDefinition(StringTransforms.DecodeBase64Text(""), FieldType.String, FieldConstraint.PrimaryKey),
					new WRFieldDefinition(StringTransforms.DecodeBase64Text(""), FieldType.String),
					new WRFieldDefinition(StringTransforms.DecodeBase64Text("ZABlAHMAYwByAGkAcAB0AGkAbwBuAA=="), FieldType.Text),
					new WRFieldDefinition(StringTransforms.DecodeBase64Text(""), FieldType.String),
					new WRFieldDefinition(StringTransforms.DecodeBase64Text(""), FieldType.DateTime),
					new WRFieldDefinition(StringTransforms.DecodeBase64Text(""), FieldType.String),
					new WRFieldDefinition(StringTransforms.DecodeBase64Text(""), FieldType.Integer),
					new WRFieldDefinition(StringTransforms.DecodeBase64Text(""), FieldType.Integer),
					new WRFieldDefinition(StringTransforms.DecodeBase64Text("dAB5AHAAZQA="), FieldType.String, 64)
				})
		{
			// Runs after the base constructor has processed the array, replacing whatever value
			// the base assigned to _PrimaryKey.
			_PrimaryKey = false;
		}
	}
}
