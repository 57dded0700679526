namespace RENRITEC.MES.FW.SQLMAP.Tools
{
    /// <summary>
    /// Create: a new statement not stored yet; View: the stored text unchanged; Update: the stored text edited.
    /// </summary>
    public enum EditMode
    {
        Create,
        View,
        Update
    }
}
