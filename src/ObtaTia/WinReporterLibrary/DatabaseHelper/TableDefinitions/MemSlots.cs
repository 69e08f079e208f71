/*
 * Defines a per-computer table of six fields for WRComputerTable: four Integers, a String capped
 * at 63 characters that carries FieldConstraint.PrimaryKey, and a final Integer tagged
 * DbVersion.v4 on the field itself.
 */
using System;
using System.Windows.Forms;

using ObtaTia.DocumentLibrary.DatabaseHelper;

namespace ObtaTia.WinReporterLibrary.DatabaseHelper.TableDefinitions
{
	public class MemSlots
		: WRComputerTable
	{
		public MemSlots()
			: base(new FieldDefinition[]
				{
					new WRFieldDefinition(StringTransforms.DecodeBase64Text(""), FieldType.Integer),
					new WRFieldDefinition(StringTransforms.DecodeBase64Text(""), FieldType.Integer),
					new WRFieldDefinition(StringTransforms.DecodeBase64Text("TQBlAG0AbwByAHkAVAB5AHAAZQA="), FieldType.Integer),
					new WRFieldDefinition(StringTransforms.DecodeBase64Text("UwBwAGUAZQBkAA=="), FieldType.Integer),
					new WRFieldDefinition(StringTransforms.DecodeBase64Text("UwBsAG8AdABOAGEAbQBlAA=="), FieldType.String, 63, FieldConstraint.PrimaryKey),
					new WRFieldDefinition(StringTransforms.DecodeBase64Text("RgBvAHIAbQBGAGEAYwB0AG8AcgA="), FieldType.Integer, DbVersion.v4)
				})
		{
			// Set after the base constructor returns, so it replaces whatever the base stored in
			// _PrimaryKey.
			_PrimaryKey = false;
		}
	}
}
