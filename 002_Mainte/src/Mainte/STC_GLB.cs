namespace TalnoNex.ClsSTC_GLB
{
    /// <summary>
    /// Mainte's files name TalnoNex's globals (ClsSTC_GLB.STC_GLB) under this namespace.
    /// </summary>
    public class STC_GLB : global::ClsSTC_GLB.STC_GLB { }
}
