/*
 * Holds one WebServer in a static field shared application-wide.
 */
using JalbeZo;

namespace KeyMaker
{
    public static class ServerLifeSpan
    {
        public static WebServer Server;
    }
}
