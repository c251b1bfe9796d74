// Stand-in for the Perseus host application: its base interfaces.
using System.Collections.Generic;

namespace Rendario.Applications.Perseus.Base.Interfaces
{
    public interface IServiceFactory
    {
        T GetService<T>(params object[] args) where T : class;

        IEnumerable<T> GetServices<T>(params object[] args) where T : class;
    }

    public enum LicensingOption
    {
        MultiDimAcq
    }

    public interface ILicenseManager
    {
        bool IsLicensed(LicensingOption option);
    }
}
