using System;

namespace OneLicense
{
    /// <summary>
    /// Volume Licensing activation parameters; each model that can be activated by volume
    /// licensing has its own subclass
    /// </summary>
    internal abstract class VLActivationParameters : VLParameters
    {
        /// <summary>
        /// Creates a instance of this class
        /// </summary>
        /// <param name="model">model</param>
        /// <param name="version">software version</param>
        /// <param name="args">command arguments</param>
        internal VLActivationParameters(string model, string version, string[] args)
            : base(model, version, args)
        {
        }

        /// <summary>
        /// Parses the activation parameters of a model
        /// </summary>
        /// <exception cref="ArgumentException">if the model has no volume licensing activation, or a parameter is invalid</exception>
        internal static VLActivationParameters Parse(string model, string version, string[] args)
        {
            switch (model)
            {
                case LicenseModel.Remote:
                    return new RemoteVLActivationParameters(version, args);
                case LicenseModel.Security:
                    return new SecurityVLActivationParameters(version, args);
                case LicenseModel.Monitoring:
                    return new MonitoringVLActivationParameters(version, args);
                case LicenseModel.VPrinter:
                    return new VPrinterVLActivationParameters(version, args);
                case LicenseModel.RemoteWork:
                    return new RemoteWorkVLActivationParameters(version, args);
                case LicenseModel.RemoteSupport:
                    return new RemoteSupportVLActivationParameters(version, args);
                case LicenseModel.ServerMonitoring:
                    return new ServerMonitoringVLActivationParameters(version, args);
                default:
                    throw new ArgumentException("Volume Licensing activation is not supported by this software (" + model + ")");
            }
        }
    }
}
