/*
 * Describes a network card by name and MAC address string; wireless is nullable, so it may be left
 * unset.
 */
using System;

namespace eXPorter2Common
{
    public class NetworkCardInfo
    {
        public string name;
        public string macAddress;
        public bool? wireless;

        public NetworkCardInfo(string name, String macAddress, bool? wireless)
        {
            this.name = name;
            this.macAddress = macAddress;
            this.wireless = wireless;
        }
    }
}
