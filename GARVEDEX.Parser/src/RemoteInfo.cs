/*
 * Holds the settings for one remote connection; the string fields start empty rather than null,
 * while Port, restart and Protocol start at zero.
 */
using System;

namespace GARVEDEX.Parser
{
    [Serializable]
    public class RemoteInfo
    {
        public string Host;
        public int Port;
        public string User;
        public string Pass;
        public string Path;
        public int restart;
        public int Protocol;
        public string KeyFile;

        public RemoteInfo()
        {
            this.Host = string.Empty;
            this.User = string.Empty;
            this.Pass = string.Empty;
            this.Path = string.Empty;
            this.KeyFile = string.Empty;

        }
    }
}
