/*
 * Ties the enum converter base to this library's resource manager for whatever type is passed in.
 */
using System;
using ObtaTia.DocumentLibrary;

namespace ObtaTia.DocumentLibrary.Converters
{
    internal class ResourceTypeConverter : ResourceEnumConverter
    {
        public ResourceTypeConverter(Type type) : base(type, ObtaTia.DocumentLibrary.Properties.Resources.ResourceManager) {}
    }
}
