using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("Transfer Automation")]
[assembly: AssemblyDescription("Store and reuse configurations for transfering between Sftp, Ftp, and Windows file system.")]
[assembly: AssemblyCompany("SelneNor")]
[assembly: AssemblyProduct("Transfer Automation")]
[assembly: ComVisible(false)]
[assembly: Guid("4f1c2b8e-6a3d-4e57-9b0a-2d7c5e8f1a34")]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
[assembly: InternalsVisibleTo("TransferAutomation.Tests")]
