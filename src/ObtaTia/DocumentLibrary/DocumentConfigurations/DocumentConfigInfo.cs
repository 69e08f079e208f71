using DevExpress.XtraTreeList.Nodes;


namespace ObtaTia.DocumentLibrary.DocumentConfigurations
{
    /// <summary>
    /// Base object for all document configuration types this class is used by the document configuration container
    /// to create configurations
    /// </summary>
    public abstract class DocumentConfigInfo
    {
        /// <summary>
        /// the tree node in the document configuration container that owns this object
        /// </summary>
        public TreeListNode TreeViewNode;

        /// <summary>
        /// This method should create a new instance of a document configuration
        /// </summary>
        /// <returns>instance of a document configuration class</returns>
        public abstract DocumentConfiguration GetDocumentConfiguration();

        /// <summary>
        /// The type of configuration that result from calling GetDocumentConfiguration()
        /// </summary>
        public abstract string ConfigTypeName { get; }

        /// <summary>
        /// Name shown for this configuration type; implementations must supply it, as it has no
        /// default.
        /// </summary>
        public abstract string DisplayName { get; }
    }
}
