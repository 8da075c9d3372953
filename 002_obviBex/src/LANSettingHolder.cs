namespace obviBex
{
    /// <summary>
    /// LAN setting parameters of a printer (ME312261). Every ObviBexer carries one; nothing in the
    /// application reads a member of it yet.
    /// </summary>
    public class LANSettingHolder
    {
        public LANSettingHolder() { }
    }
}
