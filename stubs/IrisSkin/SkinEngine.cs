// Stand-in for Sunisoft.IrisSkin's SkinEngine, a third-party skin library that no package
// registry serves. Only what the client uses: the type itself (Default/Main.cs, Program.cs)
// and the skin file the Theme dialog chooses. It does not paint anything.
using System.ComponentModel;

namespace Sunisoft.IrisSkin
{
    public class SkinEngine : Component
    {
        /// <summary>
        /// Path of the .ssk skin file.
        /// </summary>
        public string SkinFile { get; set; }
    }
}
