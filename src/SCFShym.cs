namespace SCFShym
{
    /// <summary>
    /// The ribbon interfaces through which Excel asks for the custom UI and calls its callbacks.
    /// </summary>
    public interface IRibbonExtensibility
    {
        string GetCustomUI(string RibbonID);
    }

    public interface IRibbonControl
    {
        string Tag { get; }
    }

    public interface IRibbonUI
    {
        void Invalidate();
    }
}
