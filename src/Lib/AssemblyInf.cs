using System.Reflection;

namespace Lib
{
    /// <summary>The program's assembly attributes.</summary>
    public static class AssemblyInf
    {
        private static readonly Assembly Program = typeof(AssemblyInf).Assembly;

        public static string AssemblyCompany { get { return Attribute<AssemblyCompanyAttribute>()?.Company; } }
        public static string AssemblyCopyright { get { return Attribute<AssemblyCopyrightAttribute>()?.Copyright; } }
        public static string AssemblyDescription { get { return Attribute<AssemblyDescriptionAttribute>()?.Description; } }
        public static string AssemblyProduct { get { return Attribute<AssemblyProductAttribute>()?.Product; } }
        public static string AssemblyVersion { get { return Program.GetName().Version.ToString(); } }

        private static T Attribute<T>() where T : System.Attribute
        {
            // GetCustomAttribute returns null when the attribute is absent, and the properties' ?.
            // passes that null on.
            return (T)System.Attribute.GetCustomAttribute(Program, typeof(T));
        }
    }
}
