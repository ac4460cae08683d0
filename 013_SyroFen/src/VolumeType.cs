namespace SyroFen
{
    public enum VolumeType : byte
    {
        /// <summary>
        /// None is zero, so an unset VolumeType field reads as None.
        /// </summary>
        None,
        OperatingSystem,
        Fixed,
        Removable
    }
}
