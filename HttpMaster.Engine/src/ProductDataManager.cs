using System;
using System.Globalization;
using System.Reflection;

namespace HttpMaster.Engine
{
    public class ProductDataManager
    {
        public string Product { get; private set; }
        public string Version { get; private set; }
        public string Copyright { get; private set; }
        public int Major { get; private set; }
        public int Minor { get; private set; }
        public int Revision { get; private set; }
        public string ProductVersion { private get; set; }
        public Assembly ExecutingAssembly { private get; set; }
        
        public void ParseData()
        {
            string[] productVersionElements = ProductVersion.Split('.');
            
            Major = Convert.ToInt32(productVersionElements[0]);
            Minor = Convert.ToInt32(productVersionElements[1]);
            Revision = Convert.ToInt32(productVersionElements[2]);
            Version = string.Join('.'.ToString(CultureInfo.InvariantCulture), productVersionElements, 0, productVersionElements.Length - 1);
            
            object[] assemblyCustomAttributes = ExecutingAssembly.GetCustomAttributes(false);
            
            foreach (object attribute in assemblyCustomAttributes)
            {
                if (attribute is AssemblyProductAttribute assemblyProductAttribute)
                {
                    Product = assemblyProductAttribute.Product;
                }

                if (attribute is AssemblyCopyrightAttribute assemblyCopyrightAttribute)
                {
                    Copyright = assemblyCopyrightAttribute.Copyright;
                }
            }
        }
    }
}
