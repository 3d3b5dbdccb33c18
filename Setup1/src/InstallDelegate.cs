/*
 * Declares the handler signature for installer events, taking an InstallEventArgs.
 */
using System.Configuration.Install;

namespace Setup1
{
    public delegate void InstallDelegate(object sender, InstallEventArgs args);
}
