namespace obviBex
{
    /// <summary>
    /// One printer network interface found by a finder (TELRIVIALanFinder, SilexLanFinder,
    /// SATOGLFinder) or by dialog.AssignIP.Discovery. IF names the finder: "TELRIVIA", "GL" or
    /// "Silex".
    /// </summary>
    public class IPConfig
    {
        public string Name = "";
        public string IP = "";
        /// <summary>Colon form, e.g. "00:80:92:11:22:33".</summary>
        public string MAC = "";
        public string Info = "";
        public string Status = "";
        public string IF = "";
        /// <summary>Subnet mask, gateway and DHCP use as the interface reported them ("" when unknown).</summary>
        public string Mask = "";
        public string Gateway = "";
        public bool DHCP;
    }
}
