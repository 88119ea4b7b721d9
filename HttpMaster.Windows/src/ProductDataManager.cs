using System;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;

namespace HttpMaster.Windows
{
    internal class ProductDataManager
    {
        public string Name
        {
            get;
            private set;
        }

        public string Version
        {
            get;
            private set;
        }

        public string Copyright
        {
            get;
            private set;
        }

        public int Major { get; set; }

        public int Minor { get; set; }

        public int Revision { get; set; }

        public ProductDataManager()
        {
            Name = Application.ProductName;
            var productVersion = Application.ProductVersion;
            var v = productVersion.Split('.');
            Major = Convert.ToInt32(v[0]);
            Minor = Convert.ToInt32(v[1]);
            Revision = Convert.ToInt32(v[2]);
            Version = string.Join('.'.ToString(CultureInfo.InvariantCulture), v, 0, v.Length - 1);
            Copyright = GetCopyrightData();
        }

        /// <summary>
        /// Returns the first AssemblyCopyrightAttribute found on the executing assembly, or an
        /// empty string when there is none.
        /// </summary>
        private string GetCopyrightData()
        {
            var currentAssem = Assembly.GetExecutingAssembly();
            object[] attribs = currentAssem.GetCustomAttributes(false);

            foreach (var attrib in attribs)
            {
                var copyAttrib = attrib as AssemblyCopyrightAttribute;
                if (copyAttrib != null)
                {
                    return copyAttrib.Copyright;
                }
            }
            return string.Empty;
        }
    }
}
