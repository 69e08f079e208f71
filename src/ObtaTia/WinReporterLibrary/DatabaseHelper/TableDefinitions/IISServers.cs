/*
 * Describes a per-computer table of six Integer fields, passed straight to the WRComputerTable
 * base constructor. None of the fields has a constraint, a length or a DbVersion tag. Each field
 * name is decoded from Base64 text when the array is built, and the class adds nothing beyond its
 * constructor.
 */
using System.Windows.Forms;

using ObtaTia.DocumentLibrary.DatabaseHelper;

namespace ObtaTia.WinReporterLibrary.DatabaseHelper.TableDefinitions
{
	public class IISServers
		: WRComputerTable
	{
		public IISServers()
			: base(new FieldDefinition[]
				{
					new WRFieldDefinition(StringTransforms.DecodeBase64Text(""), FieldType.Integer),
					new WRFieldDefinition(StringTransforms.DecodeBase64Text("RgB0AHAAUwBlAHIAdgBlAHIA"), FieldType.Integer),
					new WRFieldDefinition(StringTransforms.DecodeBase64Text("UwBtAHQAcABTAGUAcgB2AGUAcgA="), FieldType.Integer),
					new WRFieldDefinition(StringTransforms.DecodeBase64Text("TgBuAHQAcABTAGUAcgB2AGUAcgA="), FieldType.Integer),
					new WRFieldDefinition(StringTransforms.DecodeBase64Text("SQBJAFMAQQBkAG0AaQBuAA=="), FieldType.Integer),
					new WRFieldDefinition(StringTransforms.DecodeBase64Text("SQBJAFMAVwBlAGIAQQBkAG0AaQBuAA=="), FieldType.Integer)
				})
		{
		}
	}
}
