/*
 * Struct that Search2 takes by reference; its text marshals as an LPWStr.
 */
namespace MelraLin
{
    using System.Runtime.InteropServices;

    public struct Query2
    {
        [MarshalAs(UnmanagedType.LPWStr)]
        public string QueryText;
    }
}
