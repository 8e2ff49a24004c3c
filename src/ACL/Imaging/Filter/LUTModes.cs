namespace ACL.Imaging.Filter
{
    /// <summary>
    /// How the grey values of a picture are shown: as stored, or inverted.
    /// </summary>
    public enum LUTModes
    {
        Regular,
        Inverse,
    }
}
