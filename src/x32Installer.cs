namespace NBiox32Host
{
    using System.Configuration.Install;
    using System.ComponentModel;

    /// <summary>
    /// Installer for the x32 host service.
    /// </summary>
    [RunInstaller(true)]
    public partial class x32Installer : System.Configuration.Install.Installer
    {
        /// <summary>
        /// RunInstaller lets installutil find this class; InitializeComponent adds the account,
        /// event log and service installers.
        /// </summary>
        public x32Installer()
        {
            // This call is required by the Designer.
            InitializeComponent();
        }
    }
}
