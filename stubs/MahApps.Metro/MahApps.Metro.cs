// Stand-in for the MahApps.Metro package (not served by NuGet): its namespaces only, which KeyMaker
// imports without using a member. Link into the part: <Compile Include="../stubs/MahApps.Metro/*.cs" />
namespace MahApps.Metro.Controls { }
