/*
 * Resets properties marked with VersionAttribute on any object to the default value that the
 * attribute declares, finding them by reflection over the object's public properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using HttpMaster.Data;

namespace HttpMaster.Engine
{
    public class VersionManager
    {
        public void SetDefaultValues(object data, int? version)
        {
            foreach (var property in GetPropertiesWithAttribute(data))
            {
                var attribute = property.GetCustomAttributes(typeof(VersionAttribute), false).FirstOrDefault();
                if (attribute is VersionAttribute versionAttribute && versionAttribute.DefaultValue != null)
                {
                    // A null version resets every marked property that has a default. Otherwise
                    // only properties introduced after the given version are reset: a property
                    // introduced in 3 is reset for version 2 but keeps its value for version 3.
                    if (version == null || versionAttribute.VersionIntroduced > version)
                    {
                        property.SetValue(data, versionAttribute.DefaultValue, null);
                    }
                }
            }
        }

        private static IEnumerable<PropertyInfo> GetPropertiesWithAttribute(object data)
        {
            return data.GetType().GetProperties()
                .Where(x => Attribute.IsDefined(x, typeof(VersionAttribute)));
        }
    }
}
