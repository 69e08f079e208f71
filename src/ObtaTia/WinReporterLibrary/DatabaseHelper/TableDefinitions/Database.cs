using System;
using System.Windows.Forms;
using System.Data.Common;
using System.Xml.Serialization;
using ObtaTia.DocumentLibrary;
using ObtaTia.DocumentLibrary.DatabaseHelper;
using ObtaTia.WinReporterLibrary.DatabaseHelper.TableDefinitions;


namespace ObtaTia.WinReporterLibrary.DatabaseHelper.TableDefinitions
{
	/// <summary>
	/// Defines the table AutoRuns.
	/// </summary>
	public class AutoRuns : WRComputerTable
	{
		/// <summary>
		/// Creates an instance of the AutoRuns class.
		/// </summary>
		public AutoRuns() : base (
			new FieldDefinition[] {
				new WRFieldDefinition(StringTransforms.DecodeBase64Text("QQB1AHQAbwBUAHkAcABlAA=="), FieldType.Integer, FieldConstraint.NotNull),
				new WRFieldDefinition(StringTransforms.DecodeBase64Text("TgBhAG0AZQA="), FieldType.String, FieldConstraint.NotNull),
				new WRFieldDefinition(StringTransforms.DecodeBase64Text("RQB4AGUAYwB1AHQAYQBiAGwAZQBGAGkAbABlAA=="), FieldType.String),
				new WRFieldDefinition(StringTransforms.DecodeBase64Text("QQByAGcAdQBtAGUAbgB0AHMA"), FieldType.String),
				new WRFieldDefinition(StringTransforms.DecodeBase64Text("QQBjAGMAbwB1AG4AdABOAGEAbQBlAA=="), FieldType.String),
			},
			DbVersion.v4
		)
		
		{}
	}


	/// <summary>
	/// Defines the table CommandResults.
	/// </summary>
	public class CommandResults : WRComputerTable
	{
		/// <summary>
		/// Creates an instance of the CommandResults class.
		/// </summary>
		public CommandResults() : base (
			new FieldDefinition[] {
				new WRFieldDefinition("Command", FieldType.String, FieldConstraint.NotNull),
				new WRFieldDefinition("ExitCode", FieldType.Long),
				new WRFieldDefinition("LineOutput", FieldType.Text),
			},
			DbVersion.v4
		)
		
		{}
	}
}
