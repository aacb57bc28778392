// Stand-in for the host framework: the head of a load's message tree, holding category lines.
namespace Siemens.Automation.DomainServices
{
    public interface ILoadMessageHeadline
    {
        ILoadMessageCategoryLine LookForCategoryLine(string categoryName);
        ILoadMessageCategoryLine AddCategoryLine(string categoryName, string serviceId, string messageId);
        void RemoveCategoryLine(ILoadMessageCategoryLine categoryLine);
        /// <summary>The category line of that name.</summary>
        ILoadMessageCategoryLine this[string categoryName] { get; }
    }
}
