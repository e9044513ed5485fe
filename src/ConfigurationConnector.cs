/*
 * Opens the per-user INI settings file at construction and exposes it; a missing file gives an
 * empty handler.
 */
using Branelor.ToolsSrc;

namespace TalvoTro
{
    public class ConfigurationConnector
    {
        public ConfigurationConnector()
        {
            talvoTroIni = new IniFileHandler(Paths.GetApplicationDataIniFileName(), false);
        }

        internal IniFileHandler talvoTroIni { get; }
    }
}
