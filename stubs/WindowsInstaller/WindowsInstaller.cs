// Stand-in for Microsoft.Deployment.WindowsInstaller: only the members this project calls.
// Windows Installer is absent here, so opening a package throws.
using System;

namespace Microsoft.Deployment.WindowsInstaller
{
    public class Database : IDisposable
    {
        public Database(string packagePath)
        {
            throw new PlatformNotSupportedException("Windows Installer is not available: cannot open " + packagePath);
        }

        public object ExecuteScalar(string sql, Record parameters)
        {
            throw new PlatformNotSupportedException("Windows Installer is not available");
        }

        public void Dispose()
        {
        }
    }

    public class Record : IDisposable
    {
        public Record(params object[] fields)
        {
        }

        public void Dispose()
        {
        }
    }
}
