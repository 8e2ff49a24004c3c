// Stand-in for System.DirectoryServices.ActiveDirectory (Windows-only): the current domain, its
// forest and global catalog come from InMemoryDirectory.CurrentDomain.
using System;

namespace System.DirectoryServices.ActiveDirectory
{
    public class ActiveDirectoryOperationException : Exception
    {
        public ActiveDirectoryOperationException(string message) : base(message)
        {
        }
    }

    public class Domain : IDisposable
    {
        private Domain(string name)
        {
            Name = name;
            Forest = new Forest(name);
        }

        public string Name { get; }

        public Forest Forest { get; }

        public static Domain GetCurrentDomain()
        {
            string name = InMemoryDirectory.CurrentDomain;
            if (name == null || InMemoryDirectory.Resolve("LDAP://RootDSE", out _, out _) == null)
                throw new ActiveDirectoryOperationException("Current security context is not associated with an Active Directory domain or forest.");
            return new Domain(name);
        }

        public void Dispose()
        {
        }
    }

    public class Forest : IDisposable
    {
        internal Forest(string name)
        {
            Name = name;
        }

        public string Name { get; }

        /// <summary>The forest root's domain serves as its own global catalog.</summary>
        public GlobalCatalog FindGlobalCatalog()
        {
            // A real FindGlobalCatalog gives a global catalog server named by its host's DNS name;
            // this stub names it after the forest, which here is the current domain's name.
            return new GlobalCatalog(Name);
        }

        public void Dispose()
        {
        }
    }

    public class GlobalCatalog : IDisposable
    {
        internal GlobalCatalog(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public void Dispose()
        {
        }
    }
}
