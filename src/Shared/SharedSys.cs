using System;
using System.ComponentModel;
using System.Globalization;
using System.Resources;

namespace AlraLios.Shared
{
    /// <summary>
    /// The string table of the shared types, embedded as AlraLios.Shared.SharedSys.resources.
    /// A key the table lacks comes back as the key itself.
    /// </summary>
    internal class SharedSys
    {
        private static readonly ResourceManager resources =
            new ResourceManager("AlraLios.Shared.SharedSys", typeof(SharedSys).Assembly);

        internal static string GetString(string key)
        {
            return GetString(SharedUtils.GetClientCulture(), key);
        }

        internal static string GetString(CultureInfo culture, string key)
        {
            return resources.GetString(key, culture) ?? key;
        }

        internal static string GetString(string key, params object[] args)
        {
            return string.Format(GetString(key), args);
        }
    }

    /// <summary>
    /// A property description looked up in SharedSys on first read.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    internal class SharedSysDescriptionAttribute : DescriptionAttribute
    {
        private bool replaced = false;

        public SharedSysDescriptionAttribute(string description) : base(description)
        {
        }

        public override string Description
        {
            get
            {
                if (!replaced)
                {
                    DescriptionValue = SharedSys.GetString(base.Description);
                    replaced = true;
                }
                return base.Description;
            }
        }
    }
}
