/*
 * Defines a per-computer table of three String fields and one Integer, passed with a table-wide
 * DbVersion.v4 argument to WRComputerTable.
 */
using System;
using System.Windows.Forms;

using ObtaTia.DocumentLibrary.DatabaseHelper;

namespace ObtaTia.WinReporterLibrary.DatabaseHelper.TableDefinitions
{
	public class licenses
		: WRComputerTable
	{
		public licenses()
			: base(new FieldDefinition[]
				{
					new WRFieldDefinition(StringTransforms.DecodeBase64Text("cAByAG8AZAB1AGMAdAA="), FieldType.String),
					new WRFieldDefinition(StringTransforms.DecodeBase64Text("SQBuAHQAZQByAG4AYQBsAE4AYQBtAGUA"), FieldType.String),
					new WRFieldDefinition(StringTransforms.DecodeBase64Text("TABpAGMAZQBuAHMAZQBLAGUAeQA="), FieldType.String),
					new WRFieldDefinition(StringTransforms.DecodeBase64Text("TABpAGMAZQBuAHMAZQBUAHkAcABlAA=="), FieldType.Integer),
				}, DbVersion.v4)
		{
			// No field here carries FieldConstraint.PrimaryKey, and this line, run after the base
			// constructor, overwrites _PrimaryKey with false.
			_PrimaryKey = false;
		}
	}
}
