/*
 * Defines a snapshot table of thirty-two fields for the WRSnapshotTable base: twelve leading
 * fields of mixed types, followed by twenty unsized String fields. The array is built inline in
 * the base constructor call, with each name decoded by StringTransforms.DecodeBase64Text at that
 * moment. The constructor body runs only after the base constructor has finished.
 */
using System;
using System.Windows.Forms;

using ObtaTia.DocumentLibrary.DatabaseHelper;

namespace ObtaTia.WinReporterLibrary.DatabaseHelper.TableDefinitions
{
	/// <summary>
	/// The class adds no members besides its constructor, so everything beyond the field layout
	/// comes from WRSnapshotTable.
	/// </summary>
	public class ET_Events
		: WRSnapshotTable
	{
		/// <summary>
		/// The first field is an Integer marked FieldConstraint.PrimaryKey. The sized String fields
		/// take lengths of 64, 32, 64, 64, 16 and 64 characters, in that order. One field is Text
		/// rather than String and so has no length argument. Adding or removing an entry shifts the
		/// array position of every entry after it.
		/// </summary>
		public ET_Events()
			: base(new FieldDefinition[]
				{
					new WRFieldDefinition(StringTransforms.DecodeBase64Text("UgBlAGYA"), FieldType.Integer,  FieldConstraint.PrimaryKey),
					new WRFieldDefinition(StringTransforms.DecodeBase64Text("QwBvAG0AcAB1AHQAZQByAA=="), FieldType.String, 64),
					new WRFieldDefinition(StringTransforms.DecodeBase64Text(""), FieldType.String, 32),
					new WRFieldDefinition(StringTransforms.DecodeBase64Text("RQB2AGUAbgB0AEkAZAA="), FieldType.Integer),
					new WRFieldDefinition(StringTransforms.DecodeBase64Text("UwBvAHUAcgBjAGUA"), FieldType.String, 64),
					new WRFieldDefinition(StringTransforms.DecodeBase64Text(""), FieldType.String, 64),
					new WRFieldDefinition(StringTransforms.DecodeBase64Text("VAB5AHAAZQA="), FieldType.String, 16),
					new WRFieldDefinition(StringTransforms.DecodeBase64Text("RQB2AGUAbgB0AFQAaQBtAGUA"), FieldType.DateTime),
					new WRFieldDefinition(StringTransforms.DecodeBase64Text(""), FieldType.Text),
					new WRFieldDefinition(StringTransforms.DecodeBase64Text("VQBzAGUAcgBOAGEAbQBlAA=="), FieldType.String, 64),
					new WRFieldDefinition(StringTransforms.DecodeBase64Text("UgBlAGMAbwByAGQATgB1AG0AYgBlAHIA"), FieldType.Integer),
					new WRFieldDefinition(StringTransforms.DecodeBase64Text("UABhAHIAYQBtAEMAbwB1AG4AdAA="), FieldType.Integer),
                    new WRFieldDefinition(StringTransforms.DecodeBase64Text("UABhAHIAYQBtADEA"), FieldType.String),
                    new WRFieldDefinition(StringTransforms.DecodeBase64Text("UABhAHIAYQBtADIA"), FieldType.String),
                    new WRFieldDefinition(StringTransforms.DecodeBase64Text("UABhAHIAYQBtADMA"), FieldType.String),
                    new WRFieldDefinition(StringTransforms.DecodeBase64Text("UABhAHIAYQBtADQA"), FieldType.String),
                    new WRFieldDefinition(StringTransforms.DecodeBase64Text("UABhAHIAYQBtADUA"), FieldType.String),
                    new WRFieldDefinition(StringTransforms.DecodeBase64Text("UABhAHIAYQBtADYA"), FieldType.String),
                    new WRFieldDefinition(StringTransforms.DecodeBase64Text(""), FieldType.String),
                    new WRFieldDefinition(StringTransforms.DecodeBase64Text(""), FieldType.String),
					new WRFieldDefinition(StringTransforms.DecodeBase64Text(""), FieldType.String),
                    new WRFieldDefinition(StringTransforms.DecodeBase64Text("UABhAHIAYQBtADEAMAA="), FieldType.String),
                    new WRFieldDefinition(StringTransforms.DecodeBase64Text("UABhAHIAYQBtADEAMQA="), FieldType.String),
                    new WRFieldDefinition(StringTransforms.DecodeBase64Text(""), FieldType.String),
                    new WRFieldDefinition(StringTransforms.DecodeBase64Text(""), FieldType.String),
                    new WRFieldDefinition(StringTransforms.DecodeBase64Text("UABhAHIAYQBtADEANAA="), FieldType.String),
                    new WRFieldDefinition(StringTransforms.DecodeBase64Text("UABhAHIAYQBtADEANQA="), FieldType.String),
                    new WRFieldDefinition(StringTransforms.DecodeBase64Text(""), FieldType.String),
                    new WRFieldDefinition(StringTransforms.DecodeBase64Text(""), FieldType.String),
                    new WRFieldDefinition(StringTransforms.DecodeBase64Text("UABhAHIAYQBtADEAOAA="), FieldType.String),
                    new WRFieldDefinition(StringTransforms.DecodeBase64Text("UABhAHIAYQBtADEAOQA="), FieldType.String),
                    new WRFieldDefinition(StringTransforms.DecodeBase64Text("UABhAHIAYQBtADIAMAA="), FieldType.String)
			})
		{
			// This assignment runs only after the base constructor has consumed the field array,
			// so it replaces whatever value the base left in _PrimaryKey. The line itself does not
			// touch the field definitions. The same pattern appears in ET_Params, MemSlots,
			// hotfixes and licenses.
			this._PrimaryKey = false;
		}
    }
}
