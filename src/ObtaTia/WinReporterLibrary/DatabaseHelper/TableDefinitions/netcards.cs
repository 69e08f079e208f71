/*
 * Describes a per-computer table of twenty fields handed to the WRComputerTable base constructor,
 * with no table-wide version argument. Names are decoded from Base64 text as the array is built.
 * The empty constructor body leaves _PrimaryKey as the base sets it.
 */
using System;
using System.Windows.Forms;

using ObtaTia.DocumentLibrary.DatabaseHelper;

namespace ObtaTia.WinReporterLibrary.DatabaseHelper.TableDefinitions
{
	public class netcards
		: WRComputerTable
	{
		/// <summary>
		/// The tenth entry is the only one marked FieldConstraint.PrimaryKey. Size limits appear on
		/// two pairs of Strings, at 60 and at 64 characters, and on one String of 20, which is
		/// followed by two DateTime fields. The last three entries, Integer, Text and Integer, each
		/// carry DbVersion.v4 on the field itself. Apart from those three, the fourth entry is the
		/// only Integer.
		/// </summary>
		public netcards()
			: base(new FieldDefinition[]
				{
					new WRFieldDefinition(StringTransforms.DecodeBase64Text(""), FieldType.String),
					new WRFieldDefinition(StringTransforms.DecodeBase64Text(""), FieldType.String),
					new WRFieldDefinition(StringTransforms.DecodeBase64Text(""), FieldType.String),
					new WRFieldDefinition(StringTransforms.DecodeBase64Text("dQBzAGUAZABoAGMAcAA="), FieldType.Integer),
					new WRFieldDefinition(StringTransforms.DecodeBase64Text("aQBwAHMA"), FieldType.String),
					new WRFieldDefinition(StringTransforms.DecodeBase64Text("TQBhAGMAQQBkAGQAcgBlAHMAcwA="), FieldType.String),
					new WRFieldDefinition(StringTransforms.DecodeBase64Text(""), FieldType.String),
					new WRFieldDefinition(StringTransforms.DecodeBase64Text("dwBpAG4AcwAxAA=="), FieldType.String, 60),
					new WRFieldDefinition(StringTransforms.DecodeBase64Text("dwBpAG4AcwAyAA=="), FieldType.String, 60),
					new WRFieldDefinition(StringTransforms.DecodeBase64Text("UABuAHAASQBuAHMAdABhAG4AYwBlAEkARAA="), FieldType.String, FieldConstraint.PrimaryKey),
					new WRFieldDefinition(StringTransforms.DecodeBase64Text(""), FieldType.String),
					new WRFieldDefinition(StringTransforms.DecodeBase64Text("ZABuAHMAMQA="), FieldType.String, 64),
					new WRFieldDefinition(StringTransforms.DecodeBase64Text("ZABuAHMAMgA="), FieldType.String, 64),
					new WRFieldDefinition(StringTransforms.DecodeBase64Text(""), FieldType.String),
					new WRFieldDefinition(StringTransforms.DecodeBase64Text("RABoAGMAcABTAGUAcgB2AGUAcgA="), FieldType.String, 20),
					new WRFieldDefinition(StringTransforms.DecodeBase64Text("TABlAGEAcwBlAFQAZQByAG0AaQBuAGEAdABlAHMAVABpAG0AZQA="), FieldType.DateTime),
					new WRFieldDefinition(StringTransforms.DecodeBase64Text("TABlAGEAcwBlAE8AYgB0AGEAaQBuAGUAZABUAGkAbQBlAA=="), FieldType.DateTime),
					new WRFieldDefinition(StringTransforms.DecodeBase64Text("TgBlAHQASQBuAHQAZQByAGYAYQBjAGUAVAB5AHAAZQA="), FieldType.Integer, DbVersion.v4),
					new WRFieldDefinition(StringTransforms.DecodeBase64Text("SQBuAHQAZQByAG4AYQBsAE4AYQBtAGUA"), FieldType.Text, DbVersion.v4),
					new WRFieldDefinition(StringTransforms.DecodeBase64Text("SQBuAHQAZQByAGYAYQBjAGUATgB1AG0AYgBlAHIA"), FieldType.Integer, DbVersion.v4)
				})
		{
		}
	}
}
