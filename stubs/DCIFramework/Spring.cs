// Stand-in for Spring.NET's application context (Spring.Core is not served by NuGet):
// a table of the program's objects by name.
using System.Collections.Generic;

namespace Spring.Context
{
    public interface IApplicationContext
    {
        object this[string name] { get; set; }
    }
}

namespace Spring.Context.Support
{
    public static class ContextRegistry
    {
        private static readonly ApplicationContext context = new ApplicationContext();

        public static IApplicationContext GetContext()
        {
            return context;
        }

        private class ApplicationContext : IApplicationContext
        {
            private readonly Dictionary<string, object> m_Objects = new Dictionary<string, object>();

            public object this[string name]
            {
                // This stub's indexer can be set, unlike Spring.NET's read-only one. An unknown
                // name throws KeyNotFoundException.
                get { return m_Objects[name]; }
                set { m_Objects[name] = value; }
            }
        }
    }
}
