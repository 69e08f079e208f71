using System;
using ObtaTia.DocumentLibrary.DatabaseHelper;
using FieldType = ObtaTia.DocumentLibrary.DatabaseHelper.TableDefinition.FieldType;
using FieldConstraint = ObtaTia.DocumentLibrary.DatabaseHelper.TableDefinition.FieldConstraint;

namespace ObtaTia.WinReporterLibrary.DatabaseHelper.TableDefinitions
{
    /// <summary>
    /// Holds off-database and in-server information about a field. Used in TableDefinition
    /// </summary>
    public class WRFieldDefinition : DocumentLibrary.DatabaseHelper.FieldDefinition
    {

        // Constructors
        /// <summary>
        /// Inits the fieldinfo.
        /// </summary>
        /// <param name="fieldName">The field name.</param>
        /// <param name="fieldType">The field type.</param>
        public WRFieldDefinition(string fieldName, FieldType fieldType):this(fieldName,fieldType,-1)
        {
        }

        /// <summary>
        /// Inits the fieldinfo.
        /// </summary>
        /// <param name="fieldName">The field name.</param>
        /// <param name="fieldType">The field type.</param>
        /// <param name="fieldLength">The length of the field,
        /// should the type require a length.</param>
        public WRFieldDefinition(string fieldName, FieldType fieldType, int fieldLength)
            : this(fieldName,fieldType, fieldLength,FieldConstraint.Nullable)
        {
        }

        /// <summary>
        /// Inits the fieldinfo.
        /// </summary>
        /// <param name="fieldName">The field name.</param>
        /// <param name="fieldType">The field type.</param>
        /// <param name="nullable">Whether the field value can be null.</param>
        public WRFieldDefinition(string fieldName, FieldType fieldType, FieldConstraint nullable)
            : this(fieldName, fieldType, -1, nullable)
        {
        }

        /// <summary>
        /// Inits the fieldinfo.
        /// </summary>
        /// <param name="fieldName">The field name.</param>
        /// <param name="fieldType">The field type.</param>
        /// <param name="fieldLength">The length of the field,
        /// should the type require a length.</param>
        /// <param name="nullable">Whether the field value can be null.</param>
        public WRFieldDefinition(string fieldName, FieldType fieldType, int fieldLength, FieldConstraint nullable)
            : this(fieldName, fieldType, fieldLength, nullable, DbVersion.v3)
            {
        }

        /// <summary>
        /// Creates a field with custom creation version
        /// </summary>
        /// <param name="fieldName">The field name.</param>
        /// <param name="fieldType">The field type.</param>
        /// <param name="version">The version it was implemented in</param>
        public WRFieldDefinition(string fieldName, FieldType fieldType, DbVersion version)
            : this(fieldName, fieldType, -1, version)
        {}

        /// <summary>
        /// Creates a field with custom creation version and field length
        /// </summary>
        /// <param name="fieldName">The field name.</param>
        /// <param name="fieldType">The field type.</param>
        /// <param name="fieldLength">The length of the field,
        /// should the type require a length.</param>
        /// <param name="version">The version it was implemented in</param>
        public WRFieldDefinition(string fieldName, FieldType fieldType, int fieldLength, DbVersion version)
            : this(fieldName, fieldType, fieldLength, FieldConstraint.Nullable, version)
        {
        }

        /// <summary>
        /// Creates a field with custom creation version and nullable settings
        /// </summary>
        /// <param name="fieldName">The field name.</param>
        /// <param name="fieldType">The field type.</param>
        /// <param name="nullable">Whether the field value can be null.</param>
        /// <param name="version">The version it was implemented in</param>
        public WRFieldDefinition(string fieldName, FieldType fieldType, FieldConstraint nullable, DbVersion version)
            : this(fieldName, fieldType, -1, nullable, version)
        {
        }
        
        /// <summary>
        /// Creates a field with custom creation version and nullable attributes
        /// </summary>
        /// <param name="fieldName">The field name.</param>
        /// <param name="fieldType">The field type.</param>
        /// <param name="fieldLength">The length of the field,
        /// should the type require a length.</param>
        /// <param name="nullable">Whether the field value can be null.</param>
        /// <param name="version">The version it was implemented in</param>
        public WRFieldDefinition(string fieldName, FieldType fieldType, int fieldLength, FieldConstraint nullable, DbVersion version) : this(fieldName, string.Empty, fieldType, fieldLength, nullable, version)
        {
        }

        /// <summary>
        /// Creates a field with custom creation version and nullable attributes
        /// </summary>
        /// <param name="fieldName">The field name.</param>
        /// <param name="displayName">The field display name.</param>
        /// <param name="fieldType">The field type.</param>
        /// <param name="fieldLength">The length of the field,
        /// should the type require a length.</param>
        /// <param name="nullable">Whether the field value can be null.</param>
        /// <param name="version">The version it was implemented in</param>
        public WRFieldDefinition(string fieldName, string displayName, FieldType fieldType, int fieldLength, FieldConstraint nullable, DbVersion version) : base(fieldName, displayName, fieldType, fieldLength, nullable)
        {
            _Version = (int)version;
        }



    }
}
