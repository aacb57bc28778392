namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.HSP0311.UserControls.Comparison
{
    /// <summary>Result of comparing an online value with its offline value.</summary>
    internal enum CompareState
    {
        none = 0,
        identical,
        different
    }
}
