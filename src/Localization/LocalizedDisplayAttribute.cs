/*
 * Supplies display metadata whose name and description are stored as resource keys and become
 * localized text each time they are read, through a ResourceManager over this assembly's
 * resources.
 */
using System.ComponentModel;
using System.Reflection;
using System.Resources;
using ObtaTia.DocumentLibrary.DocumentConfigurations;
namespace Localization
{
    internal class LocalizedDisplayAttribute : DisplayAttribute
	{
		private static ResourceManager resManager = new ResourceManager("ObtaTia.EventReportLibrary.Properties.Resources", typeof(LocalizedDisplayAttribute).Assembly);
        public LocalizedDisplayAttribute(string name, string baseId, int sortOrder)
            : this(name, baseId, sortOrder, null)
        {
        }

        /// <summary>
        /// The security task's enum value is reused as the sort order.
        /// </summary>
        public LocalizedDisplayAttribute(string name, string baseId, Security.SecurityTask task)
            : this(name, baseId, (int)task, null)
        {
        }

        public LocalizedDisplayAttribute(string name, string baseId, int sortOrder, string helpId)
            : base(name, baseId, sortOrder, helpId)
        { 
        }
		public override string DisplayName
		{
            // The stored value is only a key: GetString looks it up for the current UI culture and
            // returns null when no resource has that key.
            get { return resManager.GetString(base.DisplayName); }
            set { base.DisplayName = value; }
		}

        public override string Description
        {
            get { return resManager.GetString(base.Description); }
            set { base.Description = value; }
        }
	}
}
