/*
 * Describes a per-computer table layout as a fixed list of fourteen field definitions handed to
 * the WRComputerTable base constructor, and adds no members beyond that constructor. Each field
 * name is produced by a StringTransforms.DecodeBase64Text call while the array is built, so the
 * decoding runs again for every new DnsServers object.
 */
using System;
using System.Windows.Forms;

using ObtaTia.DocumentLibrary.DatabaseHelper;

namespace ObtaTia.WinReporterLibrary.DatabaseHelper.TableDefinitions
{
	public class DnsServers
		: WRComputerTable
	{
		/// <summary>
		/// Three fields are String and the other eleven Integer. None carries a length, a
		/// PrimaryKey constraint or a DbVersion tag. The trailing comma after the last entry is
		/// legal C# and adds no element.
		/// </summary>
		public DnsServers()
			: base(new FieldDefinition[]
				{
					new WRFieldDefinition(StringTransforms.DecodeBase64Text("RABhAHQAYQBiAGEAcwBlAEQAaQByAGUAYwB0AG8AcgB5AA=="), FieldType.String),
					new WRFieldDefinition(StringTransforms.DecodeBase64Text(""), FieldType.String),
					new WRFieldDefinition(StringTransforms.DecodeBase64Text(""), FieldType.Integer),
					new WRFieldDefinition(StringTransforms.DecodeBase64Text(""), FieldType.Integer),
					new WRFieldDefinition(StringTransforms.DecodeBase64Text("TABpAHMAdABlAG4AQQBkAGQAcgBlAHMAcwBlAHMA"), FieldType.String),
					new WRFieldDefinition(StringTransforms.DecodeBase64Text(""), FieldType.Integer),
					new WRFieldDefinition(StringTransforms.DecodeBase64Text("QgBpAG4AZABTAGUAYwBvAG4AZABhAHIAaQBlAHMA"), FieldType.Integer),
					new WRFieldDefinition(StringTransforms.DecodeBase64Text(""), FieldType.Integer),
					new WRFieldDefinition(StringTransforms.DecodeBase64Text("UgBvAHUAbgBkAFIAbwBiAGkAbgA="), FieldType.Integer),
					new WRFieldDefinition(StringTransforms.DecodeBase64Text("TABvAGMAYQBsAE4AZQB0AFAAcgBpAG8AcgBpAHQAeQA="), FieldType.Integer),
					new WRFieldDefinition(StringTransforms.DecodeBase64Text("UwBlAGMAdQByAGUAUgBlAHMAcABvAG4AcwBlAHMA"), FieldType.Integer),
					new WRFieldDefinition(StringTransforms.DecodeBase64Text(""), FieldType.Integer),
					new WRFieldDefinition(StringTransforms.DecodeBase64Text(""), FieldType.Integer),
					new WRFieldDefinition(StringTransforms.DecodeBase64Text("QgBvAG8AdABNAGUAdABoAG8AZAA="), FieldType.Integer),
			})
		{
		}
	}
}
