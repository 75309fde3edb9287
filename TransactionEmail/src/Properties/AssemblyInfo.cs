using System.Reflection;
using System.Runtime.InteropServices;

// General information about the program. Application.ProductName, shown to the user, comes from AssemblyProduct.
[assembly: AssemblyTitle("Transaction Email")]
[assembly: AssemblyDescription("Exchanges order and invoice messages with trading partners and adds them to the accounts.")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("Transaction Email")]
[assembly: AssemblyProduct("Transaction Email")]
[assembly: AssemblyCopyright("")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]

[assembly: ComVisible(false)]

[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
