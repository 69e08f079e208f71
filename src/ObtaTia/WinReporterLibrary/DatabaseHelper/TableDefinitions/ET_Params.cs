using System;
using System.Windows.Forms;

using ObtaTia.DocumentLibrary.DatabaseHelper;

namespace ObtaTia.WinReporterLibrary.DatabaseHelper.TableDefinitions
{
	public class ET_Params
		: WRSnapshotTable
	{
		/// <summary>
		/// Three fields, Integer, String and Integer, with both Integer fields marked
		/// FieldConstraint.PrimaryKey. As in ET_Events, the body then sets _PrimaryKey to false
		/// after the base constructor has run.
		/// </summary>
		public ET_Params()
			: base(new FieldDefinition[]
				{
					new WRFieldDefinition(StringTransforms.DecodeBase64Text("RQB2AGUAbgB0AFIAZQBmAA=="), FieldType.Integer, FieldConstraint.PrimaryKey),
					new WRFieldDefinition(StringTransforms.DecodeBase64Text(""), FieldType.String),
					new WRFieldDefinition(StringTransforms.DecodeBase64Text("UABhAHIAYQBtAGUAdABlAHIATwByAGQAZQByAA=="), FieldType.Integer, FieldConstraint.PrimaryKey),
				})
		{
			this._PrimaryKey = false;
		}
	}
}
